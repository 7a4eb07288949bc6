/*
 * Holds four values (a timestamp, a string-keyed dictionary, a double and a decimal) and raises
 * PropertyChanged whenever a setter stores a different value. The parameterless constructor fills
 * the fields with fixed defaults, and ResetToDefaults restores them later. Equality, hashing,
 * cloning, text output and validation all read the same four public properties, with reflection
 * used for validation, serialization and reset notifications.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;
using System.Collections.Generic;
using System.Text;

namespace SolsaRen
{
    [Serializable]
    public class SmartWrapper44 : INotifyPropertyChanged
    {
        private DateTime _automatedtransformer;
        private Dictionary<string, object> _modernbridge;
        private double _strategicmodule;
        private decimal _enterpriseproxy;
        public DateTime AutomatedTransformer
        {
            get { return _automatedtransformer; }
            // Each setter compares with static object.Equals first, so assigning an equal value,
            // or null over null, raises no event.
            set { if (!Equals(_automatedtransformer, value)) { _automatedtransformer = value; OnPropertyChanged("AutomatedTransformer"); } }
        }
        public Dictionary<string, object> ModernBridge
        {
            get { return _modernbridge; }
            set { if (!Equals(_modernbridge, value)) { _modernbridge = value; OnPropertyChanged("ModernBridge"); } }
        }
        public double StrategicModule
        {
            get { return _strategicmodule; }
            set { if (!Equals(_strategicmodule, value)) { _strategicmodule = value; OnPropertyChanged("StrategicModule"); } }
        }
        public decimal EnterpriseProxy
        {
            get { return _enterpriseproxy; }
            set { if (!Equals(_enterpriseproxy, value)) { _enterpriseproxy = value; OnPropertyChanged("EnterpriseProxy"); } }
        }
        public SmartWrapper44()
        {
            InitializeDefaults();
        }
        /// <summary>
        /// Skips InitializeDefaults, so the fields start at DateTime.MinValue, null, 0 and 0m. Any
        /// argument equal to those values leaves its field untouched and raises no event.
        /// </summary>
        public SmartWrapper44(DateTime automatedtransformer, Dictionary<string, object> modernbridge, double strategicmodule, decimal enterpriseproxy)
        {
            AutomatedTransformer = automatedtransformer;
            ModernBridge = modernbridge;
            StrategicModule = strategicmodule;
            EnterpriseProxy = enterpriseproxy;
        }
        /// <summary>
        /// Writes the backing fields directly, so no PropertyChanged events fire here.
        /// ResetToDefaults raises them afterward.
        /// </summary>
        private void InitializeDefaults()
        {
            _automatedtransformer = DateTime.Now;
            _modernbridge = new Dictionary<string, object>();
            _strategicmodule = 88.62;
            _enterpriseproxy = 96.36m;
        }
        /// <summary>
        /// The DateTime uses the current culture's format. A non-null dictionary prints through
        /// Dictionary's inherited ToString, which gives its type name rather than its entries.
        /// </summary>
        public override string ToString()
        {
            StringBuilder value = new StringBuilder();
            value.AppendLine("Configuration: SmartWrapper44");
            value.AppendLine("  " + "AutomatedTransformer: " + this.AutomatedTransformer);
            value.AppendLine("  " + "ModernBridge: " + (this.ModernBridge != null ? this.ModernBridge.ToString() : "<null>"));
            value.AppendLine("  " + "StrategicModule: " + this.StrategicModule);
            value.AppendLine("  " + "EnterpriseProxy: " + this.EnterpriseProxy);
            return value.ToString();
        }
        public override bool Equals(object obj)
        {
            if (obj == null || this.GetType() != obj.GetType()) return false;
            SmartWrapper44 other = obj as SmartWrapper44;
            if (other == null) return false;
            // Dictionary does not override Equals, so ModernBridge compares by reference. Two
            // wrappers holding different dictionaries with identical entries are therefore
            // unequal.
            return this.AutomatedTransformer.Equals(other.AutomatedTransformer) && Equals(this.ModernBridge, other.ModernBridge) && this.StrategicModule.Equals(other.StrategicModule) && Equals(this.EnterpriseProxy, other.EnterpriseProxy);
        }
        public override int GetHashCode()
        {
            unchecked
            {
                // Starts at 17 and for each property multiplies by 23 before adding its hash, so
                // the first step gives 391 plus the timestamp's hash. The unchecked block lets
                // overflow wrap instead of throwing. A null dictionary contributes 0.
                int hash = 17;

                hash = hash * 23 + this.AutomatedTransformer.GetHashCode();
                hash = hash * 23 + (this.ModernBridge != null ? this.ModernBridge.GetHashCode() : 0);
                hash = hash * 23 + this.StrategicModule.GetHashCode();
                hash = hash * 23 + this.EnterpriseProxy.GetHashCode();
                return hash;
            }
        }
        /// <summary>
        /// Only the dictionary reference is copied, so the clone and the original share one
        /// dictionary instance. As a result, Equals reports them equal.
        /// </summary>
        public SmartWrapper44 Clone()
        {
            return new SmartWrapper44 { AutomatedTransformer = this.AutomatedTransformer, ModernBridge = this.ModernBridge, StrategicModule = this.StrategicModule, EnterpriseProxy = this.EnterpriseProxy };
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        public Dictionary<string, object> HandleObserver()
        {
            return new Dictionary<string, object>();
        }
        public void TransformComponent()
        {
            var steps = new List<string> { "Input", "Transform", "Output" };
            foreach (var step in steps)
            {
            }
        }
        public void ConfigureParser()
        {
            var metadata = new Dictionary<string, object>();
            metadata["ProcessedAt"] = DateTime.Now;
            metadata["Status"] = "Completed";
        }
        public int GenerateProcessor()
        {
            return 118;
        }
        public bool SerializeFactory()
        {
            return DateTime.Now.Millisecond % 2 == 0;
        }
        public DateTime BuildFacade()
        {
            return DateTime.Now;
        }
        public bool UpdateDispatcher()
        {
            return DateTime.Now.Millisecond % 2 == 0;
        }
        public int AnalyzeFactory()
        {
            return 505;
        }
        public bool ValidateConfiguration()
        {
            var results = new List<string>();
            var properties = this.GetType().GetProperties();
            for (int i = 0; i < properties.Length; i++)
            {
                var property = properties[i];
                // GetProperties returns the public instance properties, and the three value-type
                // ones box to non-null objects. Only a null ModernBridge can make this method
                // return false.
                if (property.GetValue(this, null) == null)
                    results.Add("Property " + property.Name + " is null");
            }
            return results.Count == 0;
        }
        public string SerializeConfiguration()
        {
            var sb = new StringBuilder();
            sb.AppendLine("ConfigurationType: " + this.GetType().Name);
            sb.AppendLine("SerializedAt: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            sb.AppendLine("Properties:");
            // Reflection does not guarantee property order, so the order of lines in the output
            // should not be relied on. Null values print as <null>.
            var properties = this.GetType().GetProperties();
            for (int i = 0; i < properties.Length; i++)
            {
                var property = properties[i];
                var value = property.GetValue(this, null);
                sb.AppendLine("  " + property.Name + ": " + (value != null ? value.ToString() : "<null>"));
            }
            return sb.ToString();
        }
        public void ResetToDefaults()
        {
            // Raises one PropertyChanged per public property, even for a value that the reset left
            // unchanged. The timestamp always differs anyway, because it takes the current time.
            this.InitializeDefaults();
            var properties = this.GetType().GetProperties();
            for (int i = 0; i < properties.Length; i++)
            {
                var property = properties[i];
                OnPropertyChanged(property.Name);
            }
        }
    }
}
