/*
 * A WinForms window whose ten controls are recolored, relabeled, resized, moved, disabled or
 * jittered at random, by a timer, by the button and by the check box. Every choice draws from one
 * shared Random, and interactivityLevel scales the odds of each path. The constructor builds and
 * adds the controls before it starts the timer, so each handler walks a filled Controls
 * collection. The animation path runs its loop on a thread-pool worker and marshals each step back
 * to the form with Invoke.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SolsaRen
{
    public class ReliableForm17 : Form
    {
        // Control declarations
        private DateTimePicker datetimepicker1;
        private NumericUpDown numericupdown2;
        private TreeView treeview3;
        private ComboBox combobox4;
        private CheckBox checkbox5;
        private ComboBox combobox6;
        private Button button7;
        private DateTimePicker datetimepicker8;
        private NumericUpDown numericupdown9;
        private ListBox listbox10;
        private Timer dynamicTimer;
        /// <summary>
        /// Every handler draws from this one instance, so any call, even a discarded one, shifts
        /// every later choice.
        /// </summary>
        private Random dynamicRandom = new Random();
        /// <summary>
        /// With 7: the timer fires a change at 14%, the check box at 28%, OnLoad at 70%; a control
        /// stays enabled at 79%; the animation runs 7 steps; the button picks from 1 to 7.
        /// </summary>
        private int interactivityLevel = 7;

        public ReliableForm17()
        {
            InitializeComponent();
            InitializeReliableForm17Behavior();
        }

        private void InitializeComponent()
        {
            this.datetimepicker1 = new DateTimePicker();
            this.numericupdown2 = new NumericUpDown();
            this.treeview3 = new TreeView();
            this.combobox4 = new ComboBox();
            this.checkbox5 = new CheckBox();
            this.combobox6 = new ComboBox();
            this.button7 = new Button();
            this.datetimepicker8 = new DateTimePicker();
            this.numericupdown9 = new NumericUpDown();
            this.listbox10 = new ListBox();
            this.SuspendLayout();

            //
            // datetimepicker1
            //
            this.datetimepicker1.Location = new System.Drawing.Point(179, 20);
            this.datetimepicker1.Name = "datetimepicker1";
            this.datetimepicker1.Size = new System.Drawing.Size(86, 30);

            //
            // numericupdown2
            //
            this.numericupdown2.Location = new System.Drawing.Point(73, 50);
            this.numericupdown2.Name = "numericupdown2";
            this.numericupdown2.Size = new System.Drawing.Size(86, 21);

            //
            // treeview3
            //
            this.treeview3.Location = new System.Drawing.Point(104, 82);
            this.treeview3.Name = "treeview3";
            this.treeview3.Size = new System.Drawing.Size(133, 27);

            //
            // combobox4
            //
            this.combobox4.FormattingEnabled = true;
            this.combobox4.Items.AddRange(new object[] {
                "Option1",
                "Option2",
                "Option3"
            });
            this.combobox4.Location = new System.Drawing.Point(80, 146);
            this.combobox4.Name = "combobox4";
            this.combobox4.Size = new System.Drawing.Size(107, 21);
            this.combobox4.SelectedIndexChanged += new EventHandler(this.combobox4_SelectedIndexChanged);

            //
            // checkbox5
            //
            this.checkbox5.Location = new System.Drawing.Point(170, 168);
            this.checkbox5.Name = "checkbox5";
            this.checkbox5.Size = new System.Drawing.Size(100, 32);
            this.checkbox5.CheckedChanged += new EventHandler(this.checkbox5_CheckedChanged);

            //
            // combobox6
            //
            this.combobox6.FormattingEnabled = true;
            this.combobox6.Items.AddRange(new object[] {
                "Option1",
                "Option2",
                "Option3"
            });
            this.combobox6.Location = new System.Drawing.Point(99, 265);
            this.combobox6.Name = "combobox6";
            this.combobox6.Size = new System.Drawing.Size(111, 37);
            this.combobox6.SelectedIndexChanged += new EventHandler(this.combobox6_SelectedIndexChanged);

            //
            // button7
            //
            this.button7.Location = new System.Drawing.Point(140, 230);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(83, 28);
            this.button7.Text = "Debug";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new EventHandler(this.button7_Click);

            //
            // datetimepicker8
            //
            this.datetimepicker8.Location = new System.Drawing.Point(20, 328);
            this.datetimepicker8.Name = "datetimepicker8";
            this.datetimepicker8.Size = new System.Drawing.Size(80, 30);

            //
            // numericupdown9
            //
            this.numericupdown9.Location = new System.Drawing.Point(137, 396);
            this.numericupdown9.Name = "numericupdown9";
            this.numericupdown9.Size = new System.Drawing.Size(168, 23);

            //
            // listbox10
            //
            this.listbox10.FormattingEnabled = true;
            this.listbox10.Items.AddRange(new object[] {
                "Item1",
                "Item2",
                "Item3"
            });
            this.listbox10.Location = new System.Drawing.Point(136, 380);
            this.listbox10.Name = "listbox10";
            this.listbox10.Size = new System.Drawing.Size(167, 38);
            this.listbox10.SelectedIndexChanged += new EventHandler(this.listbox10_SelectedIndexChanged);

            //
            // ReliableForm17
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(532, 411);
            this.Controls.Add(this.datetimepicker1);
            this.Controls.Add(this.numericupdown2);
            this.Controls.Add(this.treeview3);
            this.Controls.Add(this.combobox4);
            this.Controls.Add(this.checkbox5);
            this.Controls.Add(this.combobox6);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.datetimepicker8);
            this.Controls.Add(this.numericupdown9);
            this.Controls.Add(this.listbox10);
            this.Name = "ReliableForm17";
            this.Text = "ReliableForm17 - Prototype Interface";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void InitializeReliableForm17Behavior()
        {
            this.dynamicTimer = new Timer();
            // Five seconds between chances; each tick still only acts at the odds checked below.
            this.dynamicTimer.Interval = 5000; 
            this.dynamicTimer.Tick += new EventHandler(ReliableForm17DynamicTimer_Tick);
            this.dynamicTimer.Enabled = true;
            // The timer is disposed with the form, so it stops ticking once the form is gone.
            this.Disposed += (sender, args) => this.dynamicTimer.Dispose();
        }

        private void ReliableForm17DynamicTimer_Tick(object sender, EventArgs e)
        {
            // Next(100) yields 0 to 99, so 14 of the 100 outcomes run a behavior.
            if (dynamicRandom.Next(100) < (interactivityLevel * 2))
            {
                ExecuteDynamicBehavior();
            }
        }

        private void button7_Click(object sender, EventArgs e)
        {
            MessageBox.Show("button7 executed! Interactivity Level: " + interactivityLevel.ToString(), "SolsaRen", MessageBoxButtons.OK, MessageBoxIcon.Information);
            
            // Next(1, 8) yields 1 to 7; 7 goes to default, so colors get 2 of the 7 outcomes.
            int modificationType = dynamicRandom.Next(1, interactivityLevel + 1);
            switch (modificationType)
            {
                case 1:
                    UpdateControlColors();
                    break;
                case 2:
                    ModifyControlText();
                    break;
                case 3:
                    ResizeControls();
                    break;
                case 4:
                    RepositionControls();
                    break;
                case 5:
                    ModifyControlStates();
                    break;
                case 6:
                    StartControlAnimation();
                    break;
                default:
                    UpdateControlColors();
                    break;
            }
        }

        private void combobox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The result is discarded; the call only advances the shared sequence.
            dynamicRandom.Next(100);
        }

        private void combobox6_SelectedIndexChanged(object sender, EventArgs e)
        {
            dynamicRandom.Next(100);
        }

        private void listbox10_SelectedIndexChanged(object sender, EventArgs e)
        {
            dynamicRandom.Next(100);
        }

        private void checkbox5_CheckedChanged(object sender, EventArgs e)
        {
            // Values 0 to 27 pass, a 28% chance on each check or uncheck.
            if (dynamicRandom.Next(100) < (interactivityLevel * 4))
            {
                RepositionControls();
            }
        }

        private void UpdateControlColors()
        {
            Color[] professionalColors = {
                Color.FromArgb(70, 130, 180),   
                Color.FromArgb(60, 179, 113),   
                Color.FromArgb(205, 92, 92),    
                Color.FromArgb(218, 165, 32),   
                Color.FromArgb(147, 112, 219),  
                Color.FromArgb(255, 140, 0),    
                Color.FromArgb(106, 90, 205),   
                Color.FromArgb(220, 20, 60)     
            };

            foreach (Control control in this.Controls)
            {
                // No Label or TextBox is on this form, so all ten controls are recolored.
                if (!(control is Label) && !(control is TextBox))
                {
                    Color newColor = professionalColors[dynamicRandom.Next(professionalColors.Length)];
                    // The button gets the palette color as background with black or white text;
                    // every other control gets a pale fixed background with palette-colored text.
                    if (control is Button)
                    {
                        control.BackColor = newColor;
                        control.ForeColor = GetContrastingColor(newColor);
                    }
                    else
                    {
                        control.BackColor = Color.FromArgb(240, 248, 255);
                        control.ForeColor = newColor;
                    }
                }
            }
        }

        private void ModifyControlText()
        {
            // Only button7 matches these types here, so only its caption changes.
            foreach (Control control in this.Controls)
            {
                if (control is TextBox)
                {
                    control.Text = GetRandomConfigurationText() + " " + dynamicRandom.Next(1000, 9999).ToString();
                }
                else if (control is Button || control is Label)
                {
                    control.Text = GetRandomConfigurationText();
                }
            }
        }

        private string GetRandomConfigurationText()
        {
            string[] configTexts = {
                "Execute Process", "Configure Settings", "Initialize System", "Validate Token",
                "Process Data", "Deploy Module", "Authenticate User", "Monitor Service",
                "Optimize Performance", "Analyze Metrics", "Generate Report", "Transform Data",
                "Serialize Config", "Parse Input", "Format Output", "Compile Source",
                "Debug Session", "Test Module", "Build Package", "Export Results",
                "Import Config", "Backup Data", "Restore State", "Cache Results", "Refresh Token"
            };
            // One of the 25 texts, each equally likely.
            return configTexts[dynamicRandom.Next(configTexts.Length)];
        }

        private void ResizeControls()
        {
            foreach (Control control in this.Controls)
            {
                // Floors of 80 by 20 keep small controls from shrinking to nothing. For treeview3
                // (133 by 27) in a 532-wide client, width falls in 66 to 176 and height in 27 to
                // 53.
                int baseWidth = Math.Max(80, control.Width);
                int baseHeight = Math.Max(20, control.Height);
                
                // Next's upper bound is exclusive, and the Max keeps it above the lower bound; a
                // control wider than a third of the client still gets a range up to its own width.
                int newWidth = dynamicRandom.Next(baseWidth / 2, Math.Max(baseWidth + 1, this.ClientSize.Width / 3));
                int newHeight = dynamicRandom.Next(baseHeight, Math.Max(baseHeight + 1, baseHeight * 2));
                
                control.Size = new System.Drawing.Size(newWidth, newHeight);
            }
        }

        private void RepositionControls()
        {
            foreach (Control control in this.Controls)
            {
                // Clamped at 0 so a control larger than the client yields a zero range rather than
                // a negative one.
                int maxX = Math.Max(0, this.ClientSize.Width - control.Width);
                int maxY = Math.Max(0, this.ClientSize.Height - control.Height);
                
                // Max(1, …) keeps Next's range non-empty, so an oversized control lands at 0.
                // button7 (83 wide, 532 client) gets x from 0 to 448.
                int newX = dynamicRandom.Next(0, Math.Max(1, maxX));
                int newY = dynamicRandom.Next(0, Math.Max(1, maxY));
                control.Location = new System.Drawing.Point(newX, newY);
            }
        }

        private void ModifyControlStates()
        {
            foreach (Control control in this.Controls)
            {
                if (!(control is Label))
                {
                    // 100 - 21 = 79, so each control is enabled with 79% odds and disabled
                    // otherwise.
                    control.Enabled = (dynamicRandom.Next(100) < (100 - interactivityLevel * 3));
                }
            }
        }

        private void StartControlAnimation()
        {
            // The loop sleeps between steps, so it runs on a pool thread and leaves the UI thread
            // free.
            System.Threading.ThreadPool.QueueUserWorkItem(delegate
            {
                for (int i = 0; i < interactivityLevel; i++)
                {
                    if (this.InvokeRequired)
                    {
                        try
                        {
                            // Invoke waits until the step has finished on the UI thread, so 7
                            // steps at 150 ms each take about a second.
                            this.Invoke(new Action(AnimateControlsStep));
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
                    System.Threading.Thread.Sleep(150);
                }
            });
        }

        private void AnimateControlsStep()
        {
            foreach (Control control in this.Controls)
            {
                // About a quarter of the controls move on each step.
                if (dynamicRandom.Next(100) < 25)
                {
                    // Next(-15, 16) gives a shift of -15 to 15 pixels on each axis.
                    int deltaX = dynamicRandom.Next(-15, 16);
                    int deltaY = dynamicRandom.Next(-15, 16);
                    
                    // Min keeps the right edge inside the client; the outer Max then pins any
                    // control wider than the client to 0.
                    int newX = Math.Max(0, Math.Min(this.ClientSize.Width - control.Width, control.Location.X + deltaX));
                    int newY = Math.Max(0, Math.Min(this.ClientSize.Height - control.Height, control.Location.Y + deltaY));
                    
                    control.Location = new System.Drawing.Point(newX, newY);
                }
            }
        }

        private Color GetRandomColor()
        {
            // Each channel is 100 to 199, giving mid-tone colors.
            int r = dynamicRandom.Next(100, 200);
            int g = dynamicRandom.Next(100, 200);
            int b = dynamicRandom.Next(100, 200);
            return Color.FromArgb(r, g, b);
        }

        private Color GetContrastingColor(Color baseColor)
        {
            // Weighted brightness with the 0.299/0.587/0.114 luma weights. Steel blue (70,130,180)
            // gives 117, so white text; goldenrod (218,165,32) gives 165, so black text.
            return (int)(baseColor.R * 0.299 + baseColor.G * 0.587 + baseColor.B * 0.114) > 128 ? Color.Black : Color.White;
        }

        /// <summary>
        /// Restores visibility, enabled state and system colors on every control, but text only on
        /// TextBox controls; sizes and positions stay as they are.
        /// </summary>
        private void ResetAllControls()
        {
            foreach (Control control in this.Controls)
            {
                control.Visible = true;
                control.Enabled = true;
                control.BackColor = SystemColors.Control;
                control.ForeColor = SystemColors.ControlText;
                if (control is TextBox)
                {
                    control.Text = "Configuration";
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // A 70% chance to schedule one delayed change after the form first loads.
            if (dynamicRandom.Next(100) < (interactivityLevel * 10))
            {
                Timer initTimer = new Timer();
                // The delay is 1000 to 2999 ms.
                initTimer.Interval = dynamicRandom.Next(1000, 3000);
                initTimer.Tick += delegate(object sender, EventArgs args)
                {
                    // Stopped and disposed on its first tick, so it acts once.
                    initTimer.Stop();
                    initTimer.Dispose();
                    
                    // Next(1, 4) yields 1 to 3; 3 matches no branch, so each outcome, including no
                    // change, has a one-in-three chance.
                    int behaviorMode = dynamicRandom.Next(1, 4);
                    if (behaviorMode == 1)
                    {
                        UpdateControlColors();
                    }
                    else if (behaviorMode == 2)
                    {
                        ModifyControlText();
                    }
                };
                initTimer.Start();
            }
        }

        private void ExecuteDynamicBehavior()
        {
            // Values 1 to 5: colors take two cases (40%), text, reposition and resize 20% each;
            // with the 14% tick odds, a tick recolors about 5.6% of the time.
            int action = dynamicRandom.Next(1, 6);
            switch (action)
            {
                case 1:
                    UpdateControlColors();
                    break;
                case 2:
                    ModifyControlText();
                    break;
                case 3:
                    UpdateControlColors();
                    break;
                case 4:
                    RepositionControls();
                    break;
                case 5:
                    ResizeControls();
                    break;
            }
        }
    }
}
