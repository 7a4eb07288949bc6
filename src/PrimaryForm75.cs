/*
 * Builds a fixed-layout Windows Forms window of labels, combo boxes, a list box, radio buttons, a
 * check box and a numeric spinner, then changes it at random. One shared Random and the
 * interactivityLevel value decide whether each timer tick, check change and form load runs a
 * mutator that recolours, relabels, moves or resizes the controls in this.Controls.
 * InitializeComponent runs before InitializePrimaryForm75Behavior, so the controls exist before
 * the timer starts. The selection handlers only advance the random sequence, so user choices shift
 * which outcomes later draws produce.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace SolsaRen
{
    public class PrimaryForm75 : Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox combobox2;
        private System.Windows.Forms.ComboBox combobox3;
        private System.Windows.Forms.ComboBox combobox4;
        private System.Windows.Forms.ListBox listbox5;
        private System.Windows.Forms.ComboBox combobox6;
        private System.Windows.Forms.RadioButton radiobutton7;
        private System.Windows.Forms.CheckBox checkbox8;
        private System.Windows.Forms.NumericUpDown numericupdown9;
        private System.Windows.Forms.RadioButton radiobutton10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Timer dynamicTimer;
        /// <summary>
        /// One generator shared by every handler and mutator; the animation worker calls the
        /// mutators through Invoke, so the generator is used from the UI thread.
        /// </summary>
        private System.Random dynamicRandom = new System.Random();
        /// <summary>
        /// Scales the probabilities: at 7 a tick acts 14% of the time, a check change repositions
        /// 28%, load schedules a change 70%, and ModifyControlStates keeps a control enabled 79%.
        /// </summary>
        private int interactivityLevel = 7;
        public PrimaryForm75()
        {
            InitializeComponent();
            InitializePrimaryForm75Behavior();
        }
        /// <summary>
        /// The order of Controls.Add sets the order the mutator loops visit controls; combobox2 is
        /// created early but configured and added last, after the form's size and title are set.
        /// SuspendLayout, ResumeLayout(false) and PerformLayout batch the layout work into one pass
        /// at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.label1 = new System.Windows.Forms.Label();
            this.label1.Text = "Export";
            this.Controls.Add(this.label1);
            this.combobox2 = new System.Windows.Forms.ComboBox();
            this.combobox3 = new System.Windows.Forms.ComboBox();
            this.combobox3.Location = new System.Drawing.Point(134, 110);
            this.combobox3.Size = new System.Drawing.Size(143, 26);
            this.combobox3.Name = "combobox3";
            this.combobox3.FormattingEnabled = true;
            this.combobox3.Items.AddRange(new object[]{"Option1", "Option2", "Option3"});
            this.combobox3.SelectedIndexChanged += new System.EventHandler(this.combobox3_SelectedIndexChanged);
            this.Controls.Add(this.combobox3);
            this.combobox4 = new System.Windows.Forms.ComboBox();
            this.combobox2.Location = new System.Drawing.Point(104, 71);
            this.combobox2.Size = new System.Drawing.Size(126, 28);
            this.combobox4.Location = new System.Drawing.Point(152, 155);
            this.combobox4.Size = new System.Drawing.Size(85, 37);
            this.combobox4.Name = "combobox4";
            this.combobox4.FormattingEnabled = true;
            this.combobox4.Items.AddRange(new object[]{"Option1", "Option2", "Option3"});
            this.combobox4.SelectedIndexChanged += new System.EventHandler(this.combobox4_SelectedIndexChanged);
            this.Controls.Add(this.combobox4);
            this.listbox5 = new System.Windows.Forms.ListBox();
            this.listbox5.Location = new System.Drawing.Point(82, 176);
            this.listbox5.Size = new System.Drawing.Size(155, 38);
            this.listbox5.Name = "listbox5";
            this.listbox5.FormattingEnabled = true;
            this.listbox5.Items.AddRange(new object[]{"Item1", "Item2", "Item3"});
            this.listbox5.SelectedIndexChanged += new System.EventHandler(this.listbox5_SelectedIndexChanged);
            this.Controls.Add(this.listbox5);
            this.combobox6 = new System.Windows.Forms.ComboBox();
            this.combobox6.Location = new System.Drawing.Point(123, 305);
            this.combobox6.Size = new System.Drawing.Size(149, 25);
            this.combobox6.Name = "combobox6";
            this.combobox6.FormattingEnabled = true;
            this.combobox6.Items.AddRange(new object[]{"Option1", "Option2", "Option3"});
            this.combobox6.SelectedIndexChanged += new System.EventHandler(this.combobox6_SelectedIndexChanged);
            this.Controls.Add(this.combobox6);
            this.radiobutton7 = new System.Windows.Forms.RadioButton();
            this.radiobutton7.Location = new System.Drawing.Point(44, 356);
            this.radiobutton7.Size = new System.Drawing.Size(181, 38);
            this.radiobutton7.Name = "radiobutton7";
            this.radiobutton7.CheckedChanged += new System.EventHandler(this.radiobutton7_CheckedChanged);
            this.Controls.Add(this.radiobutton7);
            this.checkbox8 = new System.Windows.Forms.CheckBox();
            this.checkbox8.Location = new System.Drawing.Point(117, 384);
            this.checkbox8.Size = new System.Drawing.Size(143, 29);
            this.checkbox8.Name = "checkbox8";
            this.checkbox8.CheckedChanged += new System.EventHandler(this.checkbox8_CheckedChanged);
            this.Controls.Add(this.checkbox8);
            this.numericupdown9 = new System.Windows.Forms.NumericUpDown();
            this.numericupdown9.Location = new System.Drawing.Point(20, 444);
            this.numericupdown9.Size = new System.Drawing.Size(171, 36);
            this.numericupdown9.Name = "numericupdown9";
            this.Controls.Add(this.numericupdown9);
            this.radiobutton10 = new System.Windows.Forms.RadioButton();
            this.radiobutton10.Location = new System.Drawing.Point(57, 398);
            this.radiobutton10.Size = new System.Drawing.Size(171, 33);
            this.radiobutton10.Name = "radiobutton10";
            this.radiobutton10.CheckedChanged += new System.EventHandler(this.radiobutton10_CheckedChanged);
            this.Controls.Add(this.radiobutton10);
            this.label11 = new System.Windows.Forms.Label();
            this.label11.Text = "Analyze";
            this.label11.Location = new System.Drawing.Point(116, 530);
            this.label11.Size = new System.Drawing.Size(87, 33);
            this.label11.Name = "label11";
            this.Controls.Add(this.label11);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(738, 573);
            this.Name = "PrimaryForm75";
            this.Text = "PrimaryForm75 - Prototype Interface";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.label1.Location = new System.Drawing.Point(163, 20);
            this.label1.Size = new System.Drawing.Size(170, 21);
            this.combobox2.FormattingEnabled = true;
            this.combobox2.Items.AddRange(new object[]{"Option1", "Option2", "Option3"});
            this.combobox2.Name = "combobox2";
            this.combobox2.SelectedIndexChanged += new System.EventHandler(this.combobox2_SelectedIndexChanged);
            this.Controls.Add(this.combobox2);
            this.label1.Name = "label1";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// The Windows Forms timer raises Tick on the UI thread every 5 seconds, and it is disposed
        /// together with the form.
        /// </summary>
        private void InitializePrimaryForm75Behavior()
        {
            this.dynamicTimer = new System.Windows.Forms.Timer();
            this.dynamicTimer.Interval = 5000;
            this.dynamicTimer.Tick += new System.EventHandler(this.PrimaryForm75DynamicTimer_Tick);
            this.dynamicTimer.Enabled = true;
            this.Disposed += (sender, args) => this.dynamicTimer.Dispose();
        }
        private void PrimaryForm75DynamicTimer_Tick(object sender, EventArgs e)
        {
            // Next(100) yields 0 to 99, so at level 7 the test passes for 14 of the 100 values.
            if (dynamicRandom.Next(100) < interactivityLevel * 2)
            {
                ExecuteDynamicBehavior();
            }
        }
        private void combobox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The drawn value is discarded; the call only advances the shared sequence.
            dynamicRandom.Next(100);
        }
        private void combobox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            dynamicRandom.Next(100);
        }
        private void combobox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            dynamicRandom.Next(100);
        }
        private void listbox5_SelectedIndexChanged(object sender, EventArgs e)
        {
            dynamicRandom.Next(100);
        }
        private void combobox6_SelectedIndexChanged(object sender, EventArgs e)
        {
            dynamicRandom.Next(100);
        }
        private void radiobutton7_CheckedChanged(object sender, EventArgs e)
        {
            // At level 7 this passes for 28 values in 100; from level 25 upward it always passes.
            if (dynamicRandom.Next(100) < interactivityLevel * 4)
            {
                RepositionControls();
            }
        }
        private void checkbox8_CheckedChanged(object sender, EventArgs e)
        {
            if (dynamicRandom.Next(100) < interactivityLevel * 4)
            {
                RepositionControls();
            }
        }
        private void radiobutton10_CheckedChanged(object sender, EventArgs e)
        {
            if (dynamicRandom.Next(100) < interactivityLevel * 4)
            {
                RepositionControls();
            }
        }
        private void UpdateControlColors()
        {
            Color[] palette = new Color[] { Color.FromArgb(70, 130, 180), Color.FromArgb(60, 179, 113), Color.FromArgb(205, 92, 92), Color.FromArgb(218, 165, 32), Color.FromArgb(147, 112, 219), Color.FromArgb(255, 140, 0), Color.FromArgb(106, 90, 205), Color.FromArgb(220, 20, 60)};
            
            foreach (Control ctl in this.Controls)
            {
                Color c = palette[dynamicRandom.Next(palette.Length)];
                // Of the controls created in InitializeComponent, only the two labels match these
                // types.
                if (ctl is Button)
                {
                    ctl.BackColor = c;
                    // A dark palette entry such as (70,130,180) gets white text and a light one
                    // such as (218,165,32) gets black, as computed in GetContrastingColor.
                    ctl.ForeColor = GetContrastingColor(c);
                }
                else if (ctl is Label)
                {
                    ctl.ForeColor = c;
                }
                else if (ctl is TextBox)
                {
                    ctl.BackColor = Color.FromArgb(240, 248, 255);
                }
            }
        }
        private void ModifyControlText()
        {
            foreach (Control ctl in this.Controls)
            {
                if (ctl is TextBox)
                {
                    // Next(1000, 9999) excludes its upper bound, so the suffix runs from 1000 to
                    // 9998.
                    ctl.Text = GetRandomConfigurationText() + " " + dynamicRandom.Next(1000, 9999).ToString();
                }
                else if (ctl is Button || ctl is Label)
                {
                    ctl.Text = GetRandomConfigurationText();
                }
            }
        }
        private string GetRandomConfigurationText()
        {
            string[] texts = new string[] { "Execute Process", "Configure Settings", "Initialize System", "Validate Token", "Process Data", "Deploy Module", "Authenticate User", "Monitor Service", "Optimize Performance", "Analyze Metrics", "Generate Report", "Transform Data", "Serialize Config", "Parse Input", "Format Output", "Compile Source", "Debug Session", "Test Module", "Build Package", "Export Results", "Import Config", "Backup Data", "Restore State", "Cache Results", "Refresh Token" };
            return texts[dynamicRandom.Next(texts.Length)];
        }
        private void ResizeControls()
        {
            foreach (Control ctl in this.Controls)
            {
                // Widths below 80 and heights below 20 are raised to those floors before drawing.
                int newWidth = Math.Max(80, ctl.Width);
                int newHeight = Math.Max(20, ctl.Height);
                // Example: combobox4 at width 85 in a 738-wide client draws from 42 to 245; a
                // height of 37 draws from 37 to 73.
                newWidth = dynamicRandom.Next(newWidth / 2, Math.Max(newWidth + 1, this.ClientSize.Width / 3));
                newHeight = dynamicRandom.Next(newHeight, Math.Max(newHeight + 1, newHeight * 2));
                ctl.Size = new Size(newWidth, newHeight);
            }
        }
        private void RepositionControls()
        {
            foreach (Control ctl in this.Controls)
            {
                // When a control is wider or taller than the client area the limit clamps to 0,
                // and Math.Max(1, …) keeps the Next range valid, which pins the coordinate at 0.
                // For combobox3, 738 minus 143 gives x from 0 to 594.
                int maxX = Math.Max(0, this.ClientSize.Width - ctl.Width);
                int maxY = Math.Max(0, this.ClientSize.Height - ctl.Height);
                int x = dynamicRandom.Next(0, Math.Max(1, maxX));
                int y = dynamicRandom.Next(0, Math.Max(1, maxY));
                ctl.Location = new Point(x, y);
            }
        }
        private void ModifyControlStates()
        {
            foreach (Control ctl in this.Controls)
            {
                if (ctl is Label) continue;
                // At level 7 a control stays enabled when the draw is under 79.
                ctl.Enabled = dynamicRandom.Next(100) < 100 - interactivityLevel * 3;
            }
        }
        private void StartControlAnimation()
        {
            // The worker runs on a thread-pool thread so the 150 ms sleeps do not block the UI;
            // Invoke runs each step on the UI thread and waits for it. Level 7 gives seven steps
            // over about a second.
            System.Threading.ThreadPool.QueueUserWorkItem(delegate(object state) {
                int i = 0;
                while (i < interactivityLevel)
                {
                    if (this.InvokeRequired)
                        this.Invoke(new Action(AnimateControlsStep));
                    else
                        AnimateControlsStep();
                    Thread.Sleep(150);
                    i++;
                }
            });
        }
        private void AnimateControlsStep()
        {
            foreach (Control ctl in this.Controls)
            {
                // Each control moves in a given step with a one-in-four chance, by -15 to 15
                // pixels on each axis.
                if (dynamicRandom.Next(100) >= 25) continue;
                int offsetX = dynamicRandom.Next(-15, 16);
                int offsetY = dynamicRandom.Next(-15, 16);
                // The offset position is clamped into the client area; if the control is wider
                // than the client, Min goes negative and Max pins it at 0.
                int newX = Math.Max(0, Math.Min(this.ClientSize.Width - ctl.Width, ctl.Location.X + offsetX));
                int newY = Math.Max(0, Math.Min(this.ClientSize.Height - ctl.Height, ctl.Location.Y + offsetY));
                ctl.Location = new Point(newX, newY);
            }
        }
        private Color GetRandomColor()
        {
            // Channels stay in 100 to 199, giving mid-tone colours.
            int r = dynamicRandom.Next(100, 200);
            int g = dynamicRandom.Next(100, 200);
            int b = dynamicRandom.Next(100, 200);
            return Color.FromArgb(r, g, b);
        }
        private Color GetContrastingColor(Color baseColor)
        {
            // Rec. 601 luma weights: (70,130,180) gives 117, so white; (218,165,32) gives 165, so
            // black.
            int luminance = (int)(baseColor.R * 0.299 + baseColor.G * 0.587 + baseColor.B * 0.114);
            if (luminance > 128)
            {
                return Color.Black;
            }
            return Color.White;
        }
        private void ResetAllControls()
        {
            foreach (Control ctl in this.Controls)
            {
                ctl.BackColor = SystemColors.Control;
                ctl.ForeColor = SystemColors.ControlText;
                ctl.Enabled = true;
                ctl.Visible = true;
                // Colours, enabled state and visibility are reset on every control, but only
                // TextBoxes get their text replaced.
                if (!(ctl is TextBox)) continue;
                ctl.Text = "Configuration";
            }
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // At level 7, 70 of 100 draws schedule a one-shot change 1 to 3 seconds after load.
            if (dynamicRandom.Next(100) < interactivityLevel * 10)
            {
                System.Windows.Forms.Timer initTimer = new System.Windows.Forms.Timer();
                initTimer.Interval = dynamicRandom.Next(1000, 3000);
                initTimer.Tick += delegate(object sender, EventArgs args) {
                    // The timer is stopped and disposed on its first tick, so it fires once.
                    initTimer.Stop();
                    initTimer.Dispose();
                    // Next(1, 4) yields 1 to 3: 1 recolours, 2 relabels and 3 leaves the form as
                    // it is.
                    int action = dynamicRandom.Next(1, 4);
                    if (action == 1)
                    {
                        UpdateControlColors();
                    }
                    else if (action == 2)
                    {
                        ModifyControlText();
                    }
                };
                initTimer.Start();
            }
        }
        private void ExecuteDynamicBehavior()
        {
            // Next(1, 6) yields 1 to 5; cases 1 and 3 both recolour, so recolouring is chosen two
            // times in five and each other mutator one time in five.
            int r = dynamicRandom.Next(1, 6);
            switch (r)
            {
                case 1: UpdateControlColors();
                    break;
                case 2: ModifyControlText();
                    break;
                case 3: UpdateControlColors();
                    break;
                case 4: RepositionControls();
                    break;
                case 5: ResizeControls();
                    break;
            }
        }
    }
}
