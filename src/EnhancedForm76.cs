using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace SolsaRen
{
    /// <summary>
    /// Prototype window whose controls change colour, text, size, position and enabled state at
    /// random, driven by a 5-second timer, the two buttons, the text box and the radio button.
    /// </summary>
    public class EnhancedForm76 : Form
    {
        private TextBox textbox1;
        private DataGridView datagridview2;
        private NumericUpDown numericupdown3;
        private ListBox listbox4;
        private Button button5;
        private TreeView treeview6;
        private Button button7;
        private ListBox listbox8;
        private ComboBox combobox9;
        private RadioButton radiobutton10;
        private ListBox listbox11;
        private Timer dynamicTimer;
        private Random dynamicRandom = new Random();
        /// <summary>
        /// Scales every random chance below. At 7: 14% per timer tick or keystroke, 7% on focus,
        /// 28% per radio toggle, 70% on load, 21% of controls disabled, 7 animation steps.
        /// </summary>
        private int interactivityLevel = 7;

        public EnhancedForm76()
        {
            InitializeComponent();
            InitializeEnhancedForm76Behavior();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(627, 544);
            this.Name = "EnhancedForm76";
            this.Text = "EnhancedForm76 - Prototype Interface";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;

            // textbox1
            this.textbox1 = new System.Windows.Forms.TextBox();
            this.textbox1.Location = new System.Drawing.Point(147, 20);
            this.textbox1.Name = "textbox1";
            this.textbox1.Size = new System.Drawing.Size(154, 39);
            this.textbox1.TextChanged += new System.EventHandler(this.textbox1_TextChanged);
            this.textbox1.Enter += new System.EventHandler(this.textbox1_Enter);
            this.Controls.Add(this.textbox1);

            // datagridview2
            this.datagridview2 = new System.Windows.Forms.DataGridView();
            this.datagridview2.Location = new System.Drawing.Point(49, 57);
            this.datagridview2.Name = "datagridview2";
            this.datagridview2.Size = new System.Drawing.Size(85, 35);
            this.Controls.Add(this.datagridview2);

            // numericupdown3
            this.numericupdown3 = new System.Windows.Forms.NumericUpDown();
            this.numericupdown3.Location = new System.Drawing.Point(30, 86);
            this.numericupdown3.Name = "numericupdown3";
            this.numericupdown3.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.numericupdown3);

            // listbox4
            this.listbox4 = new System.Windows.Forms.ListBox();
            this.listbox4.Location = new System.Drawing.Point(137, 131);
            this.listbox4.Name = "listbox4";
            this.listbox4.Size = new System.Drawing.Size(188, 23);
            this.listbox4.FormattingEnabled = true;
            this.listbox4.Items.AddRange(new object[] {
            "Item1",
            "Item2",
            "Item3"});
            this.listbox4.SelectedIndexChanged += new System.EventHandler(this.listbox4_SelectedIndexChanged);
            this.Controls.Add(this.listbox4);

            // button5
            this.button5 = new System.Windows.Forms.Button();
            this.button5.Location = new System.Drawing.Point(63, 228);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(161, 36);
            this.button5.Text = "Execute";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            this.Controls.Add(this.button5);

            // treeview6
            this.treeview6 = new System.Windows.Forms.TreeView();
            this.treeview6.Location = new System.Drawing.Point(108, 175);
            this.treeview6.Name = "treeview6";
            this.treeview6.Size = new System.Drawing.Size(154, 26);
            this.Controls.Add(this.treeview6);

            // button7
            this.button7 = new System.Windows.Forms.Button();
            this.button7.Location = new System.Drawing.Point(74, 320);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(141, 34);
            this.button7.Text = "Submit";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            this.Controls.Add(this.button7);

            // listbox8
            this.listbox8 = new System.Windows.Forms.ListBox();
            this.listbox8.Location = new System.Drawing.Point(170, 370);
            this.listbox8.Name = "listbox8";
            this.listbox8.Size = new System.Drawing.Size(174, 25);
            this.listbox8.FormattingEnabled = true;
            this.listbox8.Items.AddRange(new object[] {
            "Item1",
            "Item2",
            "Item3"});
            this.listbox8.SelectedIndexChanged += new System.EventHandler(this.listbox8_SelectedIndexChanged);
            this.Controls.Add(this.listbox8);

            // combobox9
            this.combobox9 = new System.Windows.Forms.ComboBox();
            this.combobox9.Location = new System.Drawing.Point(69, 292);
            this.combobox9.Name = "combobox9";
            this.combobox9.Size = new System.Drawing.Size(172, 23);
            this.combobox9.FormattingEnabled = true;
            this.combobox9.Items.AddRange(new object[] {
            "Option1",
            "Option2",
            "Option3"});
            this.combobox9.SelectedIndexChanged += new System.EventHandler(this.combobox9_SelectedIndexChanged);
            this.Controls.Add(this.combobox9);

            // radiobutton10
            this.radiobutton10 = new System.Windows.Forms.RadioButton();
            this.radiobutton10.Location = new System.Drawing.Point(45, 425);
            this.radiobutton10.Name = "radiobutton10";
            this.radiobutton10.Size = new System.Drawing.Size(188, 37);
            this.radiobutton10.CheckedChanged += new System.EventHandler(this.radiobutton10_CheckedChanged);
            this.Controls.Add(this.radiobutton10);

            // listbox11
            this.listbox11 = new System.Windows.Forms.ListBox();
            this.listbox11.Location = new System.Drawing.Point(122, 550);
            this.listbox11.Name = "listbox11";
            this.listbox11.Size = new System.Drawing.Size(175, 39);
            this.listbox11.FormattingEnabled = true;
            this.listbox11.Items.AddRange(new object[] {
            "Item1",
            "Item2",
            "Item3"});
            this.listbox11.SelectedIndexChanged += new System.EventHandler(this.listbox11_SelectedIndexChanged);
            this.Controls.Add(this.listbox11);

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void InitializeEnhancedForm76Behavior()
        {
            dynamicTimer = new Timer();
            dynamicTimer.Interval = 5000;
            dynamicTimer.Tick += new EventHandler(EnhancedForm76DynamicTimer_Tick);
            dynamicTimer.Enabled = true;
            // Disposing the timer with the form stops its ticks once the form is gone.
            Disposed += (sender, args) => dynamicTimer.Dispose();
        }

        private void EnhancedForm76DynamicTimer_Tick(object sender, EventArgs e)
        {
            if (dynamicRandom.Next(100) < interactivityLevel * 2)
            {
                ExecuteDynamicBehavior();
            }
        }

        private void button5_Click(object sender, EventArgs e)
        {
            MessageBox.Show("button5 executed! Interactivity Level: " + interactivityLevel.ToString(), "SolsaRen", MessageBoxButtons.OK, MessageBoxIcon.Information);
            
            // Draws 1 to interactivityLevel. At 7 the value 7 falls to default, so colours come up
            // 2 times in 7. At 0 it still returns 1; a negative level makes Next throw.
            int actionType = dynamicRandom.Next(1, interactivityLevel + 1);
            switch (actionType)
            {
                case 1: UpdateControlColors(); break;
                case 2: ModifyControlText(); break;
                case 3: ResizeControls(); break;
                case 4: RepositionControls(); break;
                case 5: ModifyControlStates(); break;
                case 6: StartControlAnimation(); break;
                default: UpdateControlColors(); break;
            }
        }

        private void button7_Click(object sender, EventArgs e)
        {
            MessageBox.Show("button7 executed! Interactivity Level: " + interactivityLevel.ToString(), "SolsaRen", MessageBoxButtons.OK, MessageBoxIcon.Information);
            
            // Same draw as button5: colours 2 times in 7 at level 7.
            int actionType = dynamicRandom.Next(1, interactivityLevel + 1);
            switch (actionType)
            {
                case 1: UpdateControlColors(); break;
                case 2: ModifyControlText(); break;
                case 3: ResizeControls(); break;
                case 4: RepositionControls(); break;
                case 5: ModifyControlStates(); break;
                case 6: StartControlAnimation(); break;
                default: UpdateControlColors(); break;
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
            if (dynamicRandom.Next(100) < interactivityLevel)
            {
                ((TextBox)sender).Text = GetRandomConfigurationText();
            }
        }

        private void listbox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            dynamicRandom.Next(100);
        }

        private void listbox8_SelectedIndexChanged(object sender, EventArgs e)
        {
            dynamicRandom.Next(100);
        }

        private void combobox9_SelectedIndexChanged(object sender, EventArgs e)
        {
            dynamicRandom.Next(100);
        }

        private void listbox11_SelectedIndexChanged(object sender, EventArgs e)
        {
            dynamicRandom.Next(100);
        }

        private void radiobutton10_CheckedChanged(object sender, EventArgs e)
        {
            // The window tests count on this 28% chance (level 7 times 4); lowering either number
            // raises their odds of a false failure.
            if (dynamicRandom.Next(100) < interactivityLevel * 4)
            {
                RepositionControls();
            }
        }

        private void UpdateControlColors()
        {
            Color[] colors = {
                Color.FromArgb(70, 130, 180), 
                Color.FromArgb(60, 179, 113), 
                Color.FromArgb(205, 92, 92), 
                Color.FromArgb(218, 165, 32),
                Color.FromArgb(147, 112, 219), 
                Color.FromArgb(255, 140, 0), 
                Color.FromArgb(106, 90, 205), 
                Color.FromArgb(220, 20, 60)
            };

            foreach (Control ctrl in Controls)
            {
                // One colour is drawn per control, even for controls left uncoloured, so
                // neighbours usually differ.
                Color selectedColor = colors[dynamicRandom.Next(colors.Length)];
                
                if (ctrl is Button || ctrl is Label)
                {
                    ctrl.BackColor = selectedColor;
                    // Black or white text is picked against the new background; see
                    // GetContrastingColor.
                    ctrl.ForeColor = GetContrastingColor(selectedColor);
                }
                else if (ctrl is TextBox)
                {
                    ctrl.BackColor = Color.FromArgb(240, 248, 255);
                    ctrl.ForeColor = selectedColor;
                }
            }
        }

        private void ModifyControlText()
        {
            foreach (Control ctrl in Controls)
            {
                if (ctrl is TextBox)
                {
                    // Next's upper bound is exclusive, so the suffix runs 1000 to 9998 and always
                    // has four digits.
                    ctrl.Text = GetRandomConfigurationText() + " " + 
                        dynamicRandom.Next(1000, 9999).ToString();
                }
                else if (ctrl is Button)
                {
                    ctrl.Text = GetRandomConfigurationText();
                }
                else if (ctrl is Label)
                {
                    ctrl.Text = GetRandomConfigurationText();
                }
            }
        }

        private string GetRandomConfigurationText()
        {
            string[] texts = {
                "Execute Process", "Configure Settings", "Initialize System", 
                "Validate Token", "Process Data", "Deploy Module",
                "Authenticate User", "Monitor Service", "Optimize Performance",
                "Analyze Metrics", "Generate Report", "Transform Data",
                "Serialize Config", "Parse Input", "Format Output",
                "Compile Source", "Debug Session", "Test Module",
                "Build Package", "Export Results", "Import Config",
                "Backup Data", "Restore State", "Cache Results", "Refresh Token"
            };
            return texts[dynamicRandom.Next(texts.Length)];
        }

        private void ResizeControls()
        {
            foreach (Control ctrl in Controls)
            {
                // Floors of 80 by 20 let tiny controls grow. With the 627-wide client, the 85-wide
                // grid gets a width in 42..208. Math.Max(baseWidth + 1, ...) keeps the upper bound
                // above the lower one when the client is narrow, so Next never throws.
                int baseWidth = Math.Max(80, ctrl.Width);
                int baseHeight = Math.Max(20, ctrl.Height);
                int newWidth = dynamicRandom.Next(baseWidth / 2, Math.Max(baseWidth + 1, this.ClientSize.Width / 3));
                // Height grows up to, but not including, double: a 23-high list box gets 23..45.
                int newHeight = dynamicRandom.Next(baseHeight, Math.Max(baseHeight + 1, baseHeight * 2));
                ctrl.Size = new System.Drawing.Size(newWidth, newHeight);
            }
        }

        private void RepositionControls()
        {
            foreach (Control ctrl in Controls)
            {
                // A control wider or taller than the client gets 0 here, and Math.Max(1, ...)
                // keeps Next(0, 1) valid, pinning it at 0. The bound is exclusive, so a 161-wide
                // button lands at X 0..465.
                int maxX = Math.Max(0, this.ClientSize.Width - ctrl.Width);
                int maxY = Math.Max(0, this.ClientSize.Height - ctrl.Height);
                int newX = dynamicRandom.Next(0, Math.Max(1, maxX));
                int newY = dynamicRandom.Next(0, Math.Max(1, maxY));
                ctrl.Location = new System.Drawing.Point(newX, newY);
            }
        }

        private void ModifyControlStates()
        {
            foreach (Control ctrl in Controls)
            {
                // Each control stays enabled with chance 100 - 3 * level: 79% at 7. From level 34
                // up, none stays enabled.
                ctrl.Enabled = dynamicRandom.Next(100) < 100 - interactivityLevel * 3;
            }
        }

        private void StartControlAnimation()
        {
            // Runs interactivityLevel steps 150 ms apart on a pool thread (about 1.05 s at 7),
            // handing each step to the UI thread, which owns the controls.
            System.Threading.ThreadPool.QueueUserWorkItem(delegate
            {
                int animationSteps = 0;
                while (animationSteps < interactivityLevel)
                {
                    System.Threading.Thread.Sleep(150);
                    animationSteps++;
                    if (this.InvokeRequired)
                    {
                        try
                        {
                            // Invoke blocks until the step has run on the UI thread. The filter
                            // catches only failures after the window handle is gone; any other
                            // InvalidOperationException still escapes the pool thread.
                            this.Invoke((Action)AnimateControlsStep);
                        }
                        catch (InvalidOperationException) when (!this.IsHandleCreated)
                        {
                            // The form was closed; its window is gone, so the animation ends.
                            return;
                        }
                    }
                    else
                    {
                        AnimateControlsStep();
                    }
                }
            });
        }

        private void AnimateControlsStep()
        {
            foreach (Control ctrl in Controls)
            {
                // Each control moves with a 25% chance per step, by -15..15 pixels on each axis,
                // clamped inside the client area (at 0 if it doesn't fit).
                if (dynamicRandom.Next(100) < 25)
                {
                    int maxX = Math.Max(0, this.ClientSize.Width - ctrl.Width);
                    int maxY = Math.Max(0, this.ClientSize.Height - ctrl.Height);
                    int newX = Math.Min(maxX, Math.Max(0, ctrl.Location.X + dynamicRandom.Next(-15, 16)));
                    int newY = Math.Min(maxY, Math.Max(0, ctrl.Location.Y + dynamicRandom.Next(-15, 16)));
                    ctrl.Location = new System.Drawing.Point(newX, newY);
                }
            }
        }

        private Color GetRandomColor()
        {
            // Channels run 100..199, so the colour is never very dark or very light.
            int r = dynamicRandom.Next(100, 200);
            int g = dynamicRandom.Next(100, 200);
            int b = dynamicRandom.Next(100, 200);
            return Color.FromArgb(r, g, b);
        }

        private Color GetContrastingColor(Color baseColor)
        {
            // Weighted brightness 0.299/0.587/0.114. Example: (70, 130, 180) gives 117.8,
            // truncated to 117, so white text; (218, 165, 32) gives 165.7, so black.
            double luminance = (0.299 * baseColor.R + 0.587 * baseColor.G + 0.114 * baseColor.B);
            return (int)luminance > 128 ? Color.Black : Color.White;
        }

        private void ResetAllControls()
        {
            foreach (Control ctrl in Controls)
            {
                ctrl.BackColor = SystemColors.Control;
                ctrl.ForeColor = SystemColors.ControlText;
                ctrl.Enabled = true;
                ctrl.Visible = true;
                
                if (ctrl is TextBox)
                {
                    ctrl.Text = "Configuration";
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            
            // With chance level times 10 (70% at 7), one colour or text change follows 1 to 3
            // seconds after load.
            if (dynamicRandom.Next(100) < (interactivityLevel * 10))
            {
                System.Windows.Forms.Timer initTimer = new System.Windows.Forms.Timer();
                initTimer.Interval = dynamicRandom.Next(1000, 3000);
                initTimer.Tick += delegate(object sender, EventArgs args)
                {
                    // Stopping first makes the timer fire only once.
                    initTimer.Stop();
                    // Draws 1..3. The value 3 does nothing, so each outcome has a chance of one in
                    // three.
                    int behaviorType = dynamicRandom.Next(1, 4);
                    if (behaviorType == 1) UpdateControlColors();
                    else if (behaviorType == 2) ModifyControlText();
                };
                initTimer.Start();
            }
        }

        private void ExecuteDynamicBehavior()
        {
            // Draws 1..5. The value 3 has no case and falls to default, so colours come up 2 times
            // in 5; the timer never disables or animates controls.
            int behaviorType = dynamicRandom.Next(1, 6);
            switch (behaviorType)
            {
                case 1: UpdateControlColors(); break;
                case 2: ModifyControlText(); break;
                case 4: RepositionControls(); break;
                case 5: ResizeControls(); break;
                default: UpdateControlColors(); break;
            }
        }
    }
}
