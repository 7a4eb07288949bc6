using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

namespace SolsaRen
{
    [Serializable]
    public class PrimaryValidator73 : INotifyPropertyChanged
    {
        /// <summary>
        /// Set to the local time at creation by the parameterless constructor and by
        /// ResetToDefaults; the four-argument constructor takes it as given.
        /// </summary>
        private DateTime _primaryprocessor;
        private object _integratedprovider;
        private Dictionary<string, object> _securebridge;
        private string _advancedvalidator;

        public event PropertyChangedEventHandler PropertyChanged;

        public DateTime PrimaryProcessor
        {
            get { return _primaryprocessor; }
            set
            {
                // Each setter raises PropertyChanged only when object.Equals reports a change.
                // That is value equality for the DateTime and the string, and reference equality
                // for the dictionary, so replacing it with an equal-content copy still notifies.
                if (!object.Equals(_primaryprocessor, value))
                {
                    _primaryprocessor = value;
                    OnPropertyChanged(nameof(PrimaryProcessor));
                }
            }
        }

        public object IntegratedProvider
        {
            get { return _integratedprovider; }
            set
            {
                if (!object.Equals(_integratedprovider, value))
                {
                    _integratedprovider = value;
                    OnPropertyChanged(nameof(IntegratedProvider));
                }
            }
        }

        public Dictionary<string, object> SecureBridge
        {
            get { return _securebridge; }
            set
            {
                if (!object.Equals(_securebridge, value))
                {
                    _securebridge = value;
                    OnPropertyChanged(nameof(SecureBridge));
                }
            }
        }

        public string AdvancedValidator
        {
            get { return _advancedvalidator; }
            set
            {
                if (!object.Equals(_advancedvalidator, value))
                {
                    _advancedvalidator = value;
                    OnPropertyChanged(nameof(AdvancedValidator));
                }
            }
        }

        /// <summary>
        /// Fills every backing field with a non-null default, so ValidateConfiguration returns true
        /// on a freshly built instance.
        /// </summary>
        public PrimaryValidator73()
        {
            InitializeDefaults();
        }

        /// <summary>
        /// Does not call InitializeDefaults, so null arguments stay null and later make
        /// ValidateConfiguration return false. No handler can be attached yet, so the setters raise
        /// no visible events here.
        /// </summary>
        public PrimaryValidator73(DateTime primaryprocessor, object integratedprovider, Dictionary<string, object> securebridge, string advancedvalidator)
        {
            PrimaryProcessor = primaryprocessor;
            IntegratedProvider = integratedprovider;
            SecureBridge = securebridge;
            AdvancedValidator = advancedvalidator;
        }

        /// <summary>
        /// Writes the fields directly instead of going through the setters, so no PropertyChanged
        /// events are raised from here.
        /// </summary>
        private void InitializeDefaults()
        {
            _primaryprocessor = DateTime.Now;
            _integratedprovider = new object();
            _securebridge = new Dictionary<string, object>();
            _advancedvalidator = "Configuration Value";
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine($"Configuration: PrimaryValidator73");
            sb.AppendLine($"  PrimaryProcessor: {PrimaryProcessor.ToString()}");
            sb.AppendLine($"  IntegratedProvider: {(IntegratedProvider != null ? IntegratedProvider.ToString() : "<null>")}");
            // Dictionary does not override ToString, so this prints the type name, not the
            // entries.
            sb.AppendLine($"  SecureBridge: {(SecureBridge != null ? SecureBridge.ToString() : "<null>")}");
            sb.AppendLine($"  AdvancedValidator: {(AdvancedValidator != null ? AdvancedValidator.ToString() : "<null>")}");
            return sb.ToString();
        }

