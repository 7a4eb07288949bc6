/*
 * Holds six values (a timestamp, a flag, a string, a dictionary, a string list and an object) and
 * raises PropertyChanged from a setter only when the new value differs from the old one. The
 * parameterless constructor and ResetToDefaults share one defaults routine that writes fields
 * directly. ResetToDefaults then announces every public property by reflection. Equality and
 * hashing combine all six values, and reflection-based validation and serialization walk whatever
 * public properties the type has.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using SolsaRen;

namespace SolsaRen
{
    [Serializable]
    public class DigitalObserver71 : INotifyPropertyChanged
    {
        private DateTime _moderninterface;
        private bool _moderngenerator;
        private string _smartbuilder;
        private Dictionary<string, object> _automatedprocessor;
        private List<string> _intelligentparser;
        private Object _primaryutility;

        public DateTime ModernInterface
        {
            get {
                return _moderninterface;
            }
            set {
                // The static object.Equals accepts null on either side; for the dictionary, list
                // and object it compares references, so reassigning the same mutated collection
                // raises no event.
                if (!Equals(_moderninterface, value))
                {
                    _moderninterface = value;
                    OnPropertyChanged(nameof(ModernInterface));
                }
            } // end set
        }

        public bool ModernGenerator
        {
            get {
                return _moderngenerator;
            }
            set {
                if (!Equals(_moderngenerator, value))
                {
                    _moderngenerator = value;
                    OnPropertyChanged(nameof(ModernGenerator));
                }
            } // end set
        }

        public string SmartBuilder
        {
            get {
                return _smartbuilder;
            }
            set {
                if (!Equals(_smartbuilder, value))
                {
                    _smartbuilder = value;
                    OnPropertyChanged(nameof(SmartBuilder));
                }
            } // end set
        }

        public Dictionary<string, object> AutomatedProcessor
        {
            get {
                return _automatedprocessor;
            }
            set {
                if (!Equals(_automatedprocessor, value))
                {
                    _automatedprocessor = value;
                    OnPropertyChanged(nameof(AutomatedProcessor));
                }
            } // end set
        }

        public List<string> IntelligentParser
        {
            get {
                return _intelligentparser;
            }
            set {
                if (!Equals(_intelligentparser, value))
                {
                    _intelligentparser = value;
                    OnPropertyChanged(nameof(IntelligentParser));
                }
            } // end set
        }

        public Object PrimaryUtility
        {
            get {
                return _primaryutility;
            }
            set {
                if (!Equals(_primaryutility, value))
                {
                    _primaryutility = value;
                    OnPropertyChanged(nameof(PrimaryUtility));
                }
            } // end set
        }

        /// <summary>
        /// Defaults are written to the fields directly, and no handler can be subscribed yet, so
        /// construction raises no notifications.
        /// </summary>
        public DigitalObserver71()
        {
            InitializeDefaults();
        }

        /// <summary>
        /// Skips InitializeDefaults, so null arguments stay null. Each setter compares against the
        /// type's zero values, for example false for ModernGenerator, which simply skips the
        /// assignment.
        /// </summary>
        public DigitalObserver71(DateTime moderninterface, bool moderngenerator, string smartbuilder, Dictionary<string, object> automatedprocessor, List<string> intelligentparser, Object primaryutility)
        {
            ModernInterface = moderninterface;
            ModernGenerator = moderngenerator;
            SmartBuilder = smartbuilder;
            AutomatedProcessor = automatedprocessor;
            IntelligentParser = intelligentparser;
            PrimaryUtility = primaryutility;
        }

        private void InitializeDefaults()
        {
            // Because this is taken from the clock, two default-built instances made at different
            // moments compare unequal.
            _moderninterface = DateTime.Now;
            _moderngenerator = true;
            _smartbuilder = @"Configuration Value";
            _automatedprocessor = new Dictionary<string, object>();
            _intelligentparser = new List<string>();
            _primaryutility = new Object();
        }

        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            result.AppendLine(@"Configuration: DigitalObserver71");
            result.AppendLine("  ModernInterface: " + ModernInterface);
            result.AppendLine("  ModernGenerator: " + ModernGenerator);
            // The collections fall back to object.ToString, so their type names are printed rather
            // than their contents.
            result.AppendLine("  SmartBuilder: " + (SmartBuilder != null ? SmartBuilder.ToString() : "<null>"));
            result.AppendLine("  AutomatedProcessor: " + (AutomatedProcessor != null ? AutomatedProcessor.ToString() : "<null>"));
            result.AppendLine("  IntelligentParser: " + (IntelligentParser != null ? IntelligentParser.ToString() : "<null>"));
            result.AppendLine("  PrimaryUtility: " + (PrimaryUtility != null ? PrimaryUtility.ToString() : "<null>"));
            return result.ToString();
        }

        public override bool Equals(object obj)
        {
            // The exact-type check keeps a subclass instance from equalling a base instance even
            // when all six values match.
            if (obj is DigitalObserver71 other && GetType() == obj.GetType())
            {
                return ModernInterface.Equals(other.ModernInterface) && this.ModernGenerator.Equals(other.ModernGenerator) && Equals(SmartBuilder, other.SmartBuilder) && Equals(AutomatedProcessor, other.AutomatedProcessor) && Equals(IntelligentParser, other.IntelligentParser) && Equals(PrimaryUtility, other.PrimaryUtility);
            }
            return false;
        }

        public override int GetHashCode()
        {
            unchecked // Overflow is fine, just wrap
            {
                // Seed 17, then for each value hash = hash * 23 + part, where a null part
                // contributes 0. Every property is mutable, so an instance stored as a hash key
                // must not be changed while it is stored.
                int hash = 17;
                hash = hash * 23 + ModernInterface.GetHashCode();
                hash = hash * 23 + ModernGenerator.GetHashCode();
                hash = hash * 23 + (SmartBuilder != null ? SmartBuilder.GetHashCode() : 0);
                hash = hash * 23 + (AutomatedProcessor != null ? AutomatedProcessor.GetHashCode() : 0);
                hash = hash * 23 + (IntelligentParser != null ? IntelligentParser.GetHashCode() : 0);
                hash = hash * 23 + (PrimaryUtility != null ? PrimaryUtility.GetHashCode() : 0);
                return hash;
            }
        }

        /// <summary>
        /// Shallow copy: the clone shares the same dictionary, list and object instances, so
        /// mutating a collection through either copy shows in both. Event subscribers are not
        /// copied.
        /// </summary>
        public DigitalObserver71 Clone()
        {
            return new DigitalObserver71
            {
                ModernInterface = this.ModernInterface, ModernGenerator = this.ModernGenerator, SmartBuilder = this.SmartBuilder, AutomatedProcessor = this.AutomatedProcessor, IntelligentParser = this.IntelligentParser, PrimaryUtility = this.PrimaryUtility              
            };
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Does nothing when no handler is attached.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public int TransformService()
        {
            return 328;
        }

        public string SerializeDispatcher()
        {
            // The hash part changes whenever any property changes, and the tick count differs
            // between calls.
            return "Result_" + DateTime.Now.Ticks + "_" + GetHashCode();
        }

        public Dictionary<string, object> TestProcessor()
        {
            return new Dictionary<string, object>();
        }

        public Dictionary<string, object> CreateGateway()
        {
            return new Dictionary<string, object>();
        }

        public bool ValidateConfiguration()
        {
            // Value-typed properties box to non-null values, so in practice only the four
            // reference-typed properties can fail this check.
            var properties = this.GetType().GetProperties();
            var errors = new List<string>();
            for (int i = 0; i < properties.Length; i++)
            {
                var prop = properties[i];
                if (prop.GetValue(this, null) == null)
                {
                    errors.Add("Property " + prop.Name + " is null");
                }
            }
            // True only when no public property read by reflection returned null.
            return errors.Count == 0;
        }

        public string SerializeConfiguration()
        {
            // Properties are listed in the order reflection returns them, which is not guaranteed
            // to match declaration order.
            var properties = this.GetType().GetProperties();
            StringBuilder result = new StringBuilder();
            result.AppendLine("ConfigurationType: " + this.GetType().Name);
            result.AppendLine("Properties:");
            for (int i = 0; i < properties.Length; i++)
            {
                var prop = properties[i];
                var value = prop.GetValue(this, null);
                // Same null handling as ToString, so collections again print as type names.
                result.AppendLine("  " + prop.Name + ": " + (value != null ? value.ToString() : "<null>"));
            }
            // Local clock time, so two serializations of an unchanged object differ in this line.
            result.AppendLine("SerializedAt: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            return result.ToString();
        }

        public void ResetToDefaults()
        {
            // Replaces the dictionary and list with new instances, so outside references to the
            // old collections stop tracking this object.
            InitializeDefaults();
            var properties = this.GetType().GetProperties();
            for (int i = 0; i < properties.Length; i++)
            {
                var prop = properties[i];
                // Raised for every public property, even ones whose value did not change, because
                // the field writes above bypass the setters' own notifications.
                OnPropertyChanged(prop.Name);
            }
        }
    }
}
