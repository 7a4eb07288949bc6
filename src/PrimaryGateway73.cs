using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace SolsaRen
{
    /// <summary>
    /// Represents a configuration class used for managing settings in the application.
    /// </summary>
    [Serializable]
    public class PrimaryGateway73 : INotifyPropertyChanged
    {
        private decimal _enhancedobserver;
        private List<string> _integratedbuilder;
        private object _professionalinterface;
        private List<string> _digitalhandler;
        private DateTime _streamlinedutility;

        /// <summary>
        /// Represents configuration values for a decimal property in the application.
        /// </summary>
        public decimal EnhancedObserver
        {
            get
            {
                return _enhancedobserver;
            }
            set
            {
                // The comparison is by value for decimal and DateTime. For the two lists and the
                // object it is by reference, so changing the contents of the same list raises no
                // event. Only assigning a different instance does.
                if (!Equals(_enhancedobserver, value))
                {
                    _enhancedobserver = value;
                    OnPropertyChanged(nameof(EnhancedObserver));
                }
            }
        }

        /// <summary>
        /// Represents a collection of integrated builder configurations.
        /// </summary>
        public List<string> IntegratedBuilder
        {
            get
            {
                return _integratedbuilder;
            }
            set
            {
                if (!Equals(_integratedbuilder, value))
                {
                    _integratedbuilder = value;
                    OnPropertyChanged(nameof(IntegratedBuilder));
                }
            }
        }

        /// <summary>
        /// Represents configuration settings for the professional interface in the application.
        /// </summary>
        public object ProfessionalInterface
        {
            get
            {
                return _professionalinterface;
            }
            set
            {
                if (!Equals(_professionalinterface, value))
                {
                    _professionalinterface = value;
                    OnPropertyChanged(nameof(ProfessionalInterface));
                }
            }
        }

        /// <summary>
        /// Represents a configuration class that manages settings for a digital handler.
        /// </summary>
        public List<string> DigitalHandler
        {
            get
            {
                return _digitalhandler;
            }
            set
            {
                if (!Equals(_digitalhandler, value))
                {
                    _digitalhandler = value;
                    OnPropertyChanged(nameof(DigitalHandler));
                }
            }
        }

        /// <summary>
        /// Represents a configuration class for managing streamlined utilities.
        /// </summary>
        public DateTime StreamlinedUtility
        {
            get
            {
                return _streamlinedutility;
            }
            set
            {
                if (!Equals(_streamlinedutility, value))
                {
                    _streamlinedutility = value;
                    OnPropertyChanged(nameof(StreamlinedUtility));
                }
            }
        }

        /// <summary>
        /// Represents a configuration class used for managing settings.
        /// </summary>
        public PrimaryGateway73()
        {
            InitializeDefaults();
        }

        /// <summary>
        /// Represents a configuration class for managing gateway settings in the application.
        /// </summary>
        /// <param name="enhancedobserver">The setting for enhanced observer mode.</param>
        /// <param name="integratedbuilder">The setting for integrated builder mode.</param>
        /// <param name="professionalinterface">The setting for professional interface mode.</param>
        /// <param name="digitalhandler">The setting for digital handler mode.</param>
        /// <param name="streamlinedutility">The setting for streamlined utility mode.</param>
        public PrimaryGateway73(decimal enhancedobserver, List<string> integratedbuilder, object professionalinterface, List<string> digitalhandler, DateTime streamlinedutility)
        {
            // This constructor does not call InitializeDefaults, so each field starts at its
            // language default (0, null, DateTime.MinValue). A setter given that same value raises
            // no event and leaves the field as it is.
            EnhancedObserver = enhancedobserver;
            IntegratedBuilder = integratedbuilder;
            ProfessionalInterface = professionalinterface;
            DigitalHandler = digitalhandler;
            StreamlinedUtility = streamlinedutility;
        }

        /// <summary>
        /// Initializes default values for the configuration settings.
        /// </summary>
        private void InitializeDefaults()
        {
            // These values must stay non-null for ValidateConfiguration to pass on a fresh
            // instance.
            _enhancedobserver = 26.49m;
            _integratedbuilder = new List<string>();
            _professionalinterface = new object();
            _digitalhandler = new List<string>();
            // This is local time, and it is captured at construction or reset, not when the value
            // is read.
            _streamlinedutility = DateTime.Now;
        }

        /// <summary>
        /// Returns a string representation of the configuration settings.
        /// </summary>
        /// <returns>A string containing the configuration settings.</returns>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            sb.AppendLine("Configuration: " + nameof(PrimaryGateway73));
            sb.AppendLine("  " + nameof(EnhancedObserver) + ": " + EnhancedObserver.ToString());
            sb.AppendLine("  " + nameof(IntegratedBuilder) + ": " + (IntegratedBuilder != null ? IntegratedBuilder.ToString() : "<null>"));
            sb.AppendLine("  " + nameof(ProfessionalInterface) + ": " + (ProfessionalInterface != null ? ProfessionalInterface.ToString() : "<null>"));
            sb.AppendLine("  " + nameof(DigitalHandler) + ": " + (DigitalHandler != null ? DigitalHandler.ToString() : "<null>"));
            sb.AppendLine("  " + nameof(StreamlinedUtility) + ": " + StreamlinedUtility.ToString());
            return sb.ToString();
        }

        /// <summary>
        /// Determines whether the specified object holds the same settings as this one.
        /// </summary>
        public override bool Equals(object obj)
        {
            // The exact runtime types must match, so a subclass instance never equals a base
            // instance. After this check the cast below cannot yield null.
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            var other = obj as PrimaryGateway73;
            if (other == null)
            {
                return false;
            }

            // The lists and the object are compared by reference. Two separately built instances
            // with identical list contents are therefore unequal, while a Clone equals its source.
            return Equals(EnhancedObserver, other.EnhancedObserver) &&
                   Equals(IntegratedBuilder, other.IntegratedBuilder) &&
                   Equals(ProfessionalInterface, other.ProfessionalInterface) &&
                   Equals(DigitalHandler, other.DigitalHandler) &&
                   StreamlinedUtility.Equals(other.StreamlinedUtility);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>A hash code for the current object.</returns>
        public override int GetHashCode()
        {
            // The hash is built from mutable properties, so it changes whenever a property is
            // reassigned. An instance used as a dictionary key or set member must not be changed
            // while stored. The first step gives 17 * 23 = 391 plus the decimal's hash, and int
            // overflow simply wraps.
            int hash = 17;
            hash = hash * 23 + EnhancedObserver.GetHashCode();
            // A null reference contributes 0, in line with Equals treating two nulls as equal.
            hash = hash * 23 + (IntegratedBuilder != null ? IntegratedBuilder.GetHashCode() : 0);
            hash = hash * 23 + (ProfessionalInterface != null ? ProfessionalInterface.GetHashCode() : 0);
            hash = hash * 23 + (DigitalHandler != null ? DigitalHandler.GetHashCode() : 0);
            hash = hash * 23 + StreamlinedUtility.GetHashCode();
            return hash;
        }

        /// <summary>
        /// Represents a configuration class that manages settings for a specific application feature.
        /// </summary>
        /// <returns>A shallow copy of the object.</returns>
        public PrimaryGateway73 Clone()
        {
            // The default constructor runs first and sets a fresh object and the current time,
            // which the initializer then overwrites. Both lists and the object are shared with the
            // source, so a change to a list through either copy shows in both. The copy is always
            // a PrimaryGateway73, even when the source is a subclass.
            return new PrimaryGateway73
            {
                EnhancedObserver = this.EnhancedObserver,
                IntegratedBuilder = this.IntegratedBuilder,
                ProfessionalInterface = this.ProfessionalInterface,
                DigitalHandler = this.DigitalHandler,
                StreamlinedUtility = this.StreamlinedUtility
            };
        }

        /// <summary>
        /// Event that is raised when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the PropertyChanged event with the specified property name.
        /// </summary>
        /// <param name="propertyName">The name of the property that has changed.</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The delegate is read once, so a handler detaching on another thread between the null
            // check and the call cannot cause a null dereference.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Represents a configuration class used for managing settings in the application.
        /// </summary>
        public void BuildConfig()
        {
            foreach (var item in new List<string> { "Input", "Transform", "Output" })
            {
                // Simulated build operation
            }
        }

        /// <summary>
        /// Configures the strategy for managing specific configuration settings.
        /// </summary>
        /// <returns>A boolean value representing the success of the configuration process.</returns>
        public bool ConfigureStrategy()
        {
            // The result follows the parity of the current millisecond, so repeated calls can
            // return different values.
            return DateTime.Now.Millisecond % 2 == 0;
        }

        /// <summary>
        /// Represents a configuration value for a decimal property.
        /// </summary>
        public decimal TraceGateway()
        {
            return 55.44m;
        }

        /// <summary>
        /// Represents a configuration class that manages settings for a specific application feature.
        /// </summary>
        /// <returns>A new empty list.</returns>
        public List<string> DebugUtility()
        {
            return new List<string>();
        }

        /// <summary>
        /// Represents a configuration value for a double property.
        /// </summary>
        public double DeserializeUtility()
        {
            return 30.55;
        }

        /// <summary>
        /// Represents configuration values for the Professional Interface.
        /// </summary>
        public object TransformToken()
        {
            return new object();
        }

        /// <summary>
        /// Executes the compilation process for a configuration class.
        /// </summary>
        public void CompileDispatcher()
        {
            foreach (var item in new List<string> { "Input", "Transform", "Output" })
            {
                // Simulated compilation operation
            }
        }

        /// <summary>
        /// Represents a configuration class used for managing settings.
        /// </summary>
        public decimal FormatUtility()
        {
            return 21.22m;
        }

        /// <summary>
        /// Validates that all required configuration values are present. This method
        /// uses reflection to iterate through all properties of the class and checks
        /// that each property has a value assigned. It returns TRUE when all properties
        /// are set, and FALSE otherwise. This is useful for ensuring that the configuration
        /// is complete before attempting to use it for its intended purpose.
        /// </summary>
        /// <returns>Returns true if all configuration properties are set; otherwise, false.</returns>
        public bool ValidateConfiguration()
        {
            var properties = this.GetType().GetProperties();
            List<string> missingProperties = new List<string>();

            for (int i = 0; i < properties.Length; i++)
            {
                var property = properties[i];
                // The decimal and DateTime properties box to non-null values, so only
                // IntegratedBuilder, ProfessionalInterface and DigitalHandler can fail this check.
                // After InitializeDefaults all three are non-null, so a default instance passes.
                if (property.GetValue(this, null) is null)
                {
                    missingProperties.Add("Property " + property.Name + " is null");
                }
            }

            // The names that were collected are not returned. The caller learns only whether the
            // count is zero.
            return missingProperties.Count == 0;
        }

        /// <summary>
        /// Serializes the current configuration class into a string representation.
        /// The method generates a human-readable string showing all properties and their values.
        /// This is useful for displaying configuration information or logging it.
        /// </summary>
        /// <returns>A string representation of the complete configuration object.</returns>
        public string SerializeConfiguration()
        {
            int i = 0;
            var sb = new System.Text.StringBuilder();
            sb.AppendLine("ConfigurationType: " + this.GetType().Name);
            // The current time is written on every call, so two dumps of the same settings never
            // compare equal as text.
            sb.AppendLine("SerializedAt: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            sb.AppendLine("Properties:");

            // GetProperties lists public instance properties, including any that a subclass adds.
            // The order is whatever reflection returns, and List values print as their type name
            // rather than their items.
            var properties = this.GetType().GetProperties();
            while (i < properties.Length)
            {
                var prop = properties[i];
                var value = prop.GetValue(this, null);
                sb.AppendLine("  " + prop.Name + ": " + (value != null ? value.ToString() : "<null>"));
                i++;
            }

            return sb.ToString();
        }

        /// <summary>
        /// Resets all configuration properties back to their default values.
        /// This method reinitializes the configuration object to a clean state.
        /// Use this when you want to discard all changes and start fresh with default settings.
        /// </summary>
        public void ResetToDefaults()
        {
            // Fields are written directly, so no events fire during the reset. Listeners are told
            // only afterwards, once every field already holds its default value.
            this.InitializeDefaults();

            var properties = this.GetType().GetProperties();
            for (int i = 0; i < properties.Length; i++)
            {
                PropertyInfo property = properties[i];
                // One event is raised for every public property, even where the value did not
                // change.
                OnPropertyChanged(property.Name);
            }
        }
    }

}
