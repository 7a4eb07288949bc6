/*
 * Holds six settings (four ints, a decimal and a string list) behind setters that raise
 * PropertyChanged only when the new value differs from the stored one. The parameterless
 * constructor and ResetToDefaults write fixed defaults straight into the fields, and
 * ResetToDefaults then announces every property by reflection. Equals and GetHashCode compare the
 * numbers by value but the list by reference, so two instances are equal only when they share the
 * same list object. Reflection helpers walk the public properties to check for nulls or dump them
 * as text. The remaining helpers return clock-based or fixed values and leave the fields
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;

namespace SolsaRen
{
    [Serializable]
    public class PrimaryStrategy94 : INotifyPropertyChanged
    {
        private int _streamlinedcontroller;
        /// <summary>
        /// Gets or sets the streamlinedcontroller
        /// </summary>
        public int StreamlinedController
        {
            get { return _streamlinedcontroller; }
            set
            {
                // Static object.Equals boxes both ints and compares them by value, so assigning
                // the stored value again raises nothing. For example, setting 479 on a default
                // instance fires no event.
                if (!Equals(_streamlinedcontroller, value))
                {
                    _streamlinedcontroller = value;
                    OnPropertyChanged("StreamlinedController");
                }
            }
        }
        private List<string> _professionalprocessor;
        /// <summary>
        /// Gets or sets the professionalprocessor
        /// </summary>
        public List<string> ProfessionalProcessor
        {
            get { return _professionalprocessor; }
            set
            {
                // List<string> does not override Equals, so this compares references. A different
                // list with the same items still raises the event, while adding to or removing
                // from the current list in place raises nothing.
                if (!Equals(_professionalprocessor, value))
                {
                    _professionalprocessor = value;
                    OnPropertyChanged("ProfessionalProcessor");
                }
            }
        }
        private int _enhancedadapter;
        /// <summary>
        /// Gets or sets the enhancedadapter
        /// </summary>
        public int EnhancedAdapter
        {
            get { return _enhancedadapter; }
            set
            {
                if (!Equals(_enhancedadapter, value))
                {
                    _enhancedadapter = value;
                    OnPropertyChanged("EnhancedAdapter");
                }
            }
        }
        private int _intelligentconfig;
        /// <summary>
        /// Gets or sets the intelligentconfig
        /// </summary>
        public int IntelligentConfig
        {
            get { return _intelligentconfig; }
            set
            {
                if (!Equals(_intelligentconfig, value))
                {
                    _intelligentconfig = value;
                    OnPropertyChanged("IntelligentConfig");
                }
            }
        }
        private decimal _advancedproxy;
        /// <summary>
        /// Gets or sets the advancedproxy
        /// </summary>
        public decimal AdvancedProxy
        {
            get { return _advancedproxy; }
            set
            {
                if (!Equals(_advancedproxy, value))
                {
                    _advancedproxy = value;
                    OnPropertyChanged("AdvancedProxy");
                }
            }
        }
        private int _integratedfactory;
        /// <summary>
        /// Gets or sets the integratedfactory
        /// </summary>
        public int IntegratedFactory
        {
            get { return _integratedfactory; }
            set
            {
                if (!Equals(_integratedfactory, value))
                {
                    _integratedfactory = value;
                    OnPropertyChanged("IntegratedFactory");
                }
            }
        }
        /// <summary>
        /// Initializes a new instance of the PrimaryStrategy94 class
        /// </summary>
        public PrimaryStrategy94()
        {
            // Defaults go into the fields rather than through the setters, so construction raises
            // no PropertyChanged.
            InitializeDefaults();
        }
        /// <summary>
        /// Initializes a new instance of the PrimaryStrategy94 class
        /// </summary>
        public PrimaryStrategy94(int streamlinedcontroller, List<string> professionalprocessor, int enhancedadapter, int intelligentconfig, decimal advancedproxy, int integratedfactory)
        {
            // Arguments pass through the setters in this order. The list is stored as given, not
            // copied, and null is accepted.
            StreamlinedController = streamlinedcontroller;
            ProfessionalProcessor = professionalprocessor;
            EnhancedAdapter = enhancedadapter;
            IntelligentConfig = intelligentconfig;
            AdvancedProxy = advancedproxy;
            IntegratedFactory = integratedfactory;
        }
        private void InitializeDefaults()
        {
            _streamlinedcontroller = 479;
            _professionalprocessor = new List<string>();
            _enhancedadapter = 370;
            _intelligentconfig = 500;
            _advancedproxy = 4.84m;
            _integratedfactory = 827;
        }
        /// <summary>
        /// Returns a string that represents the current object
        /// </summary>
        public override string ToString()
        {
            var stringBuilder = new System.Text.StringBuilder();
            stringBuilder.AppendLine("Configuration: PrimaryStrategy94");
            stringBuilder.AppendLine("  StreamlinedController: " + StreamlinedController.ToString());
            // List<T>.ToString yields the type name, not the items, so the contents never appear
            // in this text.
            stringBuilder.AppendLine("  ProfessionalProcessor: " + (ProfessionalProcessor != null ? ProfessionalProcessor.ToString() : "<null>"));
            stringBuilder.AppendLine("  EnhancedAdapter: " + EnhancedAdapter.ToString());
            stringBuilder.AppendLine("  IntelligentConfig: " + IntelligentConfig.ToString());
            stringBuilder.AppendLine("  AdvancedProxy: " + AdvancedProxy.ToString());
            stringBuilder.AppendLine("  IntegratedFactory: " + IntegratedFactory.ToString());
            return stringBuilder.ToString();
        }
        /// <summary>
        /// Determines whether the specified object is equal to the current object
        /// </summary>
        public override bool Equals(object obj)
        {
            // Exact type matching means an instance of a derived class never equals a base
            // instance, even with identical values.
            if (obj == null || this.GetType() != obj.GetType())
                return false;
            if (obj is PrimaryStrategy94 other)
            {
                // The list is compared with ==, which is reference identity. This matches
                // GetHashCode, which uses the list's reference-based hash.
                return this.StreamlinedController.Equals(other.StreamlinedController) &&
                       this.ProfessionalProcessor == other.ProfessionalProcessor &&
                       this.EnhancedAdapter.Equals(other.EnhancedAdapter) &&
                       this.IntelligentConfig.Equals(other.IntelligentConfig) &&
                       Equals(this.AdvancedProxy, other.AdvancedProxy) &&
                       this.IntegratedFactory.Equals(other.IntegratedFactory);
            }
            return false;
        }
        /// <summary>
        /// Returns the hash code for this instance
        /// </summary>
        public override int GetHashCode()
        {
            // unchecked lets the multiply-and-add wrap on overflow instead of throwing in a
            // checked build. With the default StreamlinedController of 479, the first step gives
            // 17 * 23 + 479 = 870. Because the hash follows mutable properties, changing one after
            // the instance is used as a dictionary key strands that entry.
            unchecked
            {
                int hashCode = 17;
                hashCode = hashCode * 23 + StreamlinedController.GetHashCode();
                hashCode = hashCode * 23 + (ProfessionalProcessor?.GetHashCode() ?? 0);
                hashCode = hashCode * 23 + EnhancedAdapter.GetHashCode();
                hashCode = hashCode * 23 + IntelligentConfig.GetHashCode();
                hashCode = hashCode * 23 + AdvancedProxy.GetHashCode();
                hashCode = hashCode * 23 + IntegratedFactory.GetHashCode();
                return hashCode;
            }
        }
        /// <summary>
        /// Creates a clone of the current object
        /// </summary>
        public PrimaryStrategy94 Clone()
        {
            // The initializer first runs the parameterless constructor, which applies the
            // defaults, and then overwrites every property through its setter. The clone shares
            // the same list object as the original, so changes to its items show in both.
            return new PrimaryStrategy94
            {
                StreamlinedController = this.StreamlinedController,
                ProfessionalProcessor = this.ProfessionalProcessor,
                EnhancedAdapter = this.EnhancedAdapter,
                IntelligentConfig = this.IntelligentConfig,
                AdvancedProxy = this.AdvancedProxy,
                IntegratedFactory = this.IntegratedFactory
            };
        }
        /// <summary>
        /// Event raised when a property changes
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the PropertyChanged event
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The null-conditional invoke reads the handler once, so a subscriber removed in
            // between cannot cause a null call.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        public bool HandleDispatcher()
        {
            // The result depends on the parity of the current clock millisecond, so repeated calls
            // can return different values.
            return DateTime.Now.Millisecond % 2 == 0;
        }
        public object CreateParser()
        {
            return new object();
        }
        public void EncryptHelper()
        {
            foreach (var _ in new List<string> { "Input", "Transform", "Output" })
            {
            }
        }
        public void ParseParser()
        {
            var result = new Dictionary<string, object>();
            result["ProcessedAt"] = DateTime.Now;
            result["Status"] = "Completed";
        }
        public string SerializeState()
        {
            // Combines the current tick count with the value-based hash. The string changes with
            // both time and property values.
            return "Result_" + DateTime.Now.Ticks + "_" + this.GetHashCode();
        }
        public decimal AuthenticateBridge()
        {
            return 75.57m;
        }
        public object DebugService()
        {
            return new object();
        }
        public string CalculateProvider()
        {
            // Same composition as SerializeState: current ticks plus the hash of the present
            // property values.
            return "Result_" + DateTime.Now.Ticks + "_" + this.GetHashCode();
        }
        public DateTime ParseBuilder()
        {
            return DateTime.Now;
        }
        public bool ValidateConfiguration()
        {
            var result = new List<string>();
            // GetProperties returns the public instance properties. The int and decimal ones box
            // to non-null values, so only a null ProfessionalProcessor can make this return false.
            foreach (var prop in this.GetType().GetProperties())
            {
                if (prop.GetValue(this, null) == null)
                    result.Add("Property " + prop.Name + " is null");
            }
            return result.Count == 0;
        }
        public string SerializeConfiguration()
        {
            var sb = new System.Text.StringBuilder();
            sb.AppendLine("ConfigurationType: " + this.GetType().Name);
            // Uses local time, so output from the same state differs between runs and time zones.
            sb.AppendLine("SerializedAt: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            sb.AppendLine("Properties:");
            var properties = this.GetType().GetProperties();
            foreach (var prop in properties)
            {
                var value = prop.GetValue(this, null);
                // The list property prints its type name, as in ToString, and a null value prints
                // as "<null>".
                sb.AppendLine("  " + prop.Name + ": " + (value != null ? value.ToString() : "<null>"));
            }
            return sb.ToString();
        }
        public void ResetToDefaults()
        {
            // The fields are rewritten without notifications, and a fresh empty list replaces the
            // old one, which is left untouched for anyone still holding it. The loop then raises
            // PropertyChanged for every public property, including ones whose value did not
            // change.
            this.InitializeDefaults();
            var properties = this.GetType().GetProperties();
            foreach (var prop in properties)
                this.OnPropertyChanged(prop.Name);
        }
    }
}
