/*
 * Builds a window of nine controls and then changes them at random: colors, captions, sizes,
 * positions and enabled state. The triggers are a five-second timer, a one-shot timer after load,
 * the button click, text edits, focus on either text box and the radio button's check change. Each
 * trigger rolls the one shared Random against a threshold scaled by interactivityLevel. The
 * helpers loop over the form's Controls collection, so one call touches every control it handles.
 * The animation runs on a thread-pool thread but sends each step back to the UI thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolsaRen
{
    /// <summary>
    /// Prototype form whose controls change their colors, text, size and position at random.
    /// </summary>
    public class TacticalForm8 : Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.RadioButton radiobutton3;
        private System.Windows.Forms.TextBox textbox4;
        private System.Windows.Forms.NumericUpDown numericupdown5;
        private System.Windows.Forms.NumericUpDown numericupdown6;
        private System.Windows.Forms.DateTimePicker datetimepicker7;
        private System.Windows.Forms.ListBox listbox8;
        private System.Windows.Forms.TextBox textbox9;
        private System.Windows.Forms.Timer dynamicTimer;

        /// <summary>
        /// One Random instance is shared by every handler; the animation uses it only through
        /// Invoke, so it is never called from two threads at once.
        /// </summary>
        private Random dynamicRandom = new Random();
        /// <summary>
        /// Scales the odds: the timer tick and TextChanged use 2x (14 in 100), Enter uses 1x (7),
        /// the radio button uses 4x (28), and disabling uses 3x (21). It also sets the button's
        /// action range and the number of animation steps.
        /// </summary>
        private int interactivityLevel = 7; // Default interactivity level

        public TacticalForm8()
        {
            InitializeComponent();
            InitializeTacticalForm8Behavior();
        }

        #region Initialization

        private void InitializeComponent()
        {
            this.SuspendLayout();

            // Label Initialization
            this.label1 = new System.Windows.Forms.Label();
            this.label1.Location = new System.Drawing.Point(90, 20);
            this.label1.Size = new System.Drawing.Size(155, 35);
            this.label1.Name = "label1";
            this.label1.Text = "Analyze";
            this.Controls.Add(this.label1);

            // Button Initialization
            this.button2 = new System.Windows.Forms.Button();
            this.button2.Location = new System.Drawing.Point(85, 63);
            this.button2.Size = new System.Drawing.Size(97, 28);
            this.button2.Name = "button2";
            this.button2.Text = "Initialize";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(button2_Click);
            this.Controls.Add(this.button2);

            // RadioButton Initialization
            this.radiobutton3 = new System.Windows.Forms.RadioButton();
            this.radiobutton3.Location = new System.Drawing.Point(176, 128);
            this.radiobutton3.Size = new System.Drawing.Size(133, 30);
            this.radiobutton3.Name = "radiobutton3";
            this.radiobutton3.CheckedChanged += new EventHandler(radiobutton3_CheckedChanged);
            this.Controls.Add(this.radiobutton3);

            // TextBox Initialization
            this.textbox4 = new System.Windows.Forms.TextBox();
            this.textbox4.Location = new System.Drawing.Point(173, 155);
            this.textbox4.Size = new System.Drawing.Size(119, 30);
            this.textbox4.Name = "textbox4";
            this.textbox4.TextChanged += new EventHandler(textbox4_TextChanged);
            this.textbox4.Enter += new EventHandler(textbox4_Enter);
            this.Controls.Add(this.textbox4);

            // NumericUpDown Initialization
            this.numericupdown5 = new System.Windows.Forms.NumericUpDown();
            this.numericupdown5.Location = new System.Drawing.Point(89, 200);
            this.numericupdown5.Size = new System.Drawing.Size(169, 38);
            this.numericupdown5.Name = "numericupdown5";
            this.Controls.Add(this.numericupdown5);

            this.numericupdown6 = new System.Windows.Forms.NumericUpDown();
            this.numericupdown6.Location = new System.Drawing.Point(156, 250);
            this.numericupdown6.Size = new System.Drawing.Size(165, 38);
            this.numericupdown6.Name = "numericupdown6";
            this.Controls.Add(this.numericupdown6);

            // DateTimePicker Initialization
            this.datetimepicker7 = new System.Windows.Forms.DateTimePicker();
            this.datetimepicker7.Location = new System.Drawing.Point(29, 212);
            this.datetimepicker7.Size = new System.Drawing.Size(83, 37);
            this.datetimepicker7.Name = "datetimepicker7";
            this.Controls.Add(this.datetimepicker7);

            // ListBox Initialization
            this.listbox8 = new System.Windows.Forms.ListBox();
            this.listbox8.Location = new System.Drawing.Point(10, 384);
            this.listbox8.Size = new System.Drawing.Size(104, 35);
            this.listbox8.Name = "listbox8";
            this.listbox8.FormattingEnabled = true;
            this.listbox8.Items.AddRange(new object[] { "Item1", "Item2", "Item3" });
            this.listbox8.SelectedIndexChanged += new EventHandler(listbox8_SelectedIndexChanged);
            this.Controls.Add(this.listbox8);

            // TextBox2 Initialization
            this.textbox9 = new System.Windows.Forms.TextBox();
            this.textbox9.Location = new System.Drawing.Point(154, 372);
            this.textbox9.Size = new System.Drawing.Size(121, 24);
            this.textbox9.Name = "textbox9";
            this.textbox9.TextChanged += new EventHandler(textbox9_TextChanged);
            this.textbox9.Enter += new EventHandler(textbox9_Enter);
            this.Controls.Add(this.textbox9);

            // TacticalForm8 Configuration
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(756, 590);
            this.Name = "TacticalForm8";
            this.Text = "TacticalForm8 - Prototype Interface";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Called after InitializeComponent because the tick handler loops over the controls
        /// created there; the timer starts at once and is disposed together with the form.
        /// </summary>
        private void InitializeTacticalForm8Behavior()
        {
            // Dynamic Timer for interactivity
            this.dynamicTimer = new System.Windows.Forms.Timer();
            this.dynamicTimer.Interval = 5000; // 5 seconds interval
            this.dynamicTimer.Tick += new EventHandler(this.TacticalForm8DynamicTimer_Tick);
            this.dynamicTimer.Enabled = true;
            this.Disposed += (sender, args) => this.dynamicTimer.Dispose();
        }

        #endregion

        #region Event Handlers

        private void TacticalForm8DynamicTimer_Tick(object sender, EventArgs e)
        {
            // With the default level of 7, Next(100) < 14 holds for 14 of its 100 values, so
            // roughly one tick in seven, about every 35 seconds, changes something.
            if (dynamicRandom.Next(100) < interactivityLevel * 2) // Dynamic behavior trigger probability
            {
                ExecuteDynamicBehavior();
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Dynamic interaction based on button click
            MessageBox.Show("button2 executed! Interactivity Level: " + interactivityLevel, "SolsaRen", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Next(1, 8) yields 1 to 7; a roll of 7 matches no case and changes nothing.
            int action = dynamicRandom.Next(1, interactivityLevel + 1);

            switch (action)
            {
                case 1: UpdateControlColors(); break;
                case 2: ModifyControlText(); break;
                case 3: ResizeControls(); break;
                case 4: RepositionControls(); break;
                case 5: ModifyControlStates(); break;
                case 6: StartControlAnimation(); break;
            }
        }

        private void textbox4_TextChanged(object sender, EventArgs e)
        {
            // With the default level there is a 14 in 100 chance. Text set by ModifyControlText or
            // the Enter handler also raises this event, so those changes can recolor the box as
            // well.
            if (dynamicRandom.Next(100) < interactivityLevel * 2) // Dynamic interaction probability
            {
                (sender as TextBox).BackColor = GetRandomColor();
            }
        }

        private void textbox4_Enter(object sender, EventArgs e)
        {
            // Fires with chance 7 in 100 and replaces whatever the user typed.
            if (dynamicRandom.Next(100) < interactivityLevel) // Interaction probability
            {
                (sender as TextBox).Text = GetRandomConfigurationText();
            }
        }

        private void textbox9_TextChanged(object sender, EventArgs e)
        {
            if (dynamicRandom.Next(100) < interactivityLevel * 2) // Dynamic interaction probability
            {
                (sender as TextBox).BackColor = GetRandomColor();
            }
        }

        private void textbox9_Enter(object sender, EventArgs e)
        {
            if (dynamicRandom.Next(100) < interactivityLevel) // Interaction probability
            {
                (sender as TextBox).Text = GetRandomConfigurationText();
            }
        }

        private void listbox8_SelectedIndexChanged(object sender, EventArgs e)
        {
            dynamicRandom.Next(100);
        }

        private void radiobutton3_CheckedChanged(object sender, EventArgs e)
        {
            // A single radio button only raises this when it first becomes checked, so with chance
            // 28 in 100 that first check scatters all controls.
            if (dynamicRandom.Next(100) < interactivityLevel * 4) // Probability-based repositioning
            {
                RepositionControls();
            }
        }

        #endregion

        #region Private Methods

        private void UpdateControlColors()
        {
            Color[] vibrantColors = new Color[]
            {
                Color.FromArgb(70, 130, 180), Color.FromArgb(60, 179, 113),
                Color.FromArgb(205, 92, 92), Color.FromArgb(218, 165, 32),
                Color.FromArgb(147, 112, 219), Color.FromArgb(255, 140, 0),
                Color.FromArgb(106, 90, 205), Color.FromArgb(220, 20, 60)
            };

            // Each control rolls its own color. Buttons get the color as background, text boxes
            // and labels get it as text on a fixed light background, and all other controls keep
            // their colors.
            foreach (Control control in Controls)
            {
                Color randomColor = vibrantColors[dynamicRandom.Next(vibrantColors.Length)];
                if (control is Button)
                {
                    control.BackColor = randomColor;
                    control.ForeColor = GetContrastingColor(randomColor);
                }
                else if (control is TextBox || control is Label)
                {
                    control.BackColor = Color.FromArgb(240, 248, 255); // Light background
                    control.ForeColor = randomColor;
                }
            }
        }

        private void ModifyControlText()
        {
            foreach (Control control in Controls)
            {
                if (control is Button || control is Label)
                    control.Text = GetRandomConfigurationText();
                if (control is TextBox)
                    control.Text = GetRandomConfigurationText() + " " + dynamicRandom.Next(1000, 9999);
            }
        }

        private string GetRandomConfigurationText()
        {
            string[] texts = {
                "Execute Process", "Configure Settings", "Initialize System",
                "Validate Token", "Process Data", "Deploy Module", "Authenticate User",
                "Monitor Service", "Optimize Performance", "Analyze Metrics", "Generate Report",
                "Transform Data", "Serialize Config", "Parse Input", "Format Output",
                "Compile Source", "Debug Session", "Test Module", "Build Package",
                "Export Results", "Import Config", "Backup Data", "Restore State",
                "Cache Results", "Refresh Token"
            };
            return texts[dynamicRandom.Next(texts.Length)];
        }

        private void ResizeControls()
        {
            foreach (Control control in Controls)
            {
                int baseWidth = Math.Max(80, control.Width);
                int baseHeight = Math.Max(20, control.Height);
                // The upper bound is at least baseWidth + 1, which is always above baseWidth / 2,
                // so the range is never empty. For the 97-wide button this gives a width of 48 to
                // 251, since 756 / 3 = 252.
                int newWidth = dynamicRandom.Next(baseWidth / 2, Math.Max(baseWidth + 1, this.ClientSize.Width / 3));
                // Height grows from base up to just under double; the 28-high button gets 28 to
                // 55.
                int newHeight = dynamicRandom.Next(baseHeight, Math.Max(baseHeight + 1, baseHeight * 2));
                control.Size = new System.Drawing.Size(newWidth, newHeight);
            }
        }

        private void RepositionControls()
        {
            foreach (Control control in Controls)
            {
                int maxX = Math.Max(0, this.ClientSize.Width - control.Width);
                int maxY = Math.Max(0, this.ClientSize.Height - control.Height);
                // maxX is itself excluded, so x ranges from 0 to maxX - 1. A control as wide as or
                // wider than the client area lands at 0. For the 155-wide label in a 756-wide
                // client, x is 0 to 600.
                int newX = dynamicRandom.Next(0, Math.Max(1, maxX));
                int newY = dynamicRandom.Next(0, Math.Max(1, maxY));
                control.Location = new System.Drawing.Point(newX, newY);
            }
        }

        private void ModifyControlStates()
        {
            foreach (Control control in Controls)
            {
                // With the default level each control is enabled with chance 79 in 100. The roll
                // is independent for each control, button included.
                control.Enabled = dynamicRandom.Next(100) < (100 - interactivityLevel * 3);
            }
        }

        private void StartControlAnimation()
        {
            System.Threading.ThreadPool.QueueUserWorkItem(_ =>
            {
                // Seven steps 150 ms apart make the jitter last about one second.
                for (int i = 0; i < interactivityLevel; i++)
                {
                    if (this.InvokeRequired)
                    {
                        try
                        {
                            // Invoke blocks until the step finishes on the UI thread, so steps
                            // never overlap with each other or with other handlers.
                            this.Invoke(new Action(AnimateControlsStep));
                        }
                        catch (InvalidOperationException) when (!this.IsHandleCreated)
                        {
                            // The form was closed; its window is gone, so the animation ends.
                            return;
                        }
                    }
                    else
                        AnimateControlsStep();
                    System.Threading.Thread.Sleep(150);
                }
            });
        }

        private void AnimateControlsStep()
        {
            foreach (Control control in Controls)
            {
                int offsetX = dynamicRandom.Next(-15, 16);
                int offsetY = dynamicRandom.Next(-15, 16);
                // The offset of −15 to 15 is clamped to the client area; the right edge is applied
                // first, then the left. For example, x = 5 with offset −12 gives −7, which becomes
                // 0. A control wider than the client is pinned to 0.
                int newX = Math.Max(0, Math.Min(this.ClientSize.Width - control.Width, control.Location.X + offsetX));
                int newY = Math.Max(0, Math.Min(this.ClientSize.Height - control.Height, control.Location.Y + offsetY));
                control.Location = new System.Drawing.Point(newX, newY);
            }
        }

        private Color GetRandomColor()
        {
            // Each channel is 100 to 199, so every result is a mid-tone and never near black or
            // white.
            int r = dynamicRandom.Next(100, 200);
            int g = dynamicRandom.Next(100, 200);
            int b = dynamicRandom.Next(100, 200);
            return Color.FromArgb(r, g, b);
        }

        private Color GetContrastingColor(Color baseColor)
        {
            // Weighted luminance decides the text color. For (70,130,180), 20.9 + 76.3 + 20.5
            // truncates to 117, giving white. For (218,165,32), it reaches 165, giving black.
            int luminance = (int)(baseColor.R * 0.299 + baseColor.G * 0.587 + baseColor.B * 0.114);
            return luminance > 128 ? Color.Black : Color.White;
        }

        private void ResetAllControls()
        {
            foreach (Control control in Controls)
            {
                control.Enabled = true;
                // Restores system colors and visibility for every control and replaces the text of
                // each text box with a fixed caption. Labels and buttons keep their current text.
                control.BackColor = SystemColors.Control;
                control.Visible = true;
                control.ForeColor = SystemColors.ControlText;
                if (control is TextBox)
                    control.Text = "Configuration";
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // One-shot timer that fires once, 1000 to 2999 ms after load.
            System.Windows.Forms.Timer initTimer = new System.Windows.Forms.Timer();
            initTimer.Interval = dynamicRandom.Next(1000, 3000);
            initTimer.Tick += (sender, args) =>
            {
                // Stopping first keeps the timer from firing again before it is disposed below.
                initTimer.Stop();
                // Rolls 1 to 3; a 3 leaves the form unchanged.
                int initAction = dynamicRandom.Next(1, 4);
                if (initAction == 1) UpdateControlColors();
                if (initAction == 2) ModifyControlText();
                initTimer.Dispose();
            };
            initTimer.Start();
        }

        private void ExecuteDynamicBehavior()
        {
            // Rolls 1 to 5. The value 3 has no case and falls to default, so colors change with
            // chance 2 in 5 and each other action with chance 1 in 5.
            int dynamicAction = dynamicRandom.Next(1, 6);
            switch (dynamicAction)
            {
                case 1: UpdateControlColors(); break;
                case 2: ModifyControlText(); break;
                case 4: RepositionControls(); break;
                case 5: ResizeControls(); break;
                default: UpdateControlColors(); break;
            }
        }

        #endregion
    }
}
