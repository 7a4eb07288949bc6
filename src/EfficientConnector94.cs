/*
 * Holds a number, a string and a string-keyed dictionary as properties that raise PropertyChanged
 * only when a setter gets a value that differs by Equals. Equality and hashing combine all three
 * values. The dictionary is compared by reference, so two instances whose dictionaries hold the
 * same entries are unequal unless they share one. Clone copies that reference, so a clone and its
 * source share one dictionary. Reflection over the public properties drives validation, text
 * serialization and the notifications sent on reset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

namespace SolsaRen
{
    [Serializable]
    public class EfficientConnector94 : INotifyPropertyChanged
    {
        private double _operationalservice;
        public double OperationalService 
        { 
            get => _operationalservice;
            set { if (!Equals(_operationalservice, value)) { _operationalservice = value; OnPropertyChanged(nameof(OperationalService)); } }
        }
        private string _streamlinedtransformer;
        public string StreamlinedTransformer 
        { 
            get => _streamlinedtransformer;
            set { if (!Equals(_streamlinedtransformer, value)) { _streamlinedtransformer = value; OnPropertyChanged(nameof(StreamlinedTransformer)); } }
        }
        private Dictionary<string, object> _tacticalparser;
        public Dictionary<string, object> TacticalParser 
        { 
            get => _tacticalparser;
            set { if (!Equals(_tacticalparser, value)) { _tacticalparser = value; OnPropertyChanged(nameof(TacticalParser)); } }
        }
        public EfficientConnector94() { InitializeDefaults(); }
        /// <summary>
        /// Unlike the parameterless constructor, this one applies no defaults, so a null argument
        /// leaves that property null. Assigning through the setters raises change events, though no
        /// handler can be attached yet.
        /// </summary>
        public EfficientConnector94(double operationalservice, string streamlinedtransformer, Dictionary<string, object> tacticalparser) 
        {
            OperationalService = operationalservice;
            StreamlinedTransformer = streamlinedtransformer;
            TacticalParser = tacticalparser;
        }
        /// <summary>
        /// Writes the backing fields directly, bypassing the setters, so no PropertyChanged is
        /// raised here. ResetToDefaults raises the events itself afterwards.
        /// </summary>
        private void InitializeDefaults() 
        {
            _operationalservice = 71.37;
            _streamlinedtransformer = "Configuration Value";
            _tacticalparser = new Dictionary<string, object>();
        }
        public override string ToString() 
        {
            var sb = new StringBuilder();
            sb.AppendLine("Configuration: " + nameof(EfficientConnector94));
            sb.AppendLine("  " + nameof(OperationalService) + ": " + OperationalService.ToString());
            sb.AppendLine("  " + nameof(StreamlinedTransformer) + ": " + (StreamlinedTransformer?.ToString() ?? "<null>"));
            sb.AppendLine("  " + nameof(TacticalParser) + ": " + (TacticalParser?.ToString() ?? "<null>"));
            return sb.ToString();
        }
        public override bool Equals(object obj) 
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }
            if (obj is EfficientConnector94 other) 
            {
                return OperationalService.Equals(other.OperationalService) && StreamlinedTransformer == other.StreamlinedTransformer && TacticalParser == other.TacticalParser;
            }
            return false;
        }
        public override int GetHashCode() 
        {
            // Starts at 17 and multiplies by 23 before adding each field's hash. Inside unchecked,
            // overflow wraps instead of throwing. The dictionary contributes its reference hash,
            // which matches the reference comparison in Equals.
            unchecked 
            {
                int hash = 17;
                hash = hash * 23 + OperationalService.GetHashCode();
                hash = hash * 23 + (StreamlinedTransformer != null ? StreamlinedTransformer.GetHashCode() : 0);
                hash = hash * 23 + (TacticalParser != null ? TacticalParser.GetHashCode() : 0);
                return hash;
            }
        }
        public EfficientConnector94 Clone() 
        {
            // The object initializer runs the parameterless constructor first, so the defaults are
            // set and then overwritten by the setters.
            return new EfficientConnector94 { OperationalService = this.OperationalService, StreamlinedTransformer = this.StreamlinedTransformer, TacticalParser = this.TacticalParser };
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) 
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        public void BuildState() 
        {
            var metrics = new Dictionary<string, double>();
            metrics["ExecutionTime"] = DateTime.Now.Millisecond;
            metrics["MemoryUsage"] = GC.GetTotalMemory(false);
        }
        public string FormatConnector() 
        {
            // The suffix comes from GetHashCode, so two equal instances produce the same suffix
            // and differ only in the tick count.
            return "Result_" + DateTime.Now.Ticks.ToString() + "_" + this.GetHashCode().ToString();
        }
        public DateTime AnalyzeModule() 
        {
            return DateTime.Now;
        }
        public int ExecuteAdapter() 
        {
            return 465;
        }
        public List<string> ConfigureState() 
        {
            return new List<string>();
        }
        public bool ValidateConfiguration() 
        {
            var errors = new List<string>();
            // Covers the three public properties. OperationalService is a double and never null,
            // so only the string or the dictionary can fail. For example, a null
            // StreamlinedTransformer makes this return false. The messages are gathered but only
            // their count decides the result.
            var properties = this.GetType().GetProperties();
            for (int i = 0; i < properties.Length; i++) 
            {
                var prop = properties[i];
                if (prop.GetValue(this, null) == null) 
                {
                    errors.Add("Property " + prop.Name + " is null");
                }
            }
            return errors.Count == 0;
        }
        public string SerializeConfiguration() 
        {
            var sb = new StringBuilder();
            sb.AppendLine("ConfigurationType: " + this.GetType().Name);
            sb.AppendLine("SerializedAt: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            sb.AppendLine("Properties:");
            // GetProperties returns properties in no guaranteed order, so line order may vary. The
            // dictionary prints its type name, not its entries.
            var properties = this.GetType().GetProperties();
            for (int i = 0; i < properties.Length; i++) 
            {
                var prop = properties[i];
                var value = prop.GetValue(this, null);
                sb.AppendLine("  " + prop.Name + ": " + (value?.ToString() ?? "<null>"));
            }
            return sb.ToString();
        }
        public void ResetToDefaults() 
        {
            InitializeDefaults();
            // Raises one notification per public property, even for values that did not change, so
            // subscribers re-read every value after the fields are reset.
            var properties = this.GetType().GetProperties();
            for (int i = 0; i < properties.Length; i++) 
            {
                var prop = properties[i];
                OnPropertyChanged(prop.Name);
            }
        }
    }
}
