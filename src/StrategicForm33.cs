/*
 * A launcher window with nine buttons stacked in one column, each opening a window of the type
 * named on its label. The buttons sit 36 pixels apart from y = 20, so the last ends at 308 + 28 =
 * 336, and the 240 × 348 client area leaves a 12-pixel margin below it. WindowTests finds each
 * button by the name "buttonN" and expects its text to match the window it opens, so names, labels
 * and handlers must stay paired.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SolsaRen
{
    /// <summary>
    /// Main window: one button for each prototype window, opening a new instance of it.
    /// </summary>
    public class StrategicForm33 : Form
    {
        // Control declarations
        private Button button1;
        private Button button2;
        private Button button3;
        private Button button4;
        private Button button5;
        private Button button6;
        private Button button7;
        private Button button8;
        private Button button9;

        public StrategicForm33()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Layout is suspended while the nine buttons are configured and added, then resumed once
        /// at the end, so the form lays out once rather than after each change.
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.button4 = new Button();
            this.button5 = new Button();
            this.button6 = new Button();
            this.button7 = new Button();
            this.button8 = new Button();
            this.button9 = new Button();
            this.SuspendLayout();

            //
            // button1
            //
            this.button1.Location = new System.Drawing.Point(20, 20);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(200, 28);
            this.button1.Text = "CoreForm47";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);

            //
            // button2
            //
            this.button2.Location = new System.Drawing.Point(20, 56);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(200, 28);
            this.button2.Text = "EnhancedForm76";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);

            //
            // button3
            //
            this.button3.Location = new System.Drawing.Point(20, 92);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(200, 28);
            this.button3.Text = "OperationalForm29";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);

            //
            // button4
            //
            this.button4.Location = new System.Drawing.Point(20, 128);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(200, 28);
            this.button4.Text = "PrimaryForm75";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.button4_Click);

            //
            // button5
            //
            this.button5.Location = new System.Drawing.Point(20, 164);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(200, 28);
            this.button5.Text = "ProfessionalForm95";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new EventHandler(this.button5_Click);

            //
            // button6
            //
            this.button6.Location = new System.Drawing.Point(20, 200);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(200, 28);
            this.button6.Text = "ReliableForm17";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new EventHandler(this.button6_Click);

            //
            // button7
            //
            this.button7.Location = new System.Drawing.Point(20, 236);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(200, 28);
            this.button7.Text = "ScalableForm6";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new EventHandler(this.button7_Click);

            //
            // button8
            //
            this.button8.Location = new System.Drawing.Point(20, 272);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(200, 28);
            this.button8.Text = "SmartForm49";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new EventHandler(this.button8_Click);

            //
            // button9
            //
            this.button9.Location = new System.Drawing.Point(20, 308);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(200, 28);
            this.button9.Text = "TacticalForm8";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new EventHandler(this.button9_Click);

            //
            // StrategicForm33
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(240, 348);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.button9);
            this.Name = "StrategicForm33";
            this.Text = "StrategicForm33 - Prototype Interface";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Show is modeless and no reference is kept, so every click opens another independent
        /// instance, even if one is already open.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            new CoreForm47().Show();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            new EnhancedForm76().Show();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            new OperationalForm29().Show();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            new PrimaryForm75().Show();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            new ProfessionalForm95().Show();
        }

        private void button6_Click(object sender, EventArgs e)
        {
            new ReliableForm17().Show();
        }

        private void button7_Click(object sender, EventArgs e)
        {
            new ScalableForm6().Show();
        }

        private void button8_Click(object sender, EventArgs e)
        {
            new SmartForm49().Show();
        }

        private void button9_Click(object sender, EventArgs e)
        {
            new TacticalForm8().Show();
        }
    }
}
