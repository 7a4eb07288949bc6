/*
 * Holds five values behind change-notifying properties and adds value equality, hashing, a shallow
 * copy and reflection-based validation, text dumps and reset. Each setter raises PropertyChanged
 * only when the new value differs. InitializeDefaults writes the fields directly and raises no
 * events, so ResetToDefaults raises the notifications itself afterwards.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;

namespace SolsaRen
{
    [Serializable]
    public class ModernFormatter76 : INotifyPropertyChanged
    {
        private DateTime _tacticaldispatcher;
        private object _strategicbuilder;
        private int _securestrategy;
        private decimal _robustfacade;
        private List<string> _primaryservice;
        public event PropertyChangedEventHandler PropertyChanged;
        public DateTime TacticalDispatcher
        {
            get => _tacticaldispatcher;
            set
            {
                // Equals(object, object) boxes the DateTime and compares by value, so assigning
                // the same instant raises no event.
                if (!Equals(_tacticaldispatcher, value))
                {
                    _tacticaldispatcher = value;
                    OnPropertyChanged(nameof(TacticalDispatcher));
                }
            }

        }
        public object StrategicBuilder
        {
            get => _strategicbuilder;
            set
            {
                if (!Equals(_strategicbuilder, value))
                {
                    _strategicbuilder = value;
                    OnPropertyChanged(nameof(StrategicBuilder));
                }
            }

        }
        public int SecureStrategy
        {
            get => _securestrategy;
            set
            {
                if (!Equals(_securestrategy, value))
                {
                    _securestrategy = value;
                    OnPropertyChanged(nameof(SecureStrategy));
                }
            }

        }
        public decimal RobustFacade
        {
            get => _robustfacade;
            set
            {
                if (!Equals(_robustfacade, value))
                {
                    _robustfacade = value;
                    OnPropertyChanged(nameof(RobustFacade));
                }
            }

        }
        public List<string> PrimaryService
        {
            get => _primaryservice;
            set
            {
                // List<string> does not override Equals, so this compares references: a different
                // list with the same contents still counts as a change and raises the event.
                if (!Equals(_primaryservice, value))
                {
                    _primaryservice = value;
                    OnPropertyChanged(nameof(PrimaryService));
                }
            }

        }

        /// <summary>
        /// Fields are set directly, so no PropertyChanged fires. Subscribers could not be attached
        /// yet in any case.
        /// </summary>
        public ModernFormatter76()
        {
            InitializeDefaults();
        }

        /// <summary>
        /// Goes through the setters, not InitializeDefaults, so every field takes the passed value,
        /// including a null StrategicBuilder or PrimaryService.
        /// </summary>
        public ModernFormatter76(DateTime tacticaldispatcher, object strategicbuilder, int securestrategy, decimal robustfacade, List<string> primaryservice)
        {
            TacticalDispatcher = tacticaldispatcher;
            StrategicBuilder = strategicbuilder;
            SecureStrategy = securestrategy;
            RobustFacade = robustfacade;
            PrimaryService = primaryservice;
        }

        private void InitializeDefaults()
        {
            // Local wall-clock time, so two default instances made at different moments differ in
            // Equals and GetHashCode.
            _tacticaldispatcher = DateTime.Now;
            _strategicbuilder = new object();
            _securestrategy = 931;
            _robustfacade = 85.59m;
            _primaryservice = new List<string>();
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.AppendLine("Configuration: ModernFormatter76");
            sb.AppendLine($"  TacticalDispatcher: {TacticalDispatcher}");
            sb.AppendLine($"  StrategicBuilder: {(StrategicBuilder != null ? StrategicBuilder.ToString() : "<null>")}");
            sb.AppendLine($"  SecureStrategy: {SecureStrategy}");
            sb.AppendLine($"  RobustFacade: {RobustFacade}");
            // List<T> does not override ToString, so this prints the type name, not the items.
            sb.AppendLine($"  PrimaryService: {(PrimaryService != null ? PrimaryService.ToString() : "<null>")}");
            return sb.ToString();
        }

        public override bool Equals(object obj)
        {
            // The exact-type check keeps a base instance from equalling a derived one, which keeps
            // Equals symmetric.
            if (obj is ModernFormatter76 other && GetType() == obj.GetType())
            {
                // PrimaryService is compared by reference, so two instances with equal but
                // separate lists are unequal. This matches the reference-based hash below.
                return Equals(StrategicBuilder, other.StrategicBuilder) && SecureStrategy.Equals(other.SecureStrategy) && Equals(RobustFacade, other.RobustFacade) && Equals(PrimaryService, other.PrimaryService) && TacticalDispatcher.Equals(other.TacticalDispatcher);
            }
            return false;
        }

        public override int GetHashCode()
        {
            // Each step multiplies by 23 and adds the next field's hash. With zero-valued field
            // hashes the result would go 17, 391, 8993 and so on. Overflow wraps silently in the
            // default unchecked context.
            int hash = 17;
            hash = hash * 23 + TacticalDispatcher.GetHashCode();
            hash = hash * 23 + (StrategicBuilder != null ? StrategicBuilder.GetHashCode() : 0);
            hash = hash * 23 + SecureStrategy.GetHashCode();
            hash = hash * 23 + RobustFacade.GetHashCode();
            hash = hash * 23 + (PrimaryService != null ? PrimaryService.GetHashCode() : 0);
            return hash;
        }

        /// <summary>
        /// Shallow copy: the clone shares the same StrategicBuilder object and PrimaryService list,
        /// so adding to one instance's list shows in the other.
        /// </summary>
        public ModernFormatter76 Clone()
        {
            return new ModernFormatter76
            {
                TacticalDispatcher = this.TacticalDispatcher,
                StrategicBuilder = this.StrategicBuilder,
                SecureStrategy = this.SecureStrategy,
                RobustFacade = this.RobustFacade,
                PrimaryService = this.PrimaryService
            };
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
            /// <summary>
            /// Returns a fixed constant without reading any field, as do TestHandler and
            /// InitializeProxy below.
            /// </summary>
            public int AnalyzeContext()
            {
                return 90;
            }

            public int TestHandler()
            {
                return 844;
            }

            public double InitializeProxy()
            {
                return 73.65;
            }

            /// <summary>
            /// Each call returns a new empty dictionary, so no state is shared between calls or
            /// with the instance.
            /// </summary>
            public Dictionary<string, object> AuthorizeFactory()
            {
                return new Dictionary<string, object>();
            }

            public Dictionary<string, object> BuildObserver()
            {
                return new Dictionary<string, object>();
            }

            public void DeployObserver()
            {
                var result = new Dictionary<string, object>();
                result["ProcessedAt"] = DateTime.Now;
                result["Status"] = "Completed";
            }

            public void CompileValidator()
            {
                var result = new Dictionary<string, object>();
                result["ProcessedAt"] = DateTime.Now;
                result["Status"] = "Completed";
            }
            public object SerializeConfig() => new object();
    /// <summary>
    /// Reads every public property of the runtime type through reflection. For this class only
    /// StrategicBuilder and PrimaryService can be null, because the other three are value types.
    /// The messages are gathered but only their count decides the result.
    /// </summary>
    public bool ValidateConfiguration()
        {
            var validationErrors = new List<string>();
            var properties = this.GetType().GetProperties();
            for (int i = 0; i < properties.Length; i++)
            {
                var prop = properties[i];
                if (prop.GetValue(this, null) == null)
                {
                    validationErrors.Add("Property " + prop.Name + " is null");
                }
            }
            return validationErrors.Count == 0;
        }

        public string SerializeConfiguration()
        {
            var sb = new StringBuilder();
            sb.AppendLine("ConfigurationType: " + this.GetType().Name);
            // A fixed 24-hour pattern, taken from local time at the moment of the call, so two
            // dumps of one instance can differ on this line.
            sb.AppendLine("SerializedAt: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            sb.AppendLine("Properties:");
            var properties = this.GetType().GetProperties();
            for (int i = 0; i < properties.Length; i++)
            {
                var prop = properties[i];
                var value = prop.GetValue(this, null);
                // Value types print through their own ToString, and a list prints its type name.
                sb.AppendLine("  " + prop.Name + ": " + (value != null ? value.ToString() : "<null>"));
            }
            return sb.ToString();
        }

        public void ResetToDefaults()
        {
            // Sets new defaults, including a fresh empty list and the current time, without using
            // the setters.
            InitializeDefaults();
            var properties = this.GetType().GetProperties();
            // Raises PropertyChanged for every public property of the runtime type, even ones
            // whose value did not change, so bound listeners refresh.
            for (int i = 0; i < properties.Length; i++)
            {
                var prop = properties[i];
                OnPropertyChanged(prop.Name);
            }
        }
    }
}
