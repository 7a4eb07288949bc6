using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolsaRen
{
    partial class CoreForm47
    {
        private void InitializeComponent()
        {
            progressbar1 = new ProgressBar();
            datagridview2 = new DataGridView();
            button3 = new Button();
            numericupdown4 = new NumericUpDown();
            numericupdown5 = new NumericUpDown();
            radiobutton6 = new RadioButton();
            SuspendLayout();
            // 
            // progressbar1
            // 
            progressbar1.Location = new System.Drawing.Point(171, 20);
            progressbar1.Name = "progressbar1";
            progressbar1.Size = new System.Drawing.Size(165, 21);
            // 
            // datagridview2
            // 
            datagridview2.Location = new System.Drawing.Point(16, 59);
            datagridview2.Name = "datagridview2";
            datagridview2.Size = new System.Drawing.Size(159, 22);
            // 
            // button3
            // 
            button3.Location = new System.Drawing.Point(44, 98);
            button3.Name = "button3";
            button3.Size = new System.Drawing.Size(113, 24);
            button3.Text = "Process";
            button3.UseVisualStyleBackColor = true;
            button3.Click += button3_Click;
            // 
            // numericupdown4
            // 
            numericupdown4.Location = new System.Drawing.Point(41, 128);
            numericupdown4.Name = "numericupdown4";
            numericupdown4.Size = new System.Drawing.Size(173, 34);
            // 
            // numericupdown5
            // 
            numericupdown5.Location = new System.Drawing.Point(118, 220);
            numericupdown5.Name = "numericupdown5";
            numericupdown5.Size = new System.Drawing.Size(154, 37);
            // 
            // radiobutton6
            // 
            radiobutton6.Location = new System.Drawing.Point(112, 195);
            radiobutton6.Name = "radiobutton6";
            radiobutton6.Size = new System.Drawing.Size(195, 26);
            radiobutton6.CheckedChanged += radiobutton6_CheckedChanged;
            // 
            // CoreForm47
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(728, 593);
            Controls.Add(progressbar1);
            Controls.Add(datagridview2);
            Controls.Add(button3);
            Controls.Add(numericupdown4);
            Controls.Add(numericupdown5);
            Controls.Add(radiobutton6);
            Name = "CoreForm47";
            Text = "CoreForm47 - Prototype Interface";
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
            PerformLayout();
        }
        
        private void InitializeCoreForm47Behavior()
        {
            dynamicTimer = new System.Windows.Forms.Timer();
            dynamicTimer.Interval = 5000;
            dynamicTimer.Tick += CoreForm47DynamicTimer_Tick;
            dynamicTimer.Enabled = true;
            Disposed += (sender, args) => dynamicTimer.Dispose();
        }
        
        private void CoreForm47DynamicTimer_Tick(object sender, EventArgs e)
        {
            if (dynamicRandom.Next(100) < interactivityLevel * 2)
            {
                ExecuteDynamicBehavior();
            }
        }
        
        private void button3_Click(object sender, EventArgs e)
        {
            MessageBox.Show("button3 executed! Interactivity Level: " + interactivityLevel.ToString(), "SolsaRen", MessageBoxButtons.OK, MessageBoxIcon.Information);
            
            int behavior = dynamicRandom.Next(1, interactivityLevel + 1);
            switch (behavior)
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
        
        private void radiobutton6_CheckedChanged(object sender, EventArgs e)
        {
            if (dynamicRandom.Next(100) < interactivityLevel * 4)
            {
                RepositionControls();
            }
        }
        
        private void UpdateControlColors()
        {
            Color[] dynamicColors = {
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
                Color dynamicColor = dynamicColors[dynamicRandom.Next(dynamicColors.Length)];
                
                if (control is Button || control is Label)
                {
                    control.BackColor = dynamicColor;
                    control.ForeColor = GetContrastingColor(dynamicColor);
                }
                else if (control is TextBox)
                {
                    control.BackColor = Color.FromArgb(240, 248, 255);
                    control.ForeColor = dynamicColor;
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
                else if (control is TextBox)
                {
                    control.Text = GetRandomConfigurationText() + " " + dynamicRandom.Next(1000, 9999).ToString();
                }
                else if (control is Button)
                {
                    control.Text = GetRandomConfigurationText();
                }
            }
        }
        
        private string GetRandomConfigurationText()
        {
            string[] dynamicTexts = {
                "Execute Process", "Configure Settings", "Initialize System", "Validate Token",
                "Process Data", "Deploy Module", "Authenticate User", "Monitor Service",
                "Optimize Performance", "Analyze Metrics", "Generate Report", "Transform Data",
                "Serialize Config", "Parse Input", "Format Output", "Compile Source",
                "Debug Session", "Test Module", "Build Package", "Export Results",
                "Import Config", "Backup Data", "Restore State", "Cache Results",
                "Refresh Token"
            };
            
            return dynamicTexts[dynamicRandom.Next(dynamicTexts.Length)];
        }
        
        private void ResizeControls()
        {
            foreach (Control control in this.Controls)
            {
                int baseWidth = Math.Max(80, control.Width);
                int baseHeight = Math.Max(20, control.Height);
                
                int newWidth = dynamicRandom.Next(baseWidth / 2, Math.Max(baseWidth + 1, this.ClientSize.Width / 3));
                int newHeight = dynamicRandom.Next(baseHeight, Math.Max(baseHeight + 1, baseHeight * 2));
                
                control.Size = new System.Drawing.Size(newWidth, newHeight);
            }
        }
        
        private void RepositionControls()
        {
            foreach (Control control in this.Controls)
            {
                int maxX = Math.Max(0, this.ClientSize.Width - control.Width);
                int maxY = Math.Max(0, this.ClientSize.Height - control.Height);
                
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
                    control.Enabled = (dynamicRandom.Next(100) < (100 - interactivityLevel * 3));
                }
            }
        }
        
        private void StartControlAnimation()
        {
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback((object state) => {
                for (int i = 0; i < interactivityLevel; i++)
                {
                    if (this.InvokeRequired)
                    {
                        try
                        {
                            this.Invoke(new System.Action(() => { AnimateControlsStep(); }));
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
            }));
        }
        
        private void AnimateControlsStep()
        {
            foreach (Control control in this.Controls)
            {
                if (dynamicRandom.Next(100) >= 25)
                {
                    continue;
                }
                
                int offsetX = dynamicRandom.Next(-15, 16);
                int offsetY = dynamicRandom.Next(-15, 16);
                
                int newX = Math.Max(0, Math.Min(this.ClientSize.Width - control.Width, control.Location.X + offsetX));
                int newY = Math.Max(0, Math.Min(this.ClientSize.Height - control.Height, control.Location.Y + offsetY));
                
                control.Location = new System.Drawing.Point(newX, newY);
            }
        }
        
        private Color GetRandomColor()
        {
            int r = dynamicRandom.Next(100, 200);
            int g = dynamicRandom.Next(100, 200);
            int b = dynamicRandom.Next(100, 200);
            return Color.FromArgb(r, g, b);
        }
        
        private Color GetContrastingColor(Color baseColor)
        {
            int luminance = (int)(0.299 * baseColor.R + 0.587 * baseColor.G + 0.114 * baseColor.B);
            return luminance > 128 ? Color.Black : Color.White;
        }
        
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
        
        private ProgressBar progressbar1;
        private DataGridView datagridview2;
        private Button button3;
        private NumericUpDown numericupdown4;
        private NumericUpDown numericupdown5;
        private RadioButton radiobutton6;
        
        private Random dynamicRandom = new Random();
        private System.Windows.Forms.Timer dynamicTimer;
        private int interactivityLevel = 7;
    }
}
