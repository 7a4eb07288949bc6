/*
 * Builds a WinForms window of list boxes, progress bars, a text box, a date picker, a numeric box,
 * a label and a button, then randomly changes their colors, text, size, position and enabled
 * state. One shared Random and the interactivityLevel field drive every decision: a five-second
 * timer, the button click, text-box events and a delayed pass on load each roll it and, on
 * success, call one of the behavior methods. Those methods walk this.Controls and act on each
 * control in turn, some only on buttons, labels and text boxes. Animation is the one path that
 * starts a worker thread, and it sends each step back through Invoke.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime;
using System.Diagnostics;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.ComponentModel.Design;
using Microsoft.VisualBasic;
using System.Threading;
using static Microsoft.VisualBasic.Conversion;



namespace SolsaRen
{
    public class SmartForm49 : Form
    {
        private System.Windows.Forms.ListBox listbox1;
		private System.Windows.Forms.ProgressBar progressbar2;
		private System.Windows.Forms.TextBox textbox3;
		private System.Windows.Forms.DateTimePicker datetimepicker4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ProgressBar progressbar6;
		private System.Windows.Forms.ListBox listbox7;
		private System.Windows.Forms.NumericUpDown numericupdown8;
		private System.Windows.Forms.ProgressBar progressbar9;
		private System.Windows.Forms.Button button10;
		private System.Windows.Forms.ListBox listbox11;
		private System.Windows.Forms.Timer dynamicTimer;
		/// <summary>
		/// Single generator shared by all handlers; every draw advances one sequence, so any extra
		/// call changes what later behaviors pick.
		/// </summary>
		private Random dynamicRandom = new Random();
		/// <summary>
		/// Scales every random chance in the form: at 7 the timer fires a behavior 14% of the time,
		/// text edits recolor 14%, entering the text box rewrites it 7%, a non-label control stays
		/// enabled 79%, a load pass is scheduled 70%, animation runs 7 steps and the button picks
		/// from 1 to 7.
		/// </summary>
		private int interactivityLevel = 7;
		
        public SmartForm49()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the controls already sit in Controls when the
            // timer starts.
            InitializeSmartForm49Behavior();
        }

        /// <summary>
        /// Creates each control, places it at fixed coordinates and adds it to Controls in order;
        /// that order is the order the behavior loops later visit. The text box's TextChanged and
        /// Enter handlers are wired after all controls exist.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // listbox1
            // 
            this.listbox1 = new System.Windows.Forms.ListBox();
            this.listbox1.FormattingEnabled = true;
            this.listbox1.Items.AddRange(new object[] {
            "Item1",
            "Item2",
            "Item3"});
            this.listbox1.Location = new System.Drawing.Point(32, 20);
            this.listbox1.Name = "listbox1";
            this.listbox1.SelectedIndexChanged += new System.EventHandler(this.listbox1_SelectedIndexChanged);
            this.listbox1.Size = new System.Drawing.Size(80, 26);
            this.Controls.Add(this.listbox1);
			// 
			// progressbar2
			// 
			this.progressbar2 = new System.Windows.Forms.ProgressBar();
			this.progressbar2.Name = "progressbar2";
			this.progressbar2.Location = new System.Drawing.Point(135, 67);
			this.progressbar2.Size = new System.Drawing.Size(83, 38);
			this.Controls.Add(this.progressbar2);
			// 
			// textbox3
			// 
			this.textbox3 = new System.Windows.Forms.TextBox();
			this.textbox3.Name = "textbox3";
			this.textbox3.Location = new System.Drawing.Point(199, 112);
			this.textbox3.Size = new System.Drawing.Size(99, 30);
			this.Controls.Add(this.textbox3);
			// 
			// datetimepicker4
			// 
			this.datetimepicker4 = new System.Windows.Forms.DateTimePicker();
			this.datetimepicker4.Name = "datetimepicker4";
			this.datetimepicker4.Location = new System.Drawing.Point(113, 179);
			this.datetimepicker4.Size = new System.Drawing.Size(151, 23);
			this.Controls.Add(this.datetimepicker4);
			// 
			// label5
			// 
			this.label5 = new System.Windows.Forms.Label();
			this.label5.Name = "label5";
			this.label5.Text = "Generate";
			this.label5.Location = new System.Drawing.Point(38, 248);
			this.label5.Size = new System.Drawing.Size(91, 36);
			this.Controls.Add(this.label5);
			// 
			// progressbar6
			// 
			this.progressbar6 = new System.Windows.Forms.ProgressBar();
			this.progressbar6.Name = "progressbar6";
			this.progressbar6.Location = new System.Drawing.Point(45, 245);
			this.progressbar6.Size = new System.Drawing.Size(134, 28);
			this.Controls.Add(this.progressbar6);
			// 
			// listbox7
			// 
			this.listbox7 = new System.Windows.Forms.ListBox();
			this.listbox7.FormattingEnabled = true;
			this.listbox7.Items.AddRange(new object[] {
            "Item1",
            "Item2",
            "Item3"});
			this.listbox7.Location = new System.Drawing.Point(17, 302);
			this.listbox7.Name = "listbox7";
			this.listbox7.SelectedIndexChanged += new System.EventHandler(this.listbox7_SelectedIndexChanged);
			this.listbox7.Size = new System.Drawing.Size(97, 38);
			this.Controls.Add(this.listbox7);
			// 
			// numericupdown8
			// 
			this.numericupdown8 = new System.Windows.Forms.NumericUpDown();
			this.numericupdown8.Name = "numericupdown8";
			this.numericupdown8.Location = new System.Drawing.Point(154, 335);
			this.numericupdown8.Size = new System.Drawing.Size(148, 31);
			this.Controls.Add(this.numericupdown8);
			// 
			// progressbar9
			// 
			this.progressbar9 = new System.Windows.Forms.ProgressBar();
			this.progressbar9.Name = "progressbar9";
			this.progressbar9.Location = new System.Drawing.Point(149, 436);
			this.progressbar9.Size = new System.Drawing.Size(102, 31);
			this.Controls.Add(this.progressbar9);
			// 
			// button10
			// 
			this.button10 = new System.Windows.Forms.Button();
			this.button10.UseVisualStyleBackColor = true;
			this.button10.Click += new System.EventHandler(this.button10_Click);
			this.button10.Name = "button10";
			this.button10.Text = "Validate";
			this.button10.Location = new System.Drawing.Point(181, 326);
			this.button10.Size = new System.Drawing.Size(178, 26);
			this.Controls.Add(this.button10);
			// 
			// listbox11
			// 
			this.listbox11 = new System.Windows.Forms.ListBox();
			this.listbox11.FormattingEnabled = true;
			this.listbox11.Items.AddRange(new object[] {
            "Item1",
            "Item2",
            "Item3"});
			this.listbox11.Location = new System.Drawing.Point(69, 530);
			this.listbox11.Name = "listbox11";
			this.listbox11.SelectedIndexChanged += new System.EventHandler(this.listbox11_SelectedIndexChanged);
			this.listbox11.Size = new System.Drawing.Size(131, 24);
			this.Controls.Add(this.listbox11);
			// 
			// textbox3 TextChanged
			// 
			this.textbox3.TextChanged += new System.EventHandler(this.textbox3_TextChanged);
			// 
			// textbox3 Enter
			// 
			this.textbox3.Enter += new System.EventHandler(this.textbox3_Enter);
			// 
            // SmartForm49
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 346);
            this.Name = "SmartForm49";
            this.Text = "SmartForm49 - Prototype Interface";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		
        private void InitializeSmartForm49Behavior()
        {
            // Initialize dynamic behavior system
            dynamicTimer = new System.Windows.Forms.Timer();
            // 5000 ms per tick; with the 14% roll in the handler, a behavior runs about once every
            // 36 seconds on average.
            dynamicTimer.Interval = 5000;
            dynamicTimer.Tick += new System.EventHandler(this.SmartForm49DynamicTimer_Tick);
            dynamicTimer.Enabled = true;
            // Ties the timer's lifetime to the form: disposing the form disposes the timer.
            Disposed += (sender, args) => dynamicTimer.Dispose();
        }

        /// <summary>
        /// Next(100) yields 0 to 99, so the test passes for 14 of 100 values when
        /// interactivityLevel is 7; passing runs one random behavior, failing does nothing.
        /// </summary>
        private void SmartForm49DynamicTimer_Tick(object sender, EventArgs e)
        {
            // Perform dynamic behaviors based on interactivity level
            if (dynamicRandom.Next(100) < interactivityLevel * 2)
            {
                ExecuteDynamicBehavior();
            }
        }
        
        private void button10_Click(object sender, EventArgs e)
        {
            MessageBox.Show("button10 executed! Interactivity Level: " + interactivityLevel.ToString(), "SolsaRen", MessageBoxButtons.OK, MessageBoxIcon.Information);
            
            // Next's upper bound is exclusive, so this yields 1 to interactivityLevel; at 7 the
            // value 7 hits default, giving colors two chances in seven and each other behavior
            // one.
            int behaviorType = dynamicRandom.Next(1, interactivityLevel + 1);
            switch (behaviorType)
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

        private void textbox3_TextChanged(object sender, EventArgs e)
        {
            // Setting the color does not change the text, so this handler does not retrigger
            // itself; ModifyControlText and textbox3_Enter both set Text and so can pass through
            // this roll too.
            if (dynamicRandom.Next(100) < interactivityLevel * 2)
            {
                ((TextBox)sender).BackColor = GetRandomColor();
            }
        }

        private void textbox3_Enter(object sender, EventArgs e)
        {
            // Rolls against the level itself, half the odds of the TextChanged roll: 7% at level
            // 7. A replacement can raise TextChanged, so one entry may also recolor the box.
            if (dynamicRandom.Next(100) < interactivityLevel)
            {
                ((TextBox)sender).Text = GetRandomConfigurationText();
            }
        }

        private void listbox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The drawn value is discarded; the call only advances the shared generator, shifting
            // what later rolls return.
            dynamicRandom.Next(100);
        }
        
        private void listbox7_SelectedIndexChanged(object sender, EventArgs e)
        {
            dynamicRandom.Next(100);
        }
        
        private void listbox11_SelectedIndexChanged(object sender, EventArgs e)
        {
            dynamicRandom.Next(100);
        }
		
        #region Optional Dynamic Behaviors
        
        private void UpdateControlColors()
        {
            // Eight fixed colors; each control draws its own, so neighbors usually differ.
            Color[] colors = {
                Color.FromArgb(70, 130, 180), Color.FromArgb(60, 179, 113),
                Color.FromArgb(205, 92, 92), Color.FromArgb(218, 165, 32),
                Color.FromArgb(147, 112, 219), Color.FromArgb(255, 140, 0),
                Color.FromArgb(106, 90, 205), Color.FromArgb(220, 20, 60)
            };
            
            var allControls = this.Controls.Cast<Control>();
            foreach (Control ctrl in allControls)
            {
                Color color = colors[dynamicRandom.Next(colors.Length)];
                
                // Context-aware color theming
                if (ctrl is Button || ctrl is Label)
                {
                    ctrl.BackColor = color;
                    // GetContrastingColor picks black or white text for the drawn background.
                    ctrl.ForeColor = GetContrastingColor(color);
                }
                else if (ctrl is TextBox)
                {
                    // Text boxes keep a fixed pale background and take the drawn color as text
                    // instead; controls of any other type are left as they are.
                    ctrl.BackColor = Color.FromArgb(240, 248, 255);
                    ctrl.ForeColor = color;
                }
            }
        }

        
        /// <summary>
        /// Replaces text on text boxes, buttons and labels only; text boxes also get a number from
        /// 1000 to 9998, since Next excludes its upper bound. A text box change may raise
        /// TextChanged and so recolor textbox3.
        /// </summary>
        private void ModifyControlText()
        {
            var allControls = this.Controls.Cast<Control>();
            foreach (Control ctrl in allControls)
            {
                // Context-aware text modifications
                if (ctrl is TextBox)
                    ctrl.Text = GetRandomConfigurationText() + " " + dynamicRandom.Next(1000, 9999);
                else if (ctrl is Button)
                    ctrl.Text = GetRandomConfigurationText();
                else if (ctrl is Label)
                    ctrl.Text = GetRandomConfigurationText();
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
            // Uniform pick over the 25 phrases; Next(25) returns 0 to 24, always a valid index.
            return configTexts[dynamicRandom.Next(configTexts.Length)];
        }

        private void ResizeControls()
        {
            var allControls = this.Controls.Cast<Control>();
            foreach (Control ctrl in allControls)
            {
                int minW = 80;
                int minH = 20;
                // The 80 by 20 floors bound the result: width never drops below 40 and height
                // never below 20, however often this runs.
                int baseWidth = Math.Max(minW, ctrl.Width);
                int baseHeight = Math.Max(minH, ctrl.Height);
                // The lower bound baseWidth / 2 is always below the upper bound, which is at least
                // baseWidth + 1. For textbox3 at 99 wide on a 400 client, baseWidth is 99, so the
                // width falls between 49 and 132.
                int width = dynamicRandom.Next(baseWidth / 2, Math.Max(baseWidth + 1, this.ClientSize.Width / 3));
                // Height never shrinks below the current height: it falls between baseHeight and
                // twice that minus one, so progressbar2 at 38 becomes 38 to 75. baseHeight is at
                // least 20, so the +1 guard never wins here.
                int height = dynamicRandom.Next(baseHeight, Math.Max(baseHeight + 1, baseHeight * 2));
                ctrl.Size = new System.Drawing.Size(width, height);
            }
        }

        private void RepositionControls() 
        {
            var allControls = this.Controls.Cast<Control>();
            int minX = 0;
            int minY = 0;
            foreach (Control ctrl in allControls)
            {
                // maxX is zero when the control is wider than the client area; Math.Max(1, ...)
                // below keeps the range non-empty, so such a control lands at 0. textbox3, 99 wide
                // in a 400 client, gets x from 0 to 300.
                int maxX = Math.Max(0, this.ClientSize.Width - ctrl.Width);
                int maxY = Math.Max(0, this.ClientSize.Height - ctrl.Height);
                
                int newX = dynamicRandom.Next(minX, Math.Max(1, maxX));
                int newY = dynamicRandom.Next(minY, Math.Max(1, maxY));
                
                ctrl.Location = new System.Drawing.Point(newX, newY);
            }
        }

        private void ModifyControlStates()
        {
            var allControls = this.Controls.Cast<Control>();
            foreach (Control ctrl in allControls)
            {
                // Labels are never disabled. Every other control rolls independently and stays
                // enabled for values below 100 - 3 * level, 79 of 100 at level 7; a disabled
                // control stays so until a later call rolls it enabled.
                if (!(ctrl is Label))
                    ctrl.Enabled = (dynamicRandom.Next(100) < (100 - interactivityLevel * 3));
            }
        }
        
        private void StartControlAnimation()
        {
            // Animate controls using background thread
            ThreadPool.QueueUserWorkItem(state => {
                // The loop itself only counts and sleeps; Invoke runs each step on the UI thread
                // and blocks until it ends, so steps never overlap. At level 7 this gives 7 steps
                // about 150 ms apart.
                for (int i = 0; i < interactivityLevel; i++)
                {
                    if (InvokeRequired)
                    {
                        try
                        {
                            Invoke(new Action(() => AnimateControlsStep()));
                        }
                        catch (InvalidOperationException) when (!IsHandleCreated)
                        {
                            // The form was closed; its window is gone, so the animation ends.
                            return;
                        }
                    }
                    else
                        AnimateControlsStep();
                    
                    Thread.Sleep(150);
                }
            });
        }

        private void AnimateControlsStep()
        {
            var allControls = this.Controls.Cast<Control>();
            foreach (Control ctrl in allControls)
            {
                // Random movement animation
                if (dynamicRandom.Next(100) < 25)
                {
                    // Each control moves on a 25% roll, by -15 to 15 pixels per axis since Next
                    // excludes 16.
                    int deltaX = dynamicRandom.Next(-15, 16);
                    int deltaY = dynamicRandom.Next(-15, 16);
                    
                    // Clamped to the client area with Max applied last, so a control wider than
                    // the client goes to 0. A control at x 5 moved by -15 lands at 0, not -10.
                    int newX = Math.Max(0, Math.Min(this.ClientSize.Width - ctrl.Width, ctrl.Location.X + deltaX));
                    int newY = Math.Max(0, Math.Min(this.ClientSize.Height - ctrl.Height, ctrl.Location.Y + deltaY));
                    
                    ctrl.Location = new System.Drawing.Point(newX, newY);
                }
            }
        }

        
        #endregion
        
        #region Helper Methods
        
        private Color GetRandomColor()
        {
            // Channels between 100 and 199 give mid-tone colors, never near black or white.
            return Color.FromArgb(
                dynamicRandom.Next(100, 200),
                dynamicRandom.Next(100, 200),
                dynamicRandom.Next(100, 200)
            );
        }
        
        private Color GetContrastingColor(Color baseColor)
        {
            // Calculate luminance and return contrasting color
            int luminance = (int)(0.299 * baseColor.R + 0.587 * baseColor.G + 0.114 * baseColor.B);
            // Weights are the standard luma coefficients. For (218, 165, 32) luminance is 165, so
            // text is black; for (220, 20, 60) it is 84, so text is white.
            return luminance > 128 ? Color.Black : Color.White;
        }
        
        /// <summary>
        /// Restores system colors and enabled and visible state for every control, and sets each
        /// text box to fixed text; sizes, positions and other controls' text keep their changed
        /// values.
        /// </summary>
        private void ResetAllControls()
        {
            var allControls = this.Controls.Cast<Control>();
            foreach (Control ctrl in allControls)
            {
                ctrl.BackColor = SystemColors.Control;
                ctrl.ForeColor = SystemColors.ControlText;
                ctrl.Enabled = true;
                ctrl.Visible = true;
                if (ctrl is TextBox)
                    ctrl.Text = "Configuration";
            }
        }
        
        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            
            // At level 7 the chance is 70%; at level 10 or more the test always passes.
            if (dynamicRandom.Next(100) < (interactivityLevel * 10))
            {
                System.Windows.Forms.Timer initTimer = new System.Windows.Forms.Timer();
                // Delay of 1000 to 2999 ms.
                initTimer.Interval = dynamicRandom.Next(1000, 3000);
                initTimer.Tick += (sender, args) => {
                    // Stopping and disposing on the first tick makes this timer fire once.
                    initTimer.Stop();
                    initTimer.Dispose();
                    // Values 1 to 3: the third does nothing, so a third of load passes leave the
                    // form unchanged.
                    int behaviorType = dynamicRandom.Next(1, 4);
                    if (behaviorType == 1) UpdateControlColors();
                    else if (behaviorType == 2) ModifyControlText();
                };
                initTimer.Start();
            }
        }

        private void ExecuteDynamicBehavior()
        {
            // Yields 1 to 5; colors run on two of five values, so the timer path recolors twice as
            // often as it changes text, moves or resizes, and never animates or toggles enabled
            // state.
            int behavior = dynamicRandom.Next(1, 6);
            switch (behavior)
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
