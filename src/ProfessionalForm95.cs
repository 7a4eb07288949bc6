/*
 * A Windows Forms window whose controls are recolored, relabeled, resized, moved, disabled or
 * jittered at random. Changes come from three sources: a repeating five-second timer, a one-shot
 * timer started on load, and events on the text box, check box and button. Every random choice
 * draws from the one dynamicRandom instance. interactivityLevel sets the odds of each trigger and,
 * for the button, how many actions can be picked. Everything runs on the UI thread except the
 * animation loop, which sends each step back through Invoke.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolsaRen
{
    public class ProfessionalForm95 : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox textbox1;
        private System.Windows.Forms.DataGridView datagridview2;
        private System.Windows.Forms.CheckBox checkbox3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.NumericUpDown numericupdown5;
        private System.Windows.Forms.TreeView treeview6;
        private System.Windows.Forms.NumericUpDown numericupdown7;
		private System.Windows.Forms.Timer dynamicTimer;
        private Random dynamicRandom = new Random();
        /// <summary>
        /// Scales every probability below. With 7: timer ticks and text changes act 14% of the
        /// time, Enter 7%, check changes 28%, and the load-time state change 70%.
        /// </summary>
        private int interactivityLevel = 7;
		public ProfessionalForm95()
		{
			InitializeComponent();
			InitializeProfessionalForm95Behavior();
		}
        
		private void InitializeComponent()
		{
			this.textbox1 = new System.Windows.Forms.TextBox();
			this.datagridview2 = new System.Windows.Forms.DataGridView();
			this.checkbox3 = new System.Windows.Forms.CheckBox();
			this.button4 = new System.Windows.Forms.Button();
			this.numericupdown5 = new System.Windows.Forms.NumericUpDown();
			this.treeview6 = new System.Windows.Forms.TreeView();
			this.numericupdown7 = new System.Windows.Forms.NumericUpDown();
			this.SuspendLayout();
			// 
			// textbox1
			// 
			this.textbox1.Location = new System.Drawing.Point(119, 20);
			this.textbox1.Size = new System.Drawing.Size(132, 39);
			this.textbox1.Name = "textbox1";
			this.textbox1.TextChanged += new System.EventHandler(this.textbox1_TextChanged);
			this.textbox1.Enter += new System.EventHandler(this.textbox1_Enter);
			this.Controls.Add(this.textbox1);
			// 
			// datagridview2
			// 
			this.datagridview2.Location = new System.Drawing.Point(13, 67);
			this.datagridview2.Size = new System.Drawing.Size(191, 35);
			this.datagridview2.Name = "datagridview2";
			this.Controls.Add(this.datagridview2);
			// 
			// checkbox3
			// 
			this.checkbox3.Location = new System.Drawing.Point(16, 114);
			this.checkbox3.Size = new System.Drawing.Size(124, 28);
			this.checkbox3.Name = "checkbox3";
			this.checkbox3.CheckedChanged += new System.EventHandler(this.checkbox3_CheckedChanged);
			this.Controls.Add(this.checkbox3);
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(182, 134);
			this.button4.Size = new System.Drawing.Size(120, 38);
			this.button4.Name = "button4";
			this.button4.Text = "Execute";
			this.button4.UseVisualStyleBackColor = true;
			this.button4.Click += new System.EventHandler(this.button4_Click);
			this.Controls.Add(this.button4);
			// 
			// numericupdown5
			// 
			this.numericupdown5.Location = new System.Drawing.Point(38, 152);
			this.numericupdown5.Size = new System.Drawing.Size(81, 34);
			this.numericupdown5.Name = "numericupdown5";
			this.Controls.Add(this.numericupdown5);
			// 
			// treeview6
			// 
			this.treeview6.Location = new System.Drawing.Point(146, 275);
			this.treeview6.Size = new System.Drawing.Size(161, 32);
			this.treeview6.Name = "treeview6";
			this.Controls.Add(this.treeview6);
			// 
			// numericupdown7
			// 
			this.numericupdown7.Location = new System.Drawing.Point(126, 218);
			this.numericupdown7.Size = new System.Drawing.Size(168, 23);
			this.numericupdown7.Name = "numericupdown7";
			this.Controls.Add(this.numericupdown7);
			// 
			// ProfessionalForm95
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(509, 525);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Name = "ProfessionalForm95";
			this.Text = "ProfessionalForm95 - Prototype Interface";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
        
		private void InitializeProfessionalForm95Behavior()
		{
			dynamicTimer = new Timer();
			dynamicTimer.Interval = 5000;
			dynamicTimer.Tick += new EventHandler(ProfessionalForm95DynamicTimer_Tick);
			dynamicTimer.Enabled = true;
			// The timer is not in a components container, so it is disposed together with the form
			// here.
			Disposed += (sender, args) => dynamicTimer.Dispose();
		}
		private void ProfessionalForm95DynamicTimer_Tick(object sender, EventArgs e)
		{
			// Next(100) yields 0..99, so the chance is interactivityLevel*2 percent; 7 passes on
			// 14 of 100 values.
			if (dynamicRandom.Next(100) < interactivityLevel * 2)
			{
				ExecuteDynamicBehavior();
			}
		}
        
		private void button4_Click(object sender, EventArgs e)
		{
			MessageBox.Show("button4 executed! Interactivity Level: " + interactivityLevel.ToString(), "SolsaRen", MessageBoxButtons.OK, MessageBoxIcon.Information);
			// Yields 1..interactivityLevel. With 7, a roll of 7 falls to default, so one click in
			// seven only shows the message box. Below 6, the higher cases can never be chosen.
			int actionType = dynamicRandom.Next(1, interactivityLevel + 1);
			switch (actionType) {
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
					break;
			}
		}
        
		private void textbox1_TextChanged(object sender, EventArgs e)
		{
			if (dynamicRandom.Next(100) < interactivityLevel * 2)
			{
				((System.Windows.Forms.TextBox)sender).BackColor = GetRandomColor();
			}
		}
		private void textbox1_Enter(object sender, EventArgs e)
		{
			if (dynamicRandom.Next(100) < interactivityLevel)
			{
				((System.Windows.Forms.TextBox)sender).Text = GetRandomConfigurationText();
			}
		}
		private void checkbox3_CheckedChanged(object sender, EventArgs e)
		{
			// 7*4 gives 28 percent; from level 25 up, every change repositions.
			if (dynamicRandom.Next(100) < interactivityLevel * 4)
			{
				RepositionControls();
			}
		}
        
		private void UpdateControlColors()
		{
			System.Drawing.Color[] colors = new System.Drawing.Color[] {
				System.Drawing.Color.FromArgb(70, 130, 180),
				System.Drawing.Color.FromArgb(60, 179, 113),
				System.Drawing.Color.FromArgb(205, 92, 92),
				System.Drawing.Color.FromArgb(218, 165, 32),
				System.Drawing.Color.FromArgb(147, 112, 219),
				System.Drawing.Color.FromArgb(255, 140, 0),
				System.Drawing.Color.FromArgb(106, 90, 205),
				System.Drawing.Color.FromArgb(220, 20, 60)
			};
			// A color is drawn for every control, but only buttons and labels use it. Text boxes
			// get one fixed light tint, and other control types keep their colors.
			foreach (System.Windows.Forms.Control ctrl in this.Controls)
			{
				System.Drawing.Color chosenColor = colors[dynamicRandom.Next(colors.Length)];
				if (ctrl is System.Windows.Forms.Button)
				{
					ctrl.BackColor = chosenColor;
					// Black or white text, chosen by the brightness of the drawn color.
					ctrl.ForeColor = GetContrastingColor(chosenColor);
				}
				else if (ctrl is System.Windows.Forms.Label)
				{
					ctrl.ForeColor = chosenColor;
				}
				else if (ctrl is System.Windows.Forms.TextBox)
				{
					ctrl.BackColor = System.Drawing.Color.FromArgb(240, 248, 255);
				}
			}
		}
        
		private void ModifyControlText()
		{
			foreach (System.Windows.Forms.Control ctrl in this.Controls)
			{
				if (ctrl is System.Windows.Forms.TextBox)
				{
					// The upper bound is exclusive, so the suffix is always a four-digit number
					// from 1000 to 9998.
					ctrl.Text = GetRandomConfigurationText() + " " + dynamicRandom.Next(1000, 9999).ToString();
				}
				else if (ctrl is System.Windows.Forms.Label)
				{
					ctrl.Text = GetRandomConfigurationText();
				}
				else if (ctrl is System.Windows.Forms.Button)
				{
					ctrl.Text = GetRandomConfigurationText();
				}
			}
		}
        
		private string GetRandomConfigurationText()
		{
			string[] configTexts = new string[] {
				"Execute Process",
				"Configure Settings",
				"Initialize System",
				"Validate Token",
				"Process Data",
				"Deploy Module",
				"Authenticate User",
				"Monitor Service",
				"Optimize Performance",
				"Analyze Metrics",
				"Generate Report",
				"Transform Data",
				"Serialize Config",
				"Parse Input",
				"Format Output",
				"Compile Source",
				"Debug Session",
				"Test Module",
				"Build Package",
				"Export Results",
				"Import Config",
				"Backup Data",
				"Restore State",
				"Cache Results",
				"Refresh Token"
			};
			// The upper bound is exclusive, so every entry, including the last, can be drawn.
			return configTexts[dynamicRandom.Next(configTexts.Length)];
		}
        
		private void ResizeControls()
		{
			foreach (System.Windows.Forms.Control ctrl in this.Controls)
			{
				int baseWidth = Math.Max(80, ctrl.Width);
				int baseHeight = Math.Max(20, ctrl.Height);
				// Width ranges from half the base to a third of the client width. For 132 wide in
				// a 509-wide client, the range is Next(66, 169). The Math.Max keeps the upper
				// bound above the lower one, so Next cannot throw.
				int newWidth = dynamicRandom.Next(baseWidth / 2, Math.Max(baseWidth + 1, this.ClientSize.Width / 3));
				// Gives baseHeight up to 2*baseHeight-1; baseHeight is at least 20, so the range
				// is never empty.
				int newHeight = dynamicRandom.Next(baseHeight, Math.Max(baseHeight + 1, baseHeight * 2));
				ctrl.Size = new Size(newWidth, newHeight);
			}
		}
        
		private void RepositionControls()
		{
			foreach (System.Windows.Forms.Control ctrl in this.Controls)
			{
				int maxX = this.ClientSize.Width  - ctrl.Width;
				int maxY = this.ClientSize.Height - ctrl.Height;
				// If a control is wider than the client, maxX is negative. Math.Max(1, …) keeps
				// the range valid and pins X at 0.
				int newX = dynamicRandom.Next(0, Math.Max(1, maxX));
				int newY = dynamicRandom.Next(0, Math.Max(1, maxY));
				ctrl.Location = new Point(newX, newY);
			}
		}
        
		private void ModifyControlStates()
		{
			foreach (System.Windows.Forms.Control ctrl in this.Controls)
			{
				// Each control stays enabled with probability (100 - 3*level) percent, 79% at 7.
				// Each control is rolled separately.
				ctrl.Enabled = (dynamicRandom.Next(100) < (100 - interactivityLevel * 3));
			}
		}
        
		private void StartControlAnimation()
		{
			// The loop runs on a pool thread so its 150 ms sleeps do not freeze the window.
			// interactivityLevel steps take about one second at 7.
			System.Threading.ThreadPool.QueueUserWorkItem((object state) => {
				for (int i = 0; i < interactivityLevel; i++)
				{
					if (this.InvokeRequired)
					{
						try
						{
							// Invoke blocks until the step has run on the UI thread, so steps
							// never overlap.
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
			foreach (System.Windows.Forms.Control ctrl in this.Controls)
			{
				int offsetX = dynamicRandom.Next(-15, 16);
				// Min caps the control at the right edge, then Max floors it at 0. A control wider
				// than the client ends up at 0.
				int newX = Math.Max(0, Math.Min(this.ClientSize.Width - ctrl.Width, ctrl.Location.X + offsetX));
				int offsetY = dynamicRandom.Next(-15, 16);
				int newY = Math.Max(0, Math.Min(this.ClientSize.Height - ctrl.Height, ctrl.Location.Y + offsetY));
				ctrl.Location = new Point(newX, newY);
			}
		}
        
		private System.Drawing.Color GetRandomColor()
		{
			// Each channel is 100..199, so the colors are mid-tones that are neither very dark nor
			// very light.
			int r = dynamicRandom.Next(100, 200);
			int g = dynamicRandom.Next(100, 200);
			int b = dynamicRandom.Next(100, 200);
			return System.Drawing.Color.FromArgb(r, g, b);
		}
        
		private System.Drawing.Color GetContrastingColor(System.Drawing.Color baseColor)
		{
			// Luma weights from Rec. 601. For (70,130,180): 20.93+76.31+20.52 = 117 after
			// truncation, not over 128, so white is returned.
			int luminance = (int)((baseColor.R * 0.299) + (baseColor.G * 0.587) + (baseColor.B * 0.114));
			return luminance > 128 ? System.Drawing.Color.Black : System.Drawing.Color.White;
		}
        
		private void ResetAllControls()
		{
			// Re-enables and shows each control, restores system colors, and sets text boxes back
			// to a fixed caption.
			foreach (System.Windows.Forms.Control ctrl in this.Controls)
			{
				ctrl.Enabled = true;
				ctrl.Visible = true;
				ctrl.BackColor = System.Drawing.SystemColors.Control;
				ctrl.ForeColor = System.Drawing.SystemColors.ControlText;
				if (ctrl is System.Windows.Forms.TextBox)
				{
					((System.Windows.Forms.TextBox)ctrl).Text = "Configuration";
				}
			}
		}
        
		protected override void OnLoad(EventArgs e)
		{
			System.Windows.Forms.Timer initTimer = new System.Windows.Forms.Timer();
			// One-shot delay of 1000..2999 ms after load.
			initTimer.Interval = dynamicRandom.Next(1000, 3000);
			initTimer.Tick += (sender, args) => {
				// Stopping and disposing in the first tick makes this run only once.
				initTimer.Stop();
				initTimer.Dispose();
				// Yields 1..3; a 3 changes neither colors nor text. The state roll below is
				// independent, so it can combine with either.
				int initAction = dynamicRandom.Next(1, 4);
				if (initAction == 1)
				{
					this.UpdateControlColors();
				}
				if (initAction == 2)
				{
					this.ModifyControlText();
				}
				if (dynamicRandom.Next(100) < interactivityLevel * 10)
				{
					this.ModifyControlStates();
				}
			};
			initTimer.Start();
			base.OnLoad(e);
		}
        
		private void ExecuteDynamicBehavior()
		{
			// Yields 1..5. Colors are picked for both 1 and 3, so 40% of runs recolor. State
			// changes and animation cannot be reached from here.
			int behaviorType = dynamicRandom.Next(1, 6);
			switch (behaviorType) {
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
				default:
					break;
			}
		}
	}
}
