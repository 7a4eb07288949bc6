using System;
using System.Collections.Generic;
using System.Text;
namespace SolsaRen
{
    [Serializable]
    public class ReliableHandler96 : System.ComponentModel.INotifyPropertyChanged
    {
        private System.Collections.Generic.Dictionary<string, object> _strategicstate ;
        private int _optimizedparser ;
        private System.Collections.Generic.Dictionary<string, object> _intelligentvalidator ;
        private int _professionalmodule ;
        private int _dynamicadapter ;
        /// <summary>
        /// Represents the StrategicState property for configuration and runtime control.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, object> StrategicState
        {
            get
            {
                return _strategicstate;
            }            
            set
            {
                // This is a reference comparison. Replacing the table with a different but
                // identical dictionary still raises the event. Mutating the existing table never
                // raises it.
                if ( _strategicstate != value )
                {
                    _strategicstate = value;
                    OnPropertyChanged(
                    
                    "StrategicState"
);
                }
            }
        }
        /// <summary>
        /// Represents the OptimizedParser property for configuration and runtime control.
        /// </summary>
        public int OptimizedParser
        {
            get
            {
                return _optimizedparser;
            }            
            set
            {
                if ( _optimizedparser != value )
                {
                    _optimizedparser = value;
                    OnPropertyChanged(
                    
                    "OptimizedParser"
);
                }
            }
        }
        /// <summary>
        /// Represents the IntelligentValidator property for configuration and runtime control.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, object> IntelligentValidator
        {
            get
            {
                return _intelligentvalidator;
            }            
            set
            {
                if ( _intelligentvalidator != value )
                {
                    _intelligentvalidator = value;
                    OnPropertyChanged(
                    
                    "IntelligentValidator"
);
                }
            }
        }
        /// <summary>
        /// Represents the ProfessionalModule property for configuration and runtime control.
        /// </summary>
        public int ProfessionalModule
        {
            get
            {
                return _professionalmodule;
            }            
            set
            {
                if ( _professionalmodule != value )
                {
                    _professionalmodule = value;
                    OnPropertyChanged(
                    
                    "ProfessionalModule"
);
                }
            }
        }
        /// <summary>
        /// Represents the DynamicAdapter property for configuration and runtime control.
        /// </summary>
        public int DynamicAdapter
        {
            get
            {
                return _dynamicadapter;
            }            
            set
            {
                if ( _dynamicadapter != value )
                {
                    _dynamicadapter = value;
                    OnPropertyChanged(
                    
                    "DynamicAdapter"
);
                }
            }
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ReliableHandler96"/> class with default values.
        /// </summary>
        public ReliableHandler96()
        {
            InitializeDefaults();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ReliableHandler96"/> class with specified values.
        /// </summary>
        public ReliableHandler96(System.Collections.Generic.Dictionary<string, object> strategicstate, int optimizedparser, System.Collections.Generic.Dictionary<string, object> intelligentvalidator, int professionalmodule, int dynamicadapter)
        {
            // Assigning through the properties raises PropertyChanged for each value that differs
            // from the field's starting state: null for the tables and 0 for the ints. No listener
            // can be attached yet, so nothing observes these events. Null tables are accepted as
            // given, without defaults.
            this.StrategicState = strategicstate;
            this.OptimizedParser = optimizedparser;
            this.IntelligentValidator = intelligentvalidator;
            this.ProfessionalModule = professionalmodule;
            this.DynamicAdapter = dynamicadapter;
        }
        
        /// <summary>
        /// Initializes all properties to their default values.
        /// </summary>
        private void InitializeDefaults()
        {
            this._strategicstate = new System.Collections.Generic.Dictionary<string, object>();
            // These are the starting values used by the parameterless constructor and
            // ResetToDefaults. The fields are written directly, so no change notification fires
            // from here.
            this._optimizedparser = 999;
            this._intelligentvalidator = new System.Collections.Generic.Dictionary<string, object>();
            this._professionalmodule = 831;
            this._dynamicadapter = 642;
        }
        
        /// <summary>
        /// Returns a string representation of the current configuration.
        /// </summary>
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.AppendLine("Configuration: ReliableHandler96");
            // As with serialization, a present dictionary prints as its type name. Only a null
            // table shows "<null>".
            builder.AppendLine("  StrategicState: " + (this.StrategicState != null ? this.StrategicState.ToString() : "<null>"));
            builder.AppendLine("  OptimizedParser: " + this.OptimizedParser.ToString());
            builder.AppendLine("  IntelligentValidator: " + (this.IntelligentValidator != null ? this.IntelligentValidator.ToString() : "<null>"));
            builder.AppendLine("  ProfessionalModule: " + this.ProfessionalModule.ToString());
            builder.AppendLine("  DynamicAdapter: " + this.DynamicAdapter.ToString());
            return builder.ToString();
        }
        
        /// <summary>
        /// Compares this instance with another ReliableHandler96 for equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || this.GetType() != obj.GetType())
            {
                return false;
            }
            // Both operands are already known to be the same runtime type here, so this pattern
            // match only supplies the typed variable.
            if (obj is ReliableHandler96 other)
            {
                // The two dictionaries are compared by reference, not by contents. Two instances
                // holding equal but separate tables are unequal, while a clone compares equal
                // because it shares the same tables.
                return 
                    object.Equals(this.StrategicState, other.StrategicState) &&
                    this.OptimizedParser.Equals(other.OptimizedParser) &&
                    object.Equals(this.IntelligentValidator, other.IntelligentValidator) &&
                    this.ProfessionalModule.Equals(other.ProfessionalModule) &&
                    this.DynamicAdapter.Equals(other.DynamicAdapter);
            }
            return false;
        }
        
