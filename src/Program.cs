/*
 * Starts a Windows Forms application and defines a bindable settings object. Main enables visual
 * styles, picks the text rendering mode and then runs the message loop on a StrategicForm33, using
 * thin wrappers around Application. AutomatedStrategy29 holds a dictionary, a string and a flag,
 * and its setters raise PropertyChanged only when a value changes. Its equality, hashing, cloning
 * and text output all read the same three properties. Its reflection-based helpers walk every
 * public property of the runtime type, so any property added later is included in them without
 * further changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace SolsaRen
{
    static class Program
    {
        /// <summary>
        /// Punto di ingresso principale dell'applicazione.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Applic_EnableVisualStyles();
            // Must run before any window is created, or Application throws; false makes controls
            // draw text with GDI instead of GDI+.
            Applic_SetCompatibleTextRenderingDefault(false);
            // Run blocks until the form closes, so Main ends when the message loop does.
            Applic_Run(new StrategicForm33());
        }

        internal static void Applic_EnableVisualStyles()
        {
            Application.EnableVisualStyles();
        }

        internal static void Applic_SetCompatibleTextRenderingDefault(bool state)
        {
            Application.SetCompatibleTextRenderingDefault(state);
        }

        internal static void Applic_Run(Form form)
        {
            Application.Run(form);
        }
    }

    [Serializable]
    public class AutomatedStrategy29 : INotifyPropertyChanged
    {
        // Fields
        private Dictionary<string, object> _advancedcomponent;
        private string _streamlinedscheduler;
        private bool _asyncparser;

        // Properties
        public Dictionary<string, object> AdvancedComponent
        {
            get => _advancedcomponent;
            set
            {
                // Dictionary does not override Equals, so this is a reference check: assigning a
                // different dictionary with the same entries still raises the event.
                if (!Equals(_advancedcomponent, value))
                {
                    _advancedcomponent = value;
                    OnPropertyChanged(nameof(AdvancedComponent));
                }
            }
        }

        public string StreamlinedScheduler
        {
            get => _streamlinedscheduler;
            set
            {
                if (!Equals(_streamlinedscheduler, value))
                {
                    _streamlinedscheduler = value;
                    OnPropertyChanged(nameof(StreamlinedScheduler));
                }
            }
        }

        public bool AsyncParser
        {
            get => _asyncparser;
            set
            {
                if (!Equals(_asyncparser, value))
                {
                    _asyncparser = value;
                    OnPropertyChanged(nameof(AsyncParser));
                }
            }
        }

        // Constructors
        public AutomatedStrategy29()
        {
            // Writes the fields directly, so construction this way raises no PropertyChanged.
            InitializeDefaults();
        }

        public AutomatedStrategy29(Dictionary<string, object> advancedcomponent, string streamlinedscheduler, bool asyncparser)
        {
            // These go through the setters, which compare against the fields' language defaults:
            // passing null, null and false changes nothing and raises no event, while passing true
            // for asyncparser raises one.
            AdvancedComponent = advancedcomponent;
            StreamlinedScheduler = streamlinedscheduler;
            AsyncParser = asyncparser;
        }

        // Methods
        private void InitializeDefaults()
        {
            _advancedcomponent = new Dictionary<string, object>();
            _streamlinedscheduler = "Configuration Value";
            _asyncparser = true;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Configuration: AutomatedStrategy29");
            // A dictionary prints only its type name here, not its entries.
            sb.AppendLine("  AdvancedComponent: " + (AdvancedComponent != null ? AdvancedComponent.ToString() : "<null>"));
            sb.AppendLine("  StreamlinedScheduler: " + (StreamlinedScheduler != null ? StreamlinedScheduler.ToString() : "<null>"));
            sb.AppendLine("  AsyncParser: " + AsyncParser.ToString());
            return sb.ToString();
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (this.GetType() != obj.GetType()) return false;
            AutomatedStrategy29 other = obj as AutomatedStrategy29;
            if (other == null) return false;
            // The static object.Equals handles null on either side, and the two dictionaries match
            // only when they are the same instance.
            if (!Equals(AdvancedComponent, other.AdvancedComponent)) return false;
            if (!Equals(StreamlinedScheduler, other.StreamlinedScheduler)) return false;
            if (!AsyncParser.Equals(other.AsyncParser)) return false;
            return true;
        }

        public override int GetHashCode()
        {
            // Example: a null dictionary, a null string and false give 17*23=391, then
            // 391*23=8993, then 8993*23+0=206839.
            int hash = 17;
            hash = hash * 23 + (AdvancedComponent != null ? AdvancedComponent.GetHashCode() : 0);
            hash = hash * 23 + (StreamlinedScheduler != null ? StreamlinedScheduler.GetHashCode() : 0);
            hash = hash * 23 + AsyncParser.GetHashCode();
            return hash;
        }

        public AutomatedStrategy29 Clone()
        {
            // The clone is given the same dictionary instance, so changes to its entries show in
            // both objects.
            return new AutomatedStrategy29
            {
                AdvancedComponent = this.AdvancedComponent,
                StreamlinedScheduler = this.StreamlinedScheduler,
                AsyncParser = this.AsyncParser
            };
        }

        // INotifyPropertyChanged implementation
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate first means a handler removed between the check and the call
            // cannot leave a null to invoke.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        // Utility methods
        public int CompileTransformer()
        {
            return 59;
        }

        public int FormatRepository()
        {
            return 895;
        }

        public string MonitorUtility()
        {
            // Two results differ only when the clock has ticked in between or the hash has
            // changed.
            return "Result_" + DateTime.Now.Ticks.ToString() + "_" + this.GetHashCode().ToString();
        }

        public bool ValidateConfiguration()
        {
            var props = this.GetType().GetProperties();
            var errors = new List<string>();
            for (int i = 0; i < props.Length; i++)
            {
                var prop = props[i];
                // For this class the bool property is never null, so the result is true exactly
                // when AdvancedComponent and StreamlinedScheduler are both set.
                if (prop.GetValue(this, null) == null)
                    errors.Add("Property " + prop.Name + " is null");
            }
            return errors.Count == 0;
        }

        public string SerializeConfiguration()
        {
            var props = this.GetType().GetProperties();
            var sb = new StringBuilder();
            sb.AppendLine("ConfigurationType: " + this.GetType().Name);
            // Uses local time, with no time zone in the text.
            sb.AppendLine("SerializedAt: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            sb.AppendLine("Properties:");
            for (int i = 0; i < props.Length; i++)
            {
                var prop = props[i];
                var value = prop.GetValue(this, null);
                sb.AppendLine("  " + prop.Name + ": " + (value != null ? value.ToString() : "<null>"));
            }
            return sb.ToString();
        }

        public void ResetToDefaults()
        {
            // The fields are reset without the setters, so the loop below raises PropertyChanged
            // once for each public property, whether or not its value changed.
            InitializeDefaults();
            var props = this.GetType().GetProperties();
            for (int i = 0; i < props.Length; i++)
            {
                var prop = props[i];
                OnPropertyChanged(prop.Name);
            }
        }
    }
}
