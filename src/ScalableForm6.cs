/*
 * Builds a fixed-layout form of ten controls, then lets one shared Random and the
 * interactivityLevel field drive random changes to them. A five-second UI timer and a one-shot
 * timer started in OnLoad pick among helpers that recolor, retext, move or resize the controls in
 * Controls. Text edits, focus entry and checkbox toggles make smaller random changes through their
 * event handlers. Each chance compares Next(100) against a multiple of interactivityLevel, so
 * changing that one field rescales all of them together.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;

namespace SolsaRen
{
    public class ScalableForm6 : Form
    {
        private TextBox textbox1;
        private TextBox textbox2;
        private DateTimePicker datetimepicker3;
        private CheckBox checkbox4;
        private TextBox textbox5;
        private DataGridView datagridview6;
        private NumericUpDown numericupdown7;
        private TextBox textbox8;
        private ComboBox combobox9;
        private Label label10;

        /// <summary>
        /// Shared by every handler and helper, so each call shifts the sequence that later picks
        /// see.
        /// </summary>
        private Random dynamicRandom = new Random();
        private System.Windows.Forms.Timer dynamicTimer;
        /// <summary>
        /// Base percentage for the random checks: with 7, a tick or text change fires on 14 of 100
        /// draws, focus entry on 7 and a checkbox toggle on 28.
        /// </summary>
        private int interactivityLevel = 7;

        public ScalableForm6()
        {
            // Controls are created before the timer is started, so by the time a tick walks
            // Controls it finds all ten.
            InitializeComponent();
            InitializeScalableForm6Behavior();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 584);
            this.Name = "ScalableForm6";
            this.Text = "ScalableForm6 - Prototype Interface";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;

            // textbox1
            this.textbox1 = new System.Windows.Forms.TextBox();
            this.textbox1.Location = new System.Drawing.Point(113, 20);
            this.textbox1.Size = new System.Drawing.Size(155, 34);
            this.textbox1.Name = "textbox1";
            this.textbox1.TextChanged += new System.EventHandler(this.textbox1_TextChanged);
            this.textbox1.Enter += new System.EventHandler(this.textbox1_Enter);
            this.Controls.Add(this.textbox1);

            // textbox2
            this.textbox2 = new System.Windows.Forms.TextBox();
            this.textbox2.Location = new System.Drawing.Point(28, 50);
            this.textbox2.Size = new System.Drawing.Size(142, 28);
            this.textbox2.Name = "textbox2";
            this.textbox2.TextChanged += new System.EventHandler(this.textbox2_TextChanged);
            this.textbox2.Enter += new System.EventHandler(this.textbox2_Enter);
            this.Controls.Add(this.textbox2);

            // datetimepicker3
            this.datetimepicker3 = new System.Windows.Forms.DateTimePicker();
            this.datetimepicker3.Location = new System.Drawing.Point(180, 104);
            this.datetimepicker3.Size = new System.Drawing.Size(139, 31);
            this.datetimepicker3.Name = "datetimepicker3";
            this.Controls.Add(this.datetimepicker3);

            // checkbox4
            this.checkbox4 = new System.Windows.Forms.CheckBox();
            this.checkbox4.Location = new System.Drawing.Point(160, 182);
            this.checkbox4.Size = new System.Drawing.Size(149, 39);
            this.checkbox4.Name = "checkbox4";
            this.checkbox4.CheckedChanged += new System.EventHandler(this.checkbox4_CheckedChanged);
            this.Controls.Add(this.checkbox4);

            // textbox5
            this.textbox5 = new System.Windows.Forms.TextBox();
            this.textbox5.Location = new System.Drawing.Point(32, 176);
            this.textbox5.Size = new System.Drawing.Size(145, 29);
            this.textbox5.Name = "textbox5";
            this.textbox5.TextChanged += new System.EventHandler(this.textbox5_TextChanged);
            this.textbox5.Enter += new System.EventHandler(this.textbox5_Enter);
            this.Controls.Add(this.textbox5);

            // datagridview6
            this.datagridview6 = new System.Windows.Forms.DataGridView();
            this.datagridview6.Location = new System.Drawing.Point(187, 195);
            this.datagridview6.Size = new System.Drawing.Size(143, 20);
            this.datagridview6.Name = "datagridview6";
            this.Controls.Add(this.datagridview6);

            // numericupdown7
            this.numericupdown7 = new System.Windows.Forms.NumericUpDown();
            this.numericupdown7.Location = new System.Drawing.Point(55, 284);
            this.numericupdown7.Size = new System.Drawing.Size(191, 36);
            this.numericupdown7.Name = "numericupdown7";
            this.Controls.Add(this.numericupdown7);

            // textbox8
            this.textbox8 = new System.Windows.Forms.TextBox();
            this.textbox8.Location = new System.Drawing.Point(152, 321);
            this.textbox8.Size = new System.Drawing.Size(118, 36);
            this.textbox8.Name = "textbox8";
            this.textbox8.TextChanged += new System.EventHandler(this.textbox8_TextChanged);
            this.textbox8.Enter += new System.EventHandler(this.textbox8_Enter);
            this.Controls.Add(this.textbox8);

            // combobox9
            this.combobox9 = new System.Windows.Forms.ComboBox();
            this.combobox9.Location = new System.Drawing.Point(196, 308);
            this.combobox9.Size = new System.Drawing.Size(170, 23);
            this.combobox9.Name = "combobox9";
            this.combobox9.FormattingEnabled = true;
            this.combobox9.Items.AddRange(new object[] {
            "Option1",
            "Option2",
            "Option3"});
            this.combobox9.SelectedIndexChanged += new System.EventHandler(this.combobox9_SelectedIndexChanged);
            this.Controls.Add(this.combobox9);

            // label10
            this.label10 = new System.Windows.Forms.Label();
            this.label10.Location = new System.Drawing.Point(72, 551);
            this.label10.Size = new System.Drawing.Size(171, 38);
            this.label10.Name = "label10";
            this.label10.Text = "Submit";
            this.Controls.Add(this.label10);

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The Windows Forms timer raises Tick on the UI thread, so its handlers can touch controls
        /// directly; disposing it with the form stops further ticks.
        /// </summary>
        private void InitializeScalableForm6Behavior()
        {
            dynamicTimer = new System.Windows.Forms.Timer();
            dynamicTimer.Interval = 5000;
            dynamicTimer.Tick += new EventHandler(ScalableForm6DynamicTimer_Tick);
            dynamicTimer.Enabled = true;
            Disposed += (sender, args) => dynamicTimer.Dispose();
        }

        private void ScalableForm6DynamicTimer_Tick(object sender, EventArgs e)
        {
            // Next(100) gives 0..99, so values 0..13 pass: about a 14% chance every five seconds.
            if (dynamicRandom.Next(100) < interactivityLevel * 2)
            {
                ExecuteDynamicBehavior();
            }
        }

        private void textbox1_TextChanged(object sender, EventArgs e)
        {
            if (dynamicRandom.Next(100) < interactivityLevel * 2)
            {
                ((TextBox)sender).BackColor = GetRandomColor();
            }
        }

        private void textbox1_Enter(object sender, EventArgs e)
        {
            // Entering the box replaces whatever the user typed with a random phrase about 7% of
            // the time, which in turn raises TextChanged.
            if (dynamicRandom.Next(100) < interactivityLevel)
            {
                ((TextBox)sender).Text = GetRandomConfigurationText();
            }
        }

        private void textbox2_TextChanged(object sender, EventArgs e)
        {
            if (dynamicRandom.Next(100) < interactivityLevel * 2)
            {
                ((TextBox)sender).BackColor = GetRandomColor();
            }
        }

        private void textbox2_Enter(object sender, EventArgs e)
        {
            if (dynamicRandom.Next(100) < interactivityLevel)
            {
                ((TextBox)sender).Text = GetRandomConfigurationText();
            }
        }

        private void textbox5_TextChanged(object sender, EventArgs e)
        {
            if (dynamicRandom.Next(100) < interactivityLevel * 2)
            {
                ((TextBox)sender).BackColor = GetRandomColor();
            }
        }

        private void textbox5_Enter(object sender, EventArgs e)
        {
            if (dynamicRandom.Next(100) < interactivityLevel)
            {
                ((TextBox)sender).Text = GetRandomConfigurationText();
            }
        }

        private void textbox8_TextChanged(object sender, EventArgs e)
        {
            if (dynamicRandom.Next(100) < interactivityLevel * 2)
            {
                ((TextBox)sender).BackColor = GetRandomColor();
            }
        }

        private void textbox8_Enter(object sender, EventArgs e)
        {
            if (dynamicRandom.Next(100) < interactivityLevel)
            {
                ((TextBox)sender).Text = GetRandomConfigurationText();
            }
        }

        private void combobox9_SelectedIndexChanged(object sender, EventArgs e)
        {
            dynamicRandom.Next(100);
        }

        private void checkbox4_CheckedChanged(object sender, EventArgs e)
        {
            // A toggle moves every control, the checkbox included, with a 28% chance.
            if (dynamicRandom.Next(100) < interactivityLevel * 4)
            {
                RepositionControls();
            }
        }

        private void UpdateControlColors()
        {
            Color[] colorPalette = {
                Color.FromArgb(70, 130, 180), Color.FromArgb(60, 179, 113), 
                Color.FromArgb(205, 92, 92), Color.FromArgb(218, 165, 32),
                Color.FromArgb(147, 112, 219), Color.FromArgb(255, 140, 0),
                Color.FromArgb(106, 90, 205), Color.FromArgb(220, 20, 60)
            };

            // A palette color is drawn for every control, even the DateTimePicker, CheckBox, grid,
            // NumericUpDown and ComboBox that the checks below leave unchanged.
            foreach (Control control in this.Controls)
            {
                Color newColor = colorPalette[dynamicRandom.Next(colorPalette.Length)];
                if (control is Label)
                {
                    // Labels keep a fixed light background and take the palette color as their
                    // text instead.
                    control.BackColor = Color.FromArgb(240, 248, 255);
                    control.ForeColor = newColor;
                }
                else if (control is TextBox || control is Button)
                {
                    control.BackColor = newColor;
                    // For palette entry (70,130,180) the weighted sum is 20.93+76.31+20.52 =
                    // 117.76, truncated to 117, so the text turns white.
                    control.ForeColor = GetContrastingColor(newColor);
                }
            }
        }

        private void ModifyControlText()
        {
            foreach (Control control in this.Controls)
            {
                if (control is TextBox)
                {
                    // Next(1000, 9999) excludes its upper bound, so the suffix is a four-digit
                    // number from 1000 to 9998.
                    control.Text = GetRandomConfigurationText() + " " + dynamicRandom.Next(1000, 9999).ToString();
                }
                else if (control is Label || control is Button)
                {
                    // This also overwrites the "Submit" text on label10.
                    control.Text = GetRandomConfigurationText();
                }
            }
        }

        private string GetRandomConfigurationText()
        {
            string[] configurationTexts = {
                "Execute Process", "Configure Settings", "Initialize System", "Validate Token",
                "Process Data", "Deploy Module", "Authenticate User", "Monitor Service",
                "Optimize Performance", "Analyze Metrics", "Generate Report", "Transform Data",
                "Serialize Config", "Parse Input", "Format Output", "Compile Source",
                "Debug Session", "Test Module", "Build Package", "Export Results",
                "Import Config", "Backup Data", "Restore State", "Cache Results", "Refresh Token"
            };
            return configurationTexts[dynamicRandom.Next(configurationTexts.Length)];
        }

        private void ResizeControls()
        {
            foreach (Control control in this.Controls)
            {
                // Floors of 80 by 20 keep small controls from shrinking further each time this
                // runs.
                int baseWidth = Math.Max(80, control.Width);
                int baseHeight = Math.Max(20, control.Height);
                // With a client width of 464, datagridview6 (143 by 20) gets width Next(71, 154),
                // so 71..153, and height Next(20, 40), so 20..39; the Max calls keep each upper
                // bound above its lower bound.
                control.Size = new Size(
                    dynamicRandom.Next(baseWidth/2, Math.Max(baseWidth + 1, this.ClientSize.Width / 3)),
                    dynamicRandom.Next(baseHeight, Math.Max(baseHeight + 1, baseHeight * 2))
                );
            }
        }

        private void RepositionControls()
        {
            foreach (Control control in this.Controls)
            {
                // A control wider or taller than the client area gets a bound of 0; Max(1, ...)
                // then makes Next return 0, pinning it to the edge.
                int maxX = Math.Max(0, this.ClientSize.Width - control.Width);
                int maxY = Math.Max(0, this.ClientSize.Height - control.Height);
                control.Location = new Point(
                    dynamicRandom.Next(0, Math.Max(1, maxX)),
                    dynamicRandom.Next(0, Math.Max(1, maxY))
                );
            }
        }

        private void ModifyControlStates()
        {
            foreach (Control control in this.Controls)
            {
                if (!(control is Label))
                    control.Enabled = (dynamicRandom.Next(100) < 100 - (interactivityLevel * 3));
            }
        }

        private void StartControlAnimation()
        {
            // The loop runs on a pool thread and sleeps 150 ms between steps, so level 7 gives
            // seven steps over about a second; Invoke marshals each step onto the UI thread.
            ThreadPool.QueueUserWorkItem(state => {
                for (int i = 0; i < interactivityLevel; i++)
                {
                    if (this.InvokeRequired)
                        this.Invoke(new Action(AnimateControlsStep));
                    else
                        AnimateControlsStep();
                    Thread.Sleep(150);
                }
            });
        }

        private void AnimateControlsStep()
        {
            foreach (Control control in this.Controls)
            {
                int deltaX = dynamicRandom.Next(-15, 16);
                int deltaY = dynamicRandom.Next(-15, 16);
                // Min is applied before Max, so a control wider than the client area ends at x =
                // 0; otherwise it stays fully inside. Deltas are -15..15 because the upper bound
                // of Next is exclusive.
                int newX = Math.Max(0, Math.Min(this.ClientSize.Width - control.Width, control.Location.X + deltaX));
                int newY = Math.Max(0, Math.Min(this.ClientSize.Height - control.Height, control.Location.Y + deltaY));
                control.Location = new Point(newX, newY);

                dynamicRandom.Next(100);
            }
        }

        private Color GetRandomColor()
        {
            // Each channel is drawn from 100..199, giving mid-tone colors only.
            return Color.FromArgb(dynamicRandom.Next(100, 200), dynamicRandom.Next(100, 200), dynamicRandom.Next(100, 200));
        }

        private Color GetContrastingColor(Color baseColor)
        {
            // Weights are the standard luma coefficients; any weighted brightness above 128 gets
            // black text, otherwise white.
            return (int)(baseColor.R * 0.299 + baseColor.G * 0.587 + baseColor.B * 0.114) > 128 ? Color.Black : Color.White;
        }

        private void ResetAllControls()
        {
            foreach (Control control in this.Controls)
            {
                control.Enabled = true;
                control.Visible = true;
                control.BackColor = SystemColors.Control;
                control.ForeColor = SystemColors.ControlText;
                if (control is TextBox)
                    control.Text = "Configuration";
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            System.Windows.Forms.Timer initTimer = new System.Windows.Forms.Timer();
            // Fires once, 1000..2999 ms after load; stopping and disposing inside the tick keeps
            // it from repeating.
            initTimer.Interval = dynamicRandom.Next(1000, 3000);
            initTimer.Tick += new EventHandler((sender, args) => {
                initTimer.Stop();
                initTimer.Dispose();
                // Next(1, 4) yields 1..3: 1 recolors, 2 retexts, and 3 leaves the controls
                // unchanged.
                int behaviorPick = dynamicRandom.Next(1, 4);
                if (behaviorPick == 1)
                    UpdateControlColors();
                else if (behaviorPick == 2)
                    ModifyControlText();
            });
            initTimer.Start();

            dynamicRandom.Next(100);
        }

        private void ExecuteDynamicBehavior()
        {
            // Draws 1..5, so colors come up on two of five outcomes (1 and 3) while text, position
            // and size each get one.
            int behaviorId = dynamicRandom.Next(1, 6);
            switch (behaviorId)
            {
                case 1: UpdateControlColors(); break;
                case 2: ModifyControlText(); break;
                case 3: UpdateControlColors(); break;
                case 4: RepositionControls(); break;
                case 5: ResizeControls(); break;
                default: UpdateControlColors(); break;
            }
        }
    }
}