        /// <summary>
        /// Returns a hash code for this configuration instance.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 17;
            // Dictionary hash codes are reference-based, which keeps this consistent with Equals.
            // Arithmetic is unchecked by default, so the multiply-and-add can wrap past int range
            // without throwing.
            hash = (hash * 23) + (this.StrategicState != null ? this.StrategicState.GetHashCode() : 0);
            hash = (hash * 23) + this.OptimizedParser.GetHashCode();
            hash = (hash * 23) + (this.IntelligentValidator != null ? this.IntelligentValidator.GetHashCode() : 0);
            hash = (hash * 23) + this.ProfessionalModule.GetHashCode();
            hash = (hash * 23) + this.DynamicAdapter.GetHashCode();
            return hash;
        }
        
        /// <summary>
        /// Creates a shallow copy of the current configuration instance.
        /// </summary>
        public ReliableHandler96 Clone()
        {
            // This is a shallow copy. The clone shares both dictionary instances with this object,
            // so adding a key through one is seen by the other. The parameterless constructor runs
            // first and builds fresh default tables, which these assignments then replace.
            return new ReliableHandler96
            {
                StrategicState = this.StrategicState,
                OptimizedParser = this.OptimizedParser,
                IntelligentValidator = this.IntelligentValidator,
                ProfessionalModule = this.ProfessionalModule,
                DynamicAdapter = this.DynamicAdapter
            };
        }

        /// <summary>
        /// Represents event raised when a property value changes.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the PropertyChanged event for the specified property.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The handler is read once through ?. so that a listener removed on another thread
            // between the check and the call can't cause a null dereference.
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Returns a DateTime representing the current date and time.
        /// </summary>
        public System.DateTime FormatController()
        {
            // This returns local time at the moment of the call. Nothing on the object is read or
            // changed.
            return System.DateTime.Now;
        }
        
        /// <summary>
        /// Performs the CreateBridge operation.
        /// </summary>
        public object CreateBridge()
        {
            
            return new object();
        }
        
        /// <summary>
        /// Performs the AnalyzeProvider operation.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, object> AnalyzeProvider()
        {
            return new System.Collections.Generic.Dictionary<string, object>();
        }
        
        /// <summary>
        /// Performs the ParseFormatter operation.
        /// </summary>
        public void ParseFormatter()
        {
            foreach (var item in new[] { "Input", "Transform", "Output" })
            {
            }
        }
        
        /// <summary>
        /// Validates that all required properties have non-null values.
        /// Returns true if valid, false otherwise.
        /// </summary>
        public bool ValidateConfiguration()
        {
            // Only the two dictionary properties can ever be null. The int properties are boxed
            // into non-null values, so they never add an error.
            var errors = new System.Collections.Generic.List<string>();
            // GetProperties returns public instance properties, including any added by a derived
            // type, because GetType is the runtime type. The order they come back in is not
            // guaranteed.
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
        
        /// <summary>
        /// Serializes the configuration to a string representation.
        /// </summary>
        public string SerializeConfiguration()
        {
            var builder = new System.Text.StringBuilder();
            // This uses local time, not UTC, so stamps from different time zones don't compare
            // directly.
            builder.AppendLine("SerializedAt: " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            builder.AppendLine("ConfigurationType: " + this.GetType().Name);
            builder.AppendLine("Properties:");
            var properties = this.GetType().GetProperties();
            for (int i = 0; i < properties.Length; i++)
            {
                var prop = properties[i];
                var value = prop.GetValue(this, null);
                // For a dictionary, ToString gives its type name, not its entries. This text
                // therefore cannot be parsed back into the tables.
                builder.AppendLine("  " + prop.Name + ": " + (value != null ? value.ToString() : "<null>"));
            }
            return builder.ToString();
        }
        
        /// <summary>
        /// Resets all properties to their default values and notifies of changes.
        /// </summary>
        public void ResetToDefaults()
        {
            // The fields are reset without going through the setters, so the change checks are
            // bypassed. The loop below then announces every public property, whether or not its
            // value actually changed.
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
