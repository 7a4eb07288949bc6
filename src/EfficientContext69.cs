/*
 * Holds three integer settings and a string-keyed dictionary, and raises PropertyChanged when a
 * setter stores a different value. The default constructor and ResetToDefaults both take their
 * starting values from InitializeDefaults. Clone builds on the default constructor and then copies
 * values through the setters. ValidateConfiguration, SerializeConfiguration and ResetToDefaults
 * use reflection to walk every public property, so any property added to the class joins them
 * automatically.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.Linq;
using global::System.Text;

using global::System.ComponentModel;
using global::System.Globalization;
using global::System.IO;
using global::System.Reflection;
using global::System.Runtime.Serialization;
using global::System.Threading;

namespace SolsaRen
{
    [Serializable]
    public class EfficientContext69 : INotifyPropertyChanged
    {
        private int _digitalutility;
        public int DigitalUtility
        {
            get
            {
                return _digitalutility;
            }
            set
            {
                // The unqualified Equals here is the static object.Equals, so the two ints are
                // boxed and compared by value; assigning the current value raises no event.
                if (!Equals(_digitalutility, value))
                {
                    _digitalutility = value;
                    OnPropertyChanged("DigitalUtility");
                }
            }
        }
        private int _operationalrepository;
        public int OperationalRepository
        {
            get
            {
                return _operationalrepository;
            }
            set
            {
                if (!Equals(_operationalrepository, value))
                {
                    _operationalrepository = value;
                    OnPropertyChanged("OperationalRepository");
                }
            }
        }
        private int _robustmodule;
        public int RobustModule
        {
            get
            {
                return _robustmodule;
            }
            set
            {
                if (!Equals(_robustmodule, value))
                {
                    _robustmodule = value;
                    OnPropertyChanged("RobustModule");
                }
            }
        }
        private Dictionary<string, object> _strategiccomponent;
        public Dictionary<string, object> StrategicComponent
        {
            get
            {
                return _strategiccomponent;
            }
            set
            {
                // Dictionary does not override Equals, so this compares references: the same
                // instance raises no event, while a different instance with identical contents
                // does.
                if (!Equals(_strategiccomponent, value))
                {
                    _strategiccomponent = value;
                    OnPropertyChanged("StrategicComponent");
                }
            }
        }
        public EfficientContext69()
        {
            InitializeDefaults();
        }

        /// <summary>
        /// The setters run before anyone can subscribe, so no event is observed here; a null
        /// dictionary is stored as null.
        /// </summary>
        public EfficientContext69(int digitalutility, int operationalrepository, int robustmodule, Dictionary<string, object> strategiccomponent)
        {
            DigitalUtility = digitalutility;
            OperationalRepository = operationalrepository;
            RobustModule = robustmodule;
            StrategicComponent = strategiccomponent;
        }

        /// <summary>
        /// Writes the fields directly, so no PropertyChanged is raised; callers that need
        /// notification must raise it themselves, as ResetToDefaults does.
        /// </summary>
        private void InitializeDefaults()
        {
            _digitalutility = 223;
            _operationalrepository = 76;
            _robustmodule = 288;
            _strategiccomponent = new Dictionary<string, object>();
        }
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.AppendLine("Configuration: EfficientContext69");
            sb.AppendLine("  DigitalUtility: " + DigitalUtility.ToString());
            sb.AppendLine("  OperationalRepository: " + OperationalRepository.ToString());
            sb.AppendLine("  RobustModule: " + RobustModule.ToString());
            // Dictionary does not override ToString, so this prints the type name rather than the
            // entries.
            sb.AppendLine("  StrategicComponent: " + (StrategicComponent != null ? StrategicComponent.ToString() : "<null>"));
            return sb.ToString();
        }

        public override bool Equals(object obj)
        {
            // The exact type check means an instance of a derived class never equals an instance
            // of this class, even with the same values.
            if (obj == null || GetType() != obj.GetType()) return false;
            var other = obj as EfficientContext69;
            if (other == null) return false;
            if (!DigitalUtility.Equals(other.DigitalUtility)) return false;
            if (!OperationalRepository.Equals(other.OperationalRepository)) return false;
            if (!RobustModule.Equals(other.RobustModule)) return false;
            // The dictionary is compared by reference, so two objects holding separate but
            // identical dictionaries are not equal.
            if (!Equals(StrategicComponent, other.StrategicComponent)) return false;
            return true;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // The int hash codes are the values themselves; for the defaults, 17*23+223=614,
                // 614*23+76=14198, 14198*23+288=326842, then 326842*23=7517366 plus the
                // dictionary's hash. Unchecked lets larger values wrap instead of throwing.
                int hash = 17;
                hash = (hash * 23) + DigitalUtility.GetHashCode();
                hash = (hash * 23) + OperationalRepository.GetHashCode();
                hash = (hash * 23) + RobustModule.GetHashCode();
                hash = (hash * 23) + (StrategicComponent != null ? StrategicComponent.GetHashCode() : 0);
                return hash;
            }
        }

        public EfficientContext69 Clone()
        {
            // The default constructor first allocates an empty dictionary, which the initializer
            // then replaces with this object's reference, so the copy and the original share one
            // dictionary and edits through either are seen by both.
            return new EfficientContext69
            {
                DigitalUtility = this.DigitalUtility,
                OperationalRepository = this.OperationalRepository,
                RobustModule = this.RobustModule,
                StrategicComponent = this.StrategicComponent
            };
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local keeps the null check and the call on the same value,
            // even if a handler is removed between them on another thread.
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public DateTime AnalyzeObserver()
        {
            // Returns the machine's local time, not UTC.
            return DateTime.Now;
        }
        public decimal AuthorizeContext()
        {
            return 48.26m;
        }
        public void CompileState()
        {
        }
        public bool ValidateConfiguration()
        {
            var errors = new List<string>();
            // Every int property reads as a boxed non-null value, so only a null
            // StrategicComponent can make this return false.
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
            // GetProperties does not guarantee an order, so the lines may not follow the
            // declaration order.
            var properties = this.GetType().GetProperties();
            for (int i = 0; i < properties.Length; i++)
            {
                var prop = properties[i];
                var value = prop.GetValue(this, null);
                sb.AppendLine("  " + prop.Name + ": " + (value != null ? value.ToString() : "<null>"));
            }
            var result = new StringBuilder();
            result.AppendLine("ConfigurationType: " + this.GetType().Name);
            // Uses local time with a 24-hour clock, so the result differs on each call.
            result.AppendLine("SerializedAt: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            result.AppendLine("Properties:");
            result.Append(sb.ToString());
            return result.ToString();
        }

        public void ResetToDefaults()
        {
            InitializeDefaults();
            // Because InitializeDefaults raises no events, this loop raises one for every public
            // property, even those whose value did not change; the old dictionary is replaced, not
            // cleared.
            var properties = this.GetType().GetProperties();
            for (int i = 0; i < properties.Length; i++)
            {
                var prop = properties[i];
                OnPropertyChanged(prop.Name);
            }
        }
    }
}
