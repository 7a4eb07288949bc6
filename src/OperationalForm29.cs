/*
 * Shows a Windows Forms window of eleven controls whose colors, text, size and position change at
 * random. A 5-second timer, control events and a one-off timer started at load all draw from one
 * shared Random. Each draw is compared against a threshold scaled by interactivityLevel, and a
 * draw below it triggers a change. Every change loops over this.Controls, so it touches only the
 * form's direct children. The constructor builds the controls before starting the timer, so the
 * first tick always finds them in place.
 */
namespace SolsaRen
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using System.Reflection;
    public class OperationalForm29 : Form
    {
        private System.Windows.Forms.TextBox textbox1 = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.ListBox listbox2 = new System.Windows.Forms.ListBox();
        private System.Windows.Forms.CheckBox checkbox3 = new System.Windows.Forms.CheckBox();
        private System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
        private System.Windows.Forms.DataGridView datagridview5 = new System.Windows.Forms.DataGridView();
        private System.Windows.Forms.DateTimePicker datetimepicker6 = new System.Windows.Forms.DateTimePicker();
        private System.Windows.Forms.CheckBox checkbox7 = new System.Windows.Forms.CheckBox();
        private System.Windows.Forms.ComboBox combobox8 = new System.Windows.Forms.ComboBox();
        private System.Windows.Forms.ComboBox combobox9 = new System.Windows.Forms.ComboBox();
        private System.Windows.Forms.DataGridView datagridview10 = new System.Windows.Forms.DataGridView();
        private System.Windows.Forms.TreeView treeview11 = new System.Windows.Forms.TreeView();
        /// <summary>
        /// Created, started and tied to disposal in InitializeOperationalForm29Behavior; with only
        /// System.Windows.Forms imported, Timer ticks on the UI thread.
        /// </summary>
        private Timer dynamicTimer;
        /// <summary>
        /// One generator serves every handler, so each draw anywhere shifts the outcomes of all
        /// later draws.
        /// </summary>
        private Random dynamicRandom = new Random();
        /// <summary>
        /// Scales every odds check, given level 7: timer tick and TextChanged 14%, Enter 7%,
        /// checkboxes 28%, load 70%, and a Label staying enabled 79%.
        /// </summary>
        private int interactivityLevel = 7;
        
        public OperationalForm29()
        {
            InitializeComponent();
            InitializeOperationalForm29Behavior();
        }
        
        /// <summary>
        /// Layout is suspended while sizes and handlers are set, then the controls are added; the
        /// add order is the order every later loop over Controls visits them.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // textbox1
            // 
            this.textbox1.Location = new System.Drawing.Point(83, 20);
            this.textbox1.Name = "textbox1";
            this.textbox1.Size = new System.Drawing.Size(82, 38);
            this.textbox1.TextChanged += new System.EventHandler(this.textbox1_TextChanged);
            this.textbox1.Enter += new System.EventHandler(this.textbox1_Enter);
            // 
            // listbox2
            // 
            this.listbox2.FormattingEnabled = true;
            this.listbox2.Items.AddRange(new object[] {
            "Item1",
            "Item2",
            "Item3"});
            this.listbox2.Location = new System.Drawing.Point(171, 66);
            this.listbox2.Name = "listbox2";
            this.listbox2.Size = new System.Drawing.Size(176, 26);
            this.listbox2.SelectedIndexChanged += new System.EventHandler(this.listbox2_SelectedIndexChanged);
            // 
            // checkbox3
            // 
            this.checkbox3.Location = new System.Drawing.Point(177, 82);
            this.checkbox3.Name = "checkbox3";
            this.checkbox3.Size = new System.Drawing.Size(125, 24);
            this.checkbox3.CheckedChanged += new System.EventHandler(this.checkbox3_CheckedChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(59, 128);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(163, 25);
            this.label4.Text = "Authorize";
            // 
            // datagridview5
            // 
            this.datagridview5.Location = new System.Drawing.Point(165, 148);
            this.datagridview5.Name = "datagridview5";
            this.datagridview5.Size = new System.Drawing.Size(147, 23);
            // 
            // datetimepicker6
            // 
            this.datetimepicker6.Location = new System.Drawing.Point(156, 295);
            this.datetimepicker6.Name = "datetimepicker6";
            this.datetimepicker6.Size = new System.Drawing.Size(146, 33);
            // 
            // checkbox7
            // 
            this.checkbox7.Location = new System.Drawing.Point(184, 350);
            this.checkbox7.Name = "checkbox7";
            this.checkbox7.Size = new System.Drawing.Size(97, 23);
            this.checkbox7.CheckedChanged += new System.EventHandler(this.checkbox7_CheckedChanged);
            // 
            // combobox8
            // 
            this.combobox8.FormattingEnabled = true;
            this.combobox8.Items.AddRange(new object[] {
            "Option1",
            "Option2",
            "Option3"});
            this.combobox8.Location = new System.Drawing.Point(113, 251);
            this.combobox8.Name = "combobox8";
            this.combobox8.Size = new System.Drawing.Size(150, 31);
            this.combobox8.SelectedIndexChanged += new System.EventHandler(this.combobox8_SelectedIndexChanged);
            // 
            // combobox9
            // 
            this.combobox9.FormattingEnabled = true;
            this.combobox9.Items.AddRange(new object[] {
            "Option1",
            "Option2",
            "Option3"});
            this.combobox9.Location = new System.Drawing.Point(79, 292);
            this.combobox9.Name = "combobox9";
            this.combobox9.Size = new System.Drawing.Size(177, 33);
            this.combobox9.SelectedIndexChanged += new System.EventHandler(this.combobox9_SelectedIndexChanged);
            // 
            // datagridview10
            // 
            this.datagridview10.Location = new System.Drawing.Point(104, 416);
            this.datagridview10.Name = "datagridview10";
            this.datagridview10.Size = new System.Drawing.Size(89, 37);
            // 
            // treeview11
            // 
            this.treeview11.Location = new System.Drawing.Point(63, 320);
            this.treeview11.Name = "treeview11";
            this.treeview11.Size = new System.Drawing.Size(118, 21);
            // 
            // OperationalForm29
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(628, 343);
            this.Controls.Add(this.textbox1);
            this.Controls.Add(this.listbox2);
            this.Controls.Add(this.checkbox3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.datagridview5);
            this.Controls.Add(this.datetimepicker6);
            this.Controls.Add(this.checkbox7);
            this.Controls.Add(this.combobox8);
            this.Controls.Add(this.combobox9);
            this.Controls.Add(this.datagridview10);
            this.Controls.Add(this.treeview11);
            this.Name = "OperationalForm29";
            this.Text = "OperationalForm29 - Prototype Interface";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        private void InitializeOperationalForm29Behavior()
        {
            dynamicTimer = new Timer();
            dynamicTimer.Interval = 5000;
            dynamicTimer.Tick += new EventHandler(OperationalForm29DynamicTimer_Tick);
            dynamicTimer.Enabled = true;
            // Disposing the form also disposes the timer, so no tick runs against a disposed form.
            Disposed += (sender, args) => dynamicTimer.Dispose();
        }
        
        private void OperationalForm29DynamicTimer_Tick(object sender, EventArgs e)
        {
            // Next(100) yields 0 to 99, so with level 7 the check passes for 0 to 13, 14 of 100
            // values.
            if (dynamicRandom.Next(100) < interactivityLevel * 2)
            {
                ExecuteDynamicBehavior();
            }
        }
        
        private void textbox1_TextChanged(object sender, EventArgs e)
        {
            if (dynamicRandom.Next(100) < interactivityLevel * 2)
            {
                ((System.Windows.Forms.TextBox)sender).BackColor = GetRandomColor();
            }
        }

        
        /// <summary>
        /// Replaces whatever the user typed; setting Text raises TextChanged when the text differs,
        /// which makes its own 14% recolor draw.
        /// </summary>
        private void textbox1_Enter(object sender, EventArgs e)
        {
            if (dynamicRandom.Next(100) < interactivityLevel)
            {
                ((System.Windows.Forms.TextBox)sender).Text = GetRandomConfigurationText();
            }
        }

        
        private void listbox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Simple event handler without dynamic behavior
            dynamicRandom.Next(100);
        }

        
        private void combobox8_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Simple event handler without dynamic behavior
            dynamicRandom.Next(100);
        }

        
        private void combobox9_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Simple event handler without dynamic behavior
            dynamicRandom.Next(100);
        }

        
        private void checkbox3_CheckedChanged(object sender, EventArgs e)
        {
            if (dynamicRandom.Next(100) < interactivityLevel * 4)
            {
                RepositionControls();
            }
        }
        
        private void checkbox7_CheckedChanged(object sender, EventArgs e)
        {
            if (dynamicRandom.Next(100) < interactivityLevel * 4)
            {
                RepositionControls();
            }
        }
        private void UpdateControlColors()
        {
            var colors = new[] 
            {
                Color.FromArgb(70, 130, 180), Color.FromArgb(60, 179, 113), Color.FromArgb(205, 92, 92), 
                Color.FromArgb(218, 165, 32), Color.FromArgb(147, 112, 219), Color.FromArgb(255, 140, 0),
                Color.FromArgb(106, 90, 205), Color.FromArgb(220, 20, 60)
            };
            
            foreach (Control control in this.Controls)
            {
                // A color is drawn for every control, even those neither branch changes, so the
                // draw count always matches the control count.
                var color = colors[dynamicRandom.Next(colors.Length)];
                if (control is Button || control is Label)
                {
                    // Labels get a palette background and black or white text chosen from its
                    // luminance.
                    control.BackColor = color;
                    control.ForeColor = GetContrastingColor(color);
                }
                else if (control is TextBox)
                {
                    // TextBoxes keep a fixed pale background and take the palette color as text.
                    control.BackColor = Color.FromArgb(240, 248, 255);
                    control.ForeColor = color;
                }
            }
        }
        
        private void ModifyControlText()
        {
            foreach (Control control in this.Controls)
            {
                if (control is Label)
                {
                    control.Text = GetRandomConfigurationText();
                }
                else if (control is Button)
                {
                    control.Text = GetRandomConfigurationText();
                }
                else if (control is TextBox)
                {
                    // Next(1000, 9999) excludes the upper bound, so the suffix runs from 1000 to
                    // 9998.
                    control.Text = GetRandomConfigurationText() + " " + dynamicRandom.Next(1000, 9999).ToString();
                }
            }
        }
        
        private string GetRandomConfigurationText()
        {
            var texts = new[] 
            {
                "Execute Process", "Configure Settings", "Initialize System", "Validate Token",
                "Process Data", "Deploy Module", "Authenticate User", "Monitor Service", "Optimize Performance",
                "Analyze Metrics", "Generate Report", "Transform Data", "Serialize Config", "Parse Input",
                "Format Output", "Compile Source", "Debug Session", "Test Module", "Build Package",
                "Export Results", "Import Config", "Backup Data", "Restore State", "Cache Results", "Refresh Token"
            };
            // Picks one of the 25 phrases with equal odds on each call.
            return texts[dynamicRandom.Next(texts.Length)];
        }
        private void ResizeControls()
        {
            foreach (Control control in this.Controls)
            {
                int baseWidth = Math.Max(80, control.Width);
                int baseHeight = Math.Max(20, control.Height);
                // For textbox1, width 82 and client width 628, newWidth falls in 41 to 208. When a
                // third of the client width is not above the base, the upper bound becomes base+1,
                // so the range stays non-empty.
                int newWidth = dynamicRandom.Next(baseWidth / 2, Math.Max(baseWidth + 1, this.ClientSize.Width / 3));
                // The upper bound is exclusive, so a height of 20 becomes 20 to 39.
                int newHeight = dynamicRandom.Next(baseHeight, Math.Max(baseHeight + 1, baseHeight * 2));
                control.Size = new System.Drawing.Size(newWidth, newHeight);
            }
        }
        
        private void RepositionControls()
        {
            foreach (Control control in this.Controls)
            {
                // Max(1, ...) keeps the range valid; a control wider than the client area lands at
                // X 0. For checkbox3, width 125 of 628, X runs 0 to 502.
                int newX = dynamicRandom.Next(0, Math.Max(1, this.ClientSize.Width - control.Width));
                int newY = dynamicRandom.Next(0, Math.Max(1, this.ClientSize.Height - control.Height));
                control.Location = new System.Drawing.Point(newX, newY);
            }
        }
        
        private void ModifyControlStates()
        {
            foreach (Control control in this.Controls)
            {
                if (control is Label)
                {
                    // Each Label stays enabled when the draw is below 100 - 21 = 79.
                    control.Enabled = (dynamicRandom.Next(100) < (100 - interactivityLevel * 3));
                }
            }
        }

        
        private void StartControlAnimation()
        {
            // The loop and its sleeps run on a pool thread, so the UI stays responsive between
            // steps.
            System.Threading.ThreadPool.QueueUserWorkItem(state =>
            {
                for (int step = 0; step < interactivityLevel; step++)
                {
                    // On the pool thread InvokeRequired is true, so each step runs on the UI
                    // thread. Invoke waits for the step to finish, keeping the controls and the
                    // shared Random on the UI thread only.
                    if (InvokeRequired)
                    {
                        Invoke(new Action(AnimateControlsStep));
                    }
                    else
                    {
                        AnimateControlsStep();
                    }
                    // With level 7 this gives seven steps about 150 ms apart.
                    System.Threading.Thread.Sleep(150);
                }
            });
        }

        
        private void AnimateControlsStep()
        {
            foreach (Control control in this.Controls)
            {
                // Small incremental position changes
                int deltaX = dynamicRandom.Next(-15, 16);
                // Next(-15, 16) gives shifts from -15 to 15 inclusive on each axis.
                int deltaY = dynamicRandom.Next(-15, 16);
                
                // Min keeps the right edge inside the client area, then Max wins when the control
                // is wider than the area. X 500, width 125 and delta +10 give 510, capped at 503.
                int newX = Math.Max(0, Math.Min(this.ClientSize.Width - control.Width, control.Location.X + deltaX));
                int newY = Math.Max(0, Math.Min(this.ClientSize.Height - control.Height, control.Location.Y + deltaY));
                
                control.Location = new System.Drawing.Point(newX, newY);

                dynamicRandom.Next(100);
            }
        }

        
        private Color GetRandomColor()
        {
            // Each channel lies in 100 to 199, so every color is a mid tone.
            int red = dynamicRandom.Next(100, 200);
            int green = dynamicRandom.Next(100, 200);
            int blue = dynamicRandom.Next(100, 200);
            return Color.FromArgb(red, green, blue);
        }
        
        private Color GetContrastingColor(Color baseColor)
        {
            // Weighted sum of the channels, ranging 0 to 255. For (70,130,180): 20.93 + 76.31 +
            // 20.52 = 117.76, truncated to 117, which gives White. For (218,165,32) the sum is
            // 165, which gives Black.
            int luminance = (int)(baseColor.R * 0.299 + baseColor.G * 0.587 + baseColor.B * 0.114);
            return luminance > 128 ? Color.Black : Color.White;
        }

        
        private void ResetAllControls()
        {
            // Undoes colors, enabled and visible state on every direct child; only TextBoxes get
            // their text reset.
            foreach (Control control in this.Controls)
            {
                control.Enabled = true;
                control.Visible = true;
                control.BackColor = System.Drawing.SystemColors.Control;
                control.ForeColor = System.Drawing.SystemColors.ControlText;
                
                // Reset text to default values
                if (control is System.Windows.Forms.TextBox)
                {
                    control.Text = "Configuration";
                }
            }
        }


        protected override void OnLoad(EventArgs e)
        {
            // Base runs first, so Load subscribers run before the delayed change is scheduled.
            base.OnLoad(e);
            // Passes for draws 0 to 69, 70% at level 7.
            if (dynamicRandom.Next(100) < interactivityLevel * 10)
            {
                var initTimer = new Timer();
                // The delay falls between 1000 and 2999 ms.
                initTimer.Interval = dynamicRandom.Next(1000, 3000);
                initTimer.Tick += (sender, args) =>
                {
                    // Stopping and disposing inside the first tick makes this timer fire once
                    // only.
                    initTimer.Stop();
                    initTimer.Dispose();
                    // Draws 1 to 3; both 1 and 3 recolor, so the odds are two thirds recolor and
                    // one third retext.
                    var action = dynamicRandom.Next(1, 4);
                    if (action == 1)
                    {
                        UpdateControlColors();
                    }
                    else if (action == 2)
                    {
                        ModifyControlText();
                    }
                    else
                    {
                        UpdateControlColors();
                    }
                };
                initTimer.Start();
            }
        }

        
        private void ExecuteDynamicBehavior()
        {
            // Next(1, 6) yields 1 to 5, and each case is covered. Recolor has 2 in 5 odds; retext,
            // reposition and resize have 1 in 5 each.
            var behaviorType = dynamicRandom.Next(1, 6);
            
            switch (behaviorType)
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
