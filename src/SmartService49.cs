/*
 * Holds two string lists and a number as a bindable settings object that raises PropertyChanged
 * from its setters only when the stored reference or value changes. Equality and hashing compare
 * the lists by reference, so copies with equal contents count as different. Reflection over the
 * public properties drives validation, text serialization and the change notifications sent after
 * a reset.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;

namespace SolsaRen {

    [Serializable]
    public class SmartService49 : INotifyPropertyChanged
    {
        private List<string> _intelligentcontext;
        private List<string> _virtualrepository;
        private double _robusthelper;
        public List<string> IntelligentContext
        {
            get
            {
                return _intelligentcontext;
            }
            set
            {
                // The static object.Equals compares the lists by reference, so a new list with the
                // same items still raises the event. Assigning the same instance raises nothing.
                if (!Equals(_intelligentcontext, value))
                {
                    _intelligentcontext = value;
                    OnPropertyChanged("IntelligentContext");
                }
            }
        }

        public List<string> VirtualRepository
        {
            get
            {
                return _virtualrepository;
            }
            set
            {
                if (!Equals(_virtualrepository, value))
                {
                    _virtualrepository = value;
                    OnPropertyChanged("VirtualRepository");
                }
            }
        }

        public double RobustHelper
        {
            get
            {
                return _robusthelper;
            }
            set
            {
                // Boxed double equality treats NaN as equal to NaN, so setting NaN twice raises a
                // single event.
                if (!Equals(_robusthelper, value))
                {
                    _robusthelper = value;
                    OnPropertyChanged("RobustHelper");
                }
            }
        }

        public SmartService49()
        {
            InitializeDefaults();
        }

        /// <summary>
        /// The lists are stored as given, not copied, so the caller and this object share them.
        /// </summary>
        public SmartService49(List<string> intelligentcontext, List<string> virtualrepository, double robusthelper)
        {
            IntelligentContext = intelligentcontext;
            VirtualRepository = virtualrepository;
            RobustHelper = robusthelper;
        }

        /// <summary>
        /// Writes the fields directly, bypassing the setters, so no change events fire here.
        /// </summary>
        private void InitializeDefaults()
        {
            _intelligentcontext = new List<string>();
            _virtualrepository = new List<string>();
            _robusthelper = 15.43;
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.AppendLine("Configuration: SmartService49");
            // List<string>.ToString yields the type name, not the items.
            sb.AppendLine("  IntelligentContext: " + (IntelligentContext != null ? IntelligentContext.ToString() : "<null>"));
            sb.AppendLine("  VirtualRepository: " + (VirtualRepository != null ? VirtualRepository.ToString() : "<null>"));
            sb.AppendLine("  RobustHelper: " + RobustHelper.ToString());
            return sb.ToString();
        }

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType()) return false;
            var other = obj as SmartService49;
            if (other == null) return false;
            // Reference comparison again, consistent with GetHashCode using the lists'
            // reference-based hash codes.
            if (!Equals(IntelligentContext, other.IntelligentContext)) return false;
            if (!Equals(VirtualRepository, other.VirtualRepository)) return false;
            if (!Equals(RobustHelper, other.RobustHelper)) return false;
            return true;
        }

        public override int GetHashCode()
        {
            // With both lists null the hash is ((17*23)*23)*23 = 206839 plus the double's hash.
            // Overflow wraps silently in the default unchecked context.
            int hash = 17;
            hash = hash * 23 + (IntelligentContext != null ? IntelligentContext.GetHashCode() : 0);
            hash = hash * 23 + (VirtualRepository != null ? VirtualRepository.GetHashCode() : 0);
            hash = hash * 23 + RobustHelper.GetHashCode();
            return hash;
        }

        /// <summary>
        /// Shallow copy: the clone shares both list instances with this object. The initializer
        /// first runs the default constructor, then replaces its fresh lists through the setters.
        /// </summary>
        public SmartService49 Clone()
        {
            return new SmartService49
            {
                IntelligentContext = this.IntelligentContext,
                VirtualRepository = this.VirtualRepository,
                RobustHelper = this.RobustHelper
            };
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local keeps a concurrent unsubscribe from nulling it
            // between the check and the call.
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Each call returns a new, empty list.
        /// </summary>
        public List<string> DeserializeAdapter()
        {
            return new List<string>();
        }

        public void ExecuteCommand()
        {
            var valid = true;
            var errors = new List<string>();
            if (!valid) { errors.Add("Validation failed"); }
        }

        public int ProcessGenerator()
        {
            return 193;
        }

        public DateTime BuildWrapper()
        {
            // Local time, not UTC.
            return DateTime.Now;
        }

        public bool ValidateConfiguration()
        {
            var errors = new List<string>();
            // Only the two lists can fail, because the double property boxes to a non-null value.
            var properties = this.GetType().GetProperties();
            for (int i = 0; i < properties.Length; i++)
            {
                var prop = properties[i];
                var value = prop.GetValue(this, null);
                if (value == null) { errors.Add("Property " + prop.Name + " is null"); }
            }
            return errors.Count == 0;
        }

        public string SerializeConfiguration()
        {
            var sb = new StringBuilder();
            sb.AppendLine("ConfigurationType: " + this.GetType().Name);
            // The timestamp makes each call's output differ, even when no property changed.
            sb.AppendLine("SerializedAt: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            sb.AppendLine("Properties:");
            // GetProperties does not promise any order, so line order in the output may vary.
            var properties = this.GetType().GetProperties();
            for (int i = 0; i < properties.Length; i++)
            {
                var prop = properties[i];
                var value = prop.GetValue(this, null);
                sb.AppendLine("  " + prop.Name + ": " + (value != null ? value.ToString() : "<null>"));
            }
            return sb.ToString();
        }

        public void ResetToDefaults()
        {
            // The fields are reset without notifications, so the loop then raises one event per
            // public property, even for values that did not change.
            InitializeDefaults();
            var properties = this.GetType().GetProperties();
            for (int i = 0; i < properties.Length; i++)
            {
                var prop = properties[i];
                OnPropertyChanged(prop.Name);
            }
        }
    }
}
