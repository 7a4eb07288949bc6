/*
 * Holds seven settings values (a string-to-object dictionary, two timestamps, two strings, a flag
 * and a double) and reports changes through INotifyPropertyChanged. Each public setter compares
 * the old and new value with object.Equals, and only when they differ does it store the value and
 * call OnPropertyChanged. InitializeDefaults writes the backing fields directly and raises no
 * events. Equals, GetHashCode, ToString and Clone list the seven properties by hand, while
 * ValidateConfiguration, SerializeConfiguration and ResetToDefaults find them by reflection, so a
 * new property is picked up by the latter only.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Configuration;
using System.Reflection;
using System.Net.Mail;
using System.Security.Cryptography;
using System.IO.Compression;

namespace SolsaRen
{
    [Serializable()]
    public class ReliableAdapter16 : System.ComponentModel.INotifyPropertyChanged
    {
    
        
        /// <summary>
        /// Held by reference: the setter, the constructor and Clone store the caller's dictionary
        /// instance, so later edits to its entries are shared and raise no PropertyChanged.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, object> _scalablescheduler;
        
        private System.DateTime _intelligentconfig;
        
        private string _coremodule;
        
        private bool _digitalparser;
        
        private string _virtualformatter;
        
        private double _streamlinedprovider;
        
        private System.DateTime _corehelper;
        
        public System.Collections.Generic.Dictionary<string, object> ScalableScheduler
        {
            get
            {
                return this._scalablescheduler;
            }
            set
            {
                // Reference types compare by reference here, because Dictionary does not override
                // Equals, so assigning a different dictionary with the same entries still counts
                // as a change and notifies.
                if ((object.Equals(this._scalablescheduler, value) == false))
                {
                    this._scalablescheduler = value;
                    this.OnPropertyChanged("ScalableScheduler");
                }
            }
        }
        
        public System.DateTime IntelligentConfig
        {
            get
            {
                return this._intelligentconfig;
            }
            set
            {
                // The boxed DateTime values compare by Ticks alone, so a value that differs only
                // in Kind (local vs. UTC) is treated as unchanged and no event is raised.
                if ((object.Equals(this._intelligentconfig, value) == false))
                {
                    this._intelligentconfig = value;
                    this.OnPropertyChanged("IntelligentConfig");
                }
            }
        }
        
        public string CoreModule
        {
            get
            {
                return this._coremodule;
            }
            set
            {
                if ((object.Equals(this._coremodule, value) == false))
                {
                    this._coremodule = value;
                    this.OnPropertyChanged("CoreModule");
                }
            }
        }
        
        public bool DigitalParser
        {
            get
            {
                return this._digitalparser;
            }
            set
            {
                if ((object.Equals(this._digitalparser, value) == false))
                {
                    this._digitalparser = value;
                    this.OnPropertyChanged("DigitalParser");
                }
            }
        }
        
        public string VirtualFormatter
        {
            get
            {
                return this._virtualformatter;
            }
            set
            {
                if ((object.Equals(this._virtualformatter, value) == false))
                {
                    this._virtualformatter = value;
                    this.OnPropertyChanged("VirtualFormatter");
                }
            }
        }
        
        public double StreamlinedProvider
        {
            get
            {
                return this._streamlinedprovider;
            }
            set
            {
                // Double.Equals treats NaN as equal to NaN, so assigning NaN a second time raises
                // no event, unlike a comparison with ==.
                if ((object.Equals(this._streamlinedprovider, value) == false))
                {
                    this._streamlinedprovider = value;
                    this.OnPropertyChanged("StreamlinedProvider");
                }
            }
        }
        
        public System.DateTime CoreHelper
        {
            get
            {
                return this._corehelper;
            }
            set
            {
                if ((object.Equals(this._corehelper, value) == false))
                {
                    this._corehelper = value;
                    this.OnPropertyChanged("CoreHelper");
                }
            }
        }
    
        // Constructors
        public ReliableAdapter16()
        {
            // Fills every field with defaults before any handler can be attached, so none of these
            // initial values produce PropertyChanged notifications.
            this.InitializeDefaults();
        }

        /// <summary>
        /// Goes through the setters rather than InitializeDefaults, so a null dictionary or string
        /// passed in stays null, and the events raised here reach no one because no handler is
        /// attached yet.
        /// </summary>
        public ReliableAdapter16(System.Collections.Generic.Dictionary<string, object> scalablescheduler, System.DateTime intelligentconfig, string coremodule, bool digitalparser, string virtualformatter, double streamlinedprovider, System.DateTime corehelper)
        {
            this.ScalableScheduler = scalablescheduler;
            this.IntelligentConfig = intelligentconfig;
            this.CoreModule = coremodule;
            this.DigitalParser = digitalparser;
            this.VirtualFormatter = virtualformatter;
            this.StreamlinedProvider = streamlinedprovider;
            this.CoreHelper = corehelper;
        }
    
        // Initialize with default values
        private void InitializeDefaults()
        {
            this._scalablescheduler = new System.Collections.Generic.Dictionary<string, object>();
            // Now is read separately for each timestamp, so this value and the one in _corehelper
            // may differ by a few ticks.
            this._intelligentconfig = System.DateTime.Now;
            this._coremodule = "Configuration Value";
            this._digitalparser = true;
            this._virtualformatter = "Configuration Value";
            this._streamlinedprovider = 54.35D;
            this._corehelper = System.DateTime.Now;
        }
        
        // Helper methods
        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendLine("Configuration: ReliableAdapter16");
            // Dictionary does not override ToString, so this line shows the dictionary's type name
            // rather than its entries.
            sb.AppendLine(("  ScalableScheduler: " + (this.ScalableScheduler != null ? this.ScalableScheduler.ToString() : "<null>")));
            sb.AppendLine(("  IntelligentConfig: " + this.IntelligentConfig.ToString()));
            sb.AppendLine(("  CoreModule: " + (this.CoreModule != null ? this.CoreModule.ToString() : "<null>")));
            sb.AppendLine(("  DigitalParser: " + this.DigitalParser.ToString()));
            sb.AppendLine(("  VirtualFormatter: " + (this.VirtualFormatter != null ? this.VirtualFormatter.ToString() : "<null>")));
            sb.AppendLine(("  StreamlinedProvider: " + this.StreamlinedProvider.ToString()));
            sb.AppendLine(("  CoreHelper: " + this.CoreHelper.ToString()));
            return sb.ToString();
        }
        
        public override bool Equals(object obj)
        {
            // Requires the exact same runtime type, so a subclass instance never equals a
            // ReliableAdapter16, even with identical values.
            if (((obj == null) || (this.GetType() != obj.GetType())))
            {
                return false;
            }
            ReliableAdapter16 other = obj as ReliableAdapter16;
            if ((other != null))
            {
                // The dictionaries must be the same instance; two separate dictionaries holding
                // identical entries make the objects unequal.
                if ((object.Equals(this.ScalableScheduler, other.ScalableScheduler) == false))
                {
                    return false;
                }
                if ((this.IntelligentConfig.Equals(other.IntelligentConfig) == false))
                {
                    return false;
                }
                if ((object.Equals(this.CoreModule, other.CoreModule) == false))
                {
                    return false;
                }
                if ((this.DigitalParser.Equals(other.DigitalParser) == false))
                {
                    return false;
                }
                if ((object.Equals(this.VirtualFormatter, other.VirtualFormatter) == false))
                {
                    return false;
                }
                if ((this.StreamlinedProvider.Equals(other.StreamlinedProvider) == false))
                {
                    return false;
                }
                if ((this.CoreHelper.Equals(other.CoreHelper) == false))
                {
                    return false;
                }
                return true;
            }
            return false;
        }
        
        public override int GetHashCode()
        {
            // Combines the same seven values that Equals compares, seed 17 and multiplier 23, with
            // nulls counted as 0; arithmetic wraps on overflow in the default unchecked context.
            // Because the values are mutable, changing a property after the object is placed in a
            // hash set or used as a dictionary key changes its hash.
            int hash = 17;
            hash = ((hash * 23) + ((this.ScalableScheduler != null) ? this.ScalableScheduler.GetHashCode() : 0));
            hash = ((hash * 23) + this.IntelligentConfig.GetHashCode());
            hash = ((hash * 23) + ((this.CoreModule != null) ? this.CoreModule.GetHashCode() : 0));
            hash = ((hash * 23) + this.DigitalParser.GetHashCode());
            hash = ((hash * 23) + ((this.VirtualFormatter != null) ? this.VirtualFormatter.GetHashCode() : 0));
            hash = ((hash * 23) + this.StreamlinedProvider.GetHashCode());
            hash = ((hash * 23) + this.CoreHelper.GetHashCode());
            return hash;
        }
        
        // Clone method
        public ReliableAdapter16 Clone()
        {
            // Runs the default constructor first, so InitializeDefaults builds a dictionary that
            // is then replaced by this object's own. The clone therefore shares the same
            // dictionary, and Equals on the pair returns true. Handlers are not copied.
            return new ReliableAdapter16 {
                    ScalableScheduler = this.ScalableScheduler,
                    IntelligentConfig = this.IntelligentConfig,
                    CoreModule = this.CoreModule,
                    DigitalParser = this.DigitalParser,
                    VirtualFormatter = this.VirtualFormatter,
                    StreamlinedProvider = this.StreamlinedProvider,
                    CoreHelper = this.CoreHelper};
        }

        // Event declaration
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        // Event trigger method
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local first means that a handler removed on another thread
            // between the null check and the call cannot cause a null invocation.
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null))
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Returns a new, distinct object on every call, so two results never compare equal by
        /// reference.
        /// </summary>
        public object GenerateContext()
        {
            return new object();
        }
        
        public int CalculateInterface()
        {
            return 324;
        }
        
        public object CalculateRepository()
        {
            return new object();
        }
        
        /// <summary>
        /// Returns a new empty dictionary each time, unrelated to ScalableScheduler.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, object> CalculateContext()
        {
            return new System.Collections.Generic.Dictionary<string, object>();
        }
        
        public void ExecuteController()
        {
            System.Collections.Generic.List<string> steps = new System.Collections.Generic.List<string>() {
                    "Input",
                    "Transform",
                    "Output"};
            foreach (string step in steps)
            {
            }
        }
        
        /// <summary>
        /// The result depends only on the clock: at millisecond 314 it returns true, at 315 false,
        /// so repeated calls can disagree.
        /// </summary>
        public bool ConfigureComponent()
        {
            return ((System.DateTime.Now.Millisecond % 2) == 0);
        }
        
        /// <summary>
        /// Returns the current local time; it reads nothing from the object.
        /// </summary>
        public System.DateTime DeserializeConfig()
        {
            return System.DateTime.Now;
        }
        
        /// <summary>
        /// A decimal literal keeps its scale, so this value prints as 5.20.
        /// </summary>
        public decimal DebugController()
        {
            return 5.20M;
        }
        
        public void CompileService()
        {
            System.Collections.Generic.List<string> steps = new System.Collections.Generic.List<string>() {
                    "Input",
                    "Transform",
                    "Output"};
            foreach (string step in steps)
            {
            }
        }
    
        // Validate configuration
        public bool ValidateConfiguration()
        {
            System.Collections.Generic.List<string> errors = new System.Collections.Generic.List<string>();
            // GetProperties returns the public properties in no guaranteed order, and the error
            // list built below is only counted.
            System.Reflection.PropertyInfo[] props = this.GetType().GetProperties();
            for (int i = 0; (i < props.Length); i++)
            {
                System.Reflection.PropertyInfo prop = props[i];
                // Boxed value types are never null, so only ScalableScheduler, CoreModule and
                // VirtualFormatter can fail this check.
                if ((prop.GetValue(this, null) == null))
                {
                    errors.Add(("Property " + (prop.Name + " is null")));
                }
            }
            // True only when none of the reference-typed properties is null; for example, a
            // default-constructed instance passes, but one built with a null CoreModule does not.
            return (errors.Count == 0);
        }
        
        // Serialize configuration
        public string SerializeConfiguration()
        {
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            result.AppendLine(("ConfigurationType: " + this.GetType().Name));
            // Stamps local time in a fixed 24-hour format, so two serializations of unchanged
            // values still differ on this line.
            result.AppendLine(("SerializedAt: " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
            result.AppendLine("Properties:");
            System.Reflection.PropertyInfo[] props = this.GetType().GetProperties();
            for (int i = 0; (i < props.Length); i++)
            {
                System.Reflection.PropertyInfo prop = props[i];
                object value = prop.GetValue(this, null);
                // Each value is written with its own ToString, so the dictionary appears as its
                // type name and timestamps and the double follow the current culture.
                result.AppendLine(("  " + (prop.Name + (": " + ((value != null) ? value.ToString() : "<null>")))));
            }
            return result.ToString();
        }
        
        // Reset to default values
        public void ResetToDefaults()
        {
            // Writes the fields directly, bypassing the setters' change checks, so no events come
            // from this step.
            this.InitializeDefaults();
            System.Reflection.PropertyInfo[] props = this.GetType().GetProperties();
            for (int i = 0; (i < props.Length); i++)
            {
                System.Reflection.PropertyInfo prop = props[i];
                // Raises PropertyChanged for every public property, whether or not its value
                // changed, so bound listeners refresh all of them.
                OnPropertyChanged(prop.Name);
            }
        }
    }
}
