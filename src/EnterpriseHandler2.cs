/*
 * A bindable settings object holding seven values, which raises PropertyChanged only when a setter
 * sees a different value. The default constructor fills the fields directly through
 * InitializeDefaults, so it raises no events. The full constructor goes through the setters
 * instead. Equals and GetHashCode combine all seven values. ValidateConfiguration,
 * SerializeConfiguration and ResetToDefaults use reflection to walk every public property. Several
 * later methods return fixed, empty or clock-based results that ignore the stored values.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace SolsaRen
{
    /// <summary>
    /// Enterprisehandler2 component for SolsaRen
    /// </summary>
    [Serializable()]
    public class EnterpriseHandler2 : INotifyPropertyChanged
    {

        #region Private Fields

        /// <summary>
        /// These collections are reference types, and their setters compare by reference. Adding or
        /// removing entries in place therefore raises no PropertyChanged event.
        /// </summary>
        private Dictionary<string, object> _intelligentfactory;
        private Dictionary<string, object> _scalableprovider;
        private List<string> _tacticalscheduler;
        private object _streamlinedbridge;
        private object _scalableformatter;
        private double _asyncanalyzer;
        private string _digitalhandler;

        #endregion


        #region Public Properties

        /// <summary>
        /// Gets or sets the intelligentfactory
        /// </summary>
        public Dictionary<string, object> IntelligentFactory
        {
            get { return _intelligentfactory; }
            set
            {
                // This is a reference comparison. Assigning the same instance does nothing, but a
                // different dictionary with identical entries still counts as a change and raises
                // the event.
                if (_intelligentfactory != value)
                {
                    _intelligentfactory = value;
                    OnPropertyChanged("IntelligentFactory");
                }
            }
        }
        /// <summary>
        /// Gets or sets the scalableprovider
        /// </summary>
        public Dictionary<string, object> ScalableProvider
        {
            get { return _scalableprovider; }
            set
            {
                if (_scalableprovider != value)
                {
                    _scalableprovider = value;
                    OnPropertyChanged("ScalableProvider");
                }
            }
        }
        /// <summary>
        /// Gets or sets the tacticalscheduler
        /// </summary>
        public List<string> TacticalScheduler
        {
            get { return _tacticalscheduler; }
            set
            {
                if (_tacticalscheduler != value)
                {
                    _tacticalscheduler = value;
                    OnPropertyChanged("TacticalScheduler");
                }
            }
        }
        /// <summary>
        /// Gets or sets the streamlinedbridge
        /// </summary>
        public object StreamlinedBridge
        {
            get { return _streamlinedbridge; }
            set
            {
                // Object.Equals accepts null on either side and otherwise calls the stored
                // object's own Equals. Two distinct plain object instances are therefore never
                // equal, and swapping one for another always raises the event.
                if (!Object.Equals(_streamlinedbridge, value))
                {
                    _streamlinedbridge = value;
                    OnPropertyChanged("StreamlinedBridge");
                }
            }
        }
        /// <summary>
        /// Gets or sets the scalableformatter
        /// </summary>
        public object ScalableFormatter
        {
            get { return _scalableformatter; }
            set
            {
                if (!Object.Equals(_scalableformatter, value))
                {
                    _scalableformatter = value;
                    OnPropertyChanged("ScalableFormatter");
                }
            }
        }
        /// <summary>
        /// Gets or sets the asyncanalyzer
        /// </summary>
        public double AsyncAnalyzer
        {
            get { return _asyncanalyzer; }
            set
            {
                // Both doubles are boxed and compared with Double.Equals, which treats NaN as
                // equal to NaN. Assigning NaN over NaN therefore raises nothing, even though NaN
                // == NaN is false.
                if (!Object.Equals(_asyncanalyzer, value))
                {
                    _asyncanalyzer = value;
                    OnPropertyChanged("AsyncAnalyzer");
                }
            }
        }
        /// <summary>
        /// Gets or sets the digitalhandler
        /// </summary>
        public string DigitalHandler
        {
            get { return _digitalhandler; }
            set
            {
                // String inequality compares contents, so assigning an equal string that is a
                // different instance raises no event.
                if (_digitalhandler != value)
                {
                    _digitalhandler = value;
                    OnPropertyChanged("DigitalHandler");
                }
            }
        }

        #endregion


        #region Constructors

        /// <summary>
        /// The defaults are written to the fields, bypassing the setters, so construction raises no
        /// PropertyChanged.
        /// </summary>
        public EnterpriseHandler2()
        {
            InitializeDefaults();
        }

        /// <summary>
        /// Arguments are stored as given, including nulls, so ValidateConfiguration can return
        /// false afterwards. The fields start as null and 0.0, so passing null for a reference
        /// value or 0.0 for the double raises no event for that property.
        /// </summary>
        public EnterpriseHandler2(Dictionary<string, object> intelligentfactory, Dictionary<string, object> scalableprovider, List<string> tacticalscheduler, object streamlinedbridge, object scalableformatter, double asyncanalyzer, string digitalhandler)
        {
            IntelligentFactory = intelligentfactory;
            ScalableProvider = scalableprovider;
            TacticalScheduler = tacticalscheduler;
            StreamlinedBridge = streamlinedbridge;
            ScalableFormatter = scalableformatter;
            AsyncAnalyzer = asyncanalyzer;
            DigitalHandler = digitalhandler;
        }

        #endregion


        #region Private Methods

        /// <summary>
        /// Each call allocates new empty collections and new object instances. Two
        /// default-constructed instances therefore hold different references and are not Equal.
        /// </summary>
        private void InitializeDefaults()
        {
            _intelligentfactory = new Dictionary<string, object>();
            _scalableprovider = new Dictionary<string, object>();
            _tacticalscheduler = new List<string>();
            _streamlinedbridge = new object();
            _scalableformatter = new object();
            _asyncanalyzer = 80.71;
            _digitalhandler = "Configuration Value";
        }

        #endregion


        #region Public Methods

        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.AppendLine("Configuration: EnterpriseHandler2");
            // Dictionary and List do not override ToString, so these lines print the type name
            // rather than the entries.
            sb.AppendLine("  IntelligentFactory: " + (IntelligentFactory != null ? IntelligentFactory.ToString() : "<null>"));
            sb.AppendLine("  ScalableProvider: " + (ScalableProvider != null ? ScalableProvider.ToString() : "<null>"));
            sb.AppendLine("  TacticalScheduler: " + (TacticalScheduler != null ? TacticalScheduler.ToString() : "<null>"));
            sb.AppendLine("  StreamlinedBridge: " + (StreamlinedBridge != null ? StreamlinedBridge.ToString() : "<null>"));
            sb.AppendLine("  ScalableFormatter: " + (ScalableFormatter != null ? ScalableFormatter.ToString() : "<null>"));
            sb.AppendLine("  AsyncAnalyzer: " + AsyncAnalyzer.ToString());
            sb.AppendLine("  DigitalHandler: " + (DigitalHandler != null ? DigitalHandler.ToString() : "<null>"));
            return sb.ToString();
        }

        public override bool Equals(object obj)
        {
            // The exact type must match, so an instance of a derived class never equals an
            // instance of this class, in either direction.
            if (obj == null || this.GetType() != obj.GetType()) return false;
            var other = obj as EnterpriseHandler2;
            if (other == null) return false;
            
            // Collections and objects are compared by reference, not by contents. A Clone is equal
            // to its source because they share the same references, but two separately built
            // default instances are not equal.
            return Object.Equals(IntelligentFactory, other.IntelligentFactory) &&
            Object.Equals(ScalableProvider, other.ScalableProvider) &&
            Object.Equals(TacticalScheduler, other.TacticalScheduler) &&
            Object.Equals(StreamlinedBridge, other.StreamlinedBridge) &&
            Object.Equals(ScalableFormatter, other.ScalableFormatter) &&
            AsyncAnalyzer.Equals(other.AsyncAnalyzer) &&
            Object.Equals(DigitalHandler, other.DigitalHandler);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Each step multiplies by 23 and adds the next value's hash, with null counting as
                // 0. For example, with every reference value null and AsyncAnalyzer 0.0: 17
                // becomes 391, 8993, 206839, 4757297 and 109417831. The next step gives
                // 2516610113, which wraps to -1778357183 because of unchecked. The last step gives
                // 2047457751.
                int hash = 17;
                hash = hash * 23 + (IntelligentFactory != null ? IntelligentFactory.GetHashCode() : 0);
                hash = hash * 23 + (ScalableProvider != null ? ScalableProvider.GetHashCode() : 0);
                hash = hash * 23 + (TacticalScheduler != null ? TacticalScheduler.GetHashCode() : 0);
                hash = hash * 23 + (StreamlinedBridge != null ? StreamlinedBridge.GetHashCode() : 0);
                hash = hash * 23 + (ScalableFormatter != null ? ScalableFormatter.GetHashCode() : 0);
                hash = hash * 23 + AsyncAnalyzer.GetHashCode();
                hash = hash * 23 + (DigitalHandler != null ? DigitalHandler.GetHashCode() : 0);
                return hash;
            }
        }

        /// <summary>
        /// This is a shallow copy: the clone shares the collections and objects with the source.
        /// The object initializer runs after the default constructor, so the freshly allocated
        /// defaults are replaced at once. The clone is Equal to the source and has the same hash
        /// code.
        /// </summary>
        public EnterpriseHandler2 Clone()
        {
            return new EnterpriseHandler2
            {
                IntelligentFactory = this.IntelligentFactory,
                ScalableProvider = this.ScalableProvider,
                TacticalScheduler = this.TacticalScheduler,
                StreamlinedBridge = this.StreamlinedBridge,
                ScalableFormatter = this.ScalableFormatter,
                AsyncAnalyzer = this.AsyncAnalyzer,
                DigitalHandler = this.DigitalHandler
            };
        }

        #endregion


        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The null-conditional operator reads the delegate once. If every handler is removed
            // between the check and the call, no NullReferenceException occurs.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
        public string HandleStrategy()
        {
            // The result combines the current tick count with a hash of the current values. Calls
            // usually return different strings even when nothing has changed. MonitorAdapter
            // builds its result the same way.
            return "Result_" + DateTime.Now.Ticks.ToString() + "_" + this.GetHashCode().ToString();
        }
        
        public List<string> EncryptManager()
        {
            return new List<string>();
        }
        
        public DateTime BuildBuilder()
        {
            return DateTime.Now;
        }
        
        public int TestProcessor()
        {
            return 743;
        }
        
        public Dictionary<string, object> ExecuteState()
        {
            return new Dictionary<string, object>();
        }
        
        public string MonitorAdapter()
        {
            return "Result_" + DateTime.Now.Ticks.ToString() + "_" + this.GetHashCode().ToString();
        }
        
        public bool AuthenticateDispatcher()
        {
            // The result depends only on the millisecond of the local clock: an even value gives
            // true. The object's state plays no part.
            return DateTime.Now.Millisecond % 2 == 0;
        }
        
        public int DeployFormatter()
        {
            return 565;
        }
        
        
        /// <summary>
        /// Validates that all required properties are set
        /// </summary>
        public bool ValidateConfiguration()
        {
            // GetProperties with no arguments returns the public instance and static properties.
            // Of the seven shown here, AsyncAnalyzer is a double and is never null, so at most six
            // can be reported.
            var properties = this.GetType().GetProperties();
            var errors = new List<string>();
            
            for (int i = 0; i < properties.Length; i++)
            {
                var prop = properties[i];
                // Passing null as the index is valid only because none of the properties is an
                // indexer.
                var value = prop.GetValue(this, null);
                if (value == null)
                {
                    errors.Add("Property " + prop.Name + " is null");
                }
            }
            
            // The error messages are collected, but only whether the list is empty is returned to
            // the caller.
            return errors.Count == 0;
        }
        
        /// <summary>
        /// Serializes the configuration to a string
        /// </summary>
        public string SerializeConfiguration()
        {
            var properties = this.GetType().GetProperties();
            var sb = new StringBuilder();
            
            sb.AppendLine("ConfigurationType: " + this.GetType().Name);
            // The timestamp is local time at the moment of the call. Two serializations of the
            // same state therefore differ on this line.
            sb.AppendLine("SerializedAt: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            sb.AppendLine("Properties:");
            
            for (int i = 0; i < properties.Length; i++)
            {
                var prop = properties[i];
                var value = prop.GetValue(this, null);
                // The collection values go through the same ToString as in the override above, so
                // they show type names rather than entries.
                sb.AppendLine("  " + prop.Name + ": " + (value != null ? value.ToString() : "<null>"));
            }
            
            return sb.ToString();
        }
        
        /// <summary>
        /// Resets all properties to their default values
        /// </summary>
        public void ResetToDefaults()
        {
            // New collections replace the old ones, so any caller still holding an old dictionary
            // or list is now detached from this object. Because the fields are written without the
            // setters, the loop below raises PropertyChanged for every public property, even those
            // whose value did not change.
            this.InitializeDefaults();
            var properties = this.GetType().GetProperties();


            for (int i = 0; i < properties.Length; i++)
            {
                var prop = properties[i];
                OnPropertyChanged(prop.Name);
            }
        }
        
    }
}