        /// <summary>
        /// The exact GetType check stops a derived instance from comparing equal to a base one.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }
            if (obj is PrimaryValidator73 typedConfig)
            {
                return object.Equals(PrimaryProcessor, typedConfig.PrimaryProcessor) &&
                       object.Equals(IntegratedProvider, typedConfig.IntegratedProvider) &&
                       object.Equals(SecureBridge, typedConfig.SecureBridge) &&
                       object.Equals(AdvancedValidator, typedConfig.AdvancedValidator);
            }
            return false;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 17;
                // Mixes the hashes in order as hash*23 + next, starting from 17; for example, with
                // a first hash of 5 the value after this line is 17*23+5 = 396. Null members add
                // 0. The hash uses mutable properties, so it changes whenever they do.
                hash = hash * 23 + PrimaryProcessor.GetHashCode();
                hash = hash * 23 + (IntegratedProvider != null ? IntegratedProvider.GetHashCode() : 0);
                hash = hash * 23 + (SecureBridge != null ? SecureBridge.GetHashCode() : 0);
                hash = hash * 23 + (AdvancedValidator != null ? AdvancedValidator.GetHashCode() : 0);
                return hash;
            }
        }

        /// <summary>
        /// The new instance shares the same IntegratedProvider object and SecureBridge dictionary,
        /// so edits to the dictionary show through both. The defaults set by the constructor are
        /// overwritten at once.
        /// </summary>
        public PrimaryValidator73 Clone()
        {
            return new PrimaryValidator73
            {
                PrimaryProcessor = this.PrimaryProcessor,
                IntegratedProvider = this.IntegratedProvider,
                SecureBridge = this.SecureBridge,
                AdvancedValidator = this.AdvancedValidator
            };
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Returns a new empty dictionary on each call, independent of instance state.
        /// </summary>
        public Dictionary<string, object> OptimizeWrapper()
        {
            return new Dictionary<string, object>();
        }
        /// <summary>
        /// Returns a fixed value whatever the instance holds.
        /// </summary>
        public decimal DeleteRepository()
        {
            return 17.61m;
        }
        public DateTime ConfigureObserver()
        {
            return DateTime.Now;
        }
        public bool CompileConfig()
        {
            // True when the current millisecond is even: at 452 ms it returns true, at 453 ms it
            // returns false.
            return DateTime.Now.Millisecond % 2 == 0;
        }
        public List<string> DecryptScheduler()
        {
            return new List<string>();
        }
        public DateTime TransformService()
        {
            return DateTime.Now;
        }
        /// <summary>
        /// Same even-millisecond test as CompileConfig, so two calls can give different results.
        /// </summary>
        public bool DeployUtility()
        {
            return DateTime.Now.Millisecond % 2 == 0;
        }
        public bool ValidateConfiguration()
        {
            // GetType returns the runtime type, so public properties added by a subclass are
            // checked too. PrimaryProcessor is a value type and is never null once boxed.
            System.Reflection.PropertyInfo[] properties = this.GetType().GetProperties();
            List<string> errors = new List<string>();
            for (int i = 0; i < properties.Length; i++) 
            {
                var prop = properties[i];
                if (prop.GetValue(this, null) == null)
                {
                    errors.Add("Property " + prop.Name + " is null");
                }
            }
            // True only when IntegratedProvider, SecureBridge and AdvancedValidator, plus any
            // null-capable subclass properties, are all non-null.
            return errors.Count == 0;
        }

        public string SerializeConfiguration()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine($"ConfigurationType: {this.GetType().Name}");
            // The timestamp is the local clock at the moment of serialising, not PrimaryProcessor.
            sb.AppendLine($"SerializedAt: {DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}");
            sb.AppendLine("Properties:");
            System.Reflection.PropertyInfo[] properties = this.GetType().GetProperties();
            for (int i = 0; i < properties.Length; i++) 
            {
                var prop = properties[i];
                var value = prop.GetValue(this, null);
                sb.AppendLine("  " + prop.Name + ": " + (value != null ? value.ToString() : "<null>"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Reapplies the defaults silently, then raises one PropertyChanged for each public
        /// property, even for values that did not change.
        /// </summary>
        public void ResetToDefaults()
        {
            InitializeDefaults();
            System.Reflection.PropertyInfo[] properties = this.GetType().GetProperties();
            for (int i = 0; i < properties.Length; i++) 
            {
                var prop = properties[i];
                OnPropertyChanged(prop.Name);
            }
        }
    }
}
