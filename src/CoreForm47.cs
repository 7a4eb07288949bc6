/*
 * Builds the designer layout and then starts the repeating timer; on load it may also schedule a
 * one-shot change that recolors or retitles the controls. ExecuteDynamicBehavior is called from
 * that timer's tick and randomly recolors, retitles, moves or resizes controls.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace SolsaRen
{
    public partial class CoreForm47 : Form
    {
        public CoreForm47()
        {
            InitializeComponent();
            InitializeCoreForm47Behavior();
        }
        
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            
            // Next(100) gives 0 to 99, so with interactivityLevel 7 the values 0 to 69 pass, a 70
            // percent chance.
            if (dynamicRandom.Next(100) < interactivityLevel * 10)
            {
                System.Windows.Forms.Timer initTimer = new System.Windows.Forms.Timer();
                initTimer.Interval = dynamicRandom.Next(1000, 3000);
                initTimer.Tick += (sender, args) => {
                    // Stopping and disposing on the first tick makes this timer fire only once.
                    initTimer.Stop();
                    initTimer.Dispose();
                    
                    // Values run 1 to 3; a 3 changes nothing.
                    int initBehavior = dynamicRandom.Next(1, 4);
                    if (initBehavior == 1)
                    {
                        UpdateControlColors();
                    }
                    else if (initBehavior == 2)
                    {
                        ModifyControlText();
                    }
                };
                initTimer.Start();
            }
        }
        
        private void ExecuteDynamicBehavior()
        {
            // Next(1, 6) gives 1 to 5, so recoloring is chosen by cases 1 and 3, two chances in
            // five.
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
                default:
                    UpdateControlColors();
                    break;
            }
        }
    }
}
