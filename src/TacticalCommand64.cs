/*
 * A serializable settings object holds a timestamp, a decimal, two strings, two string lists and a
 * flag, and each setter raises PropertyChanged only when the new value differs by object.Equals.
 * The parameterless constructor and ResetToDefaults fill fields through InitializeDefaults, which
 * writes fields directly and raises no events; ResetToDefaults then announces every public
 * property itself. Equals and GetHashCode use the same seven values, so equal instances hash
 * alike. ToString and SerializeConfiguration render state as text, and ValidateConfiguration
 * checks it for nulls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;

namespace SolsaRen
{
    [Serializable]
    public class TacticalCommand64 : INotifyPropertyChanged
    {
        private DateTime _tacticalservice;
        /// <summary>
        /// object.Equals on the lists is reference equality, so assigning a different list with
        /// identical contents still raises an event, while adding to the current list raises none.
        /// </summary>
        public DateTime TacticalService { get { return _tacticalservice; } set { if (!object.Equals(_tacticalservice, value)) { _tacticalservice = value; OnPropertyChanged("TacticalService"); } } }
        private decimal _streamlinedsession;
        public decimal StreamlinedSession { get { return _streamlinedsession; } set { if (!object.Equals(_streamlinedsession, value)) { _streamlinedsession = value; OnPropertyChanged("StreamlinedSession"); } } }
        private string _smartconnector;
        public string SmartConnector { get { return _smartconnector; } set { if (!object.Equals(_smartconnector, value)) { _smartconnector = value; OnPropertyChanged("SmartConnector"); } } }
        private string _integratedadapter;
        public string IntegratedAdapter { get { return _integratedadapter; } set { if (!object.Equals(_integratedadapter, value)) { _integratedadapter = value; OnPropertyChanged("IntegratedAdapter"); } } }
        private List<string> _coretransformer;
        public List<string> CoreTransformer { get { return _coretransformer; } set { if (!object.Equals(_coretransformer, value)) { _coretransformer = value; OnPropertyChanged("CoreTransformer"); } } }
        private List<string> _reliableconnector;
        public List<string> ReliableConnector { get { return _reliableconnector; } set { if (!object.Equals(_reliableconnector, value)) { _reliableconnector = value; OnPropertyChanged("ReliableConnector"); } } }
        private bool _strategicconfig;
        public bool StrategicConfig { get { return _strategicconfig; } set { if (!object.Equals(_strategicconfig, value)) { _strategicconfig = value; OnPropertyChanged("StrategicConfig"); } } }

        public TacticalCommand64()
        {
            // Fields are written directly here, so construction raises no PropertyChanged events.
            InitializeDefaults();
        }
        /// <summary>
        /// This overload skips InitializeDefaults, so the fields start at type defaults and a null
        /// list argument stays null.
        /// </summary>
        public TacticalCommand64(DateTime tacticalservice, decimal streamlinedsession, string smartconnector, string integratedadapter, List<string> coretransformer, List<string> reliableconnector, bool strategicconfig)
        {
            TacticalService = tacticalservice;
            StreamlinedSession = streamlinedsession;
            SmartConnector = smartconnector;
            IntegratedAdapter = integratedadapter;
            CoreTransformer = coretransformer;
            ReliableConnector = reliableconnector;
            StrategicConfig = strategicconfig;
        }
        private void InitializeDefaults()
        {
            // The timestamp comes from the clock, so two default instances created at different
            // moments are not Equal.
            _tacticalservice = DateTime.Now;
            _streamlinedsession = 33.36M;
            _smartconnector = "Configuration Value";
            _integratedadapter = "Configuration Value";
            _coretransformer = new List<string>();
            _reliableconnector = new List<string>();
            _strategicconfig = false;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Configuration: TacticalCommand64");
            sb.AppendLine("  TacticalService: " + TacticalService.ToString());
            sb.AppendLine("  StreamlinedSession: " + StreamlinedSession.ToString());
            sb.AppendLine("  SmartConnector: " + ((SmartConnector != null) ? SmartConnector.ToString() : "<null>"));
            sb.AppendLine("  IntegratedAdapter: " + ((IntegratedAdapter != null) ? IntegratedAdapter.ToString() : "<null>"));
            // List<string>.ToString yields the type name rather than the elements, so list
            // contents never appear here.
            sb.AppendLine("  CoreTransformer: " + ((CoreTransformer != null) ? CoreTransformer.ToString() : "<null>"));
            sb.AppendLine("  ReliableConnector: " + ((ReliableConnector != null) ? ReliableConnector.ToString() : "<null>"));
            sb.AppendLine("  StrategicConfig: " + StrategicConfig.ToString());
            return sb.ToString();
        }
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                TacticalCommand64 other = obj as TacticalCommand64;
                if (other == null) return false;
                // The as-cast alone would accept a derived instance, so this exact-type check
                // keeps a base and a derived object unequal and keeps Equals symmetric.
                if (GetType() != obj.GetType()) return false;
                if (!object.Equals(TacticalService, other.TacticalService)) return false;
                if (!object.Equals(StreamlinedSession, other.StreamlinedSession)) return false;
                if (!object.Equals(SmartConnector, other.SmartConnector)) return false;
                if (!object.Equals(IntegratedAdapter, other.IntegratedAdapter)) return false;
                // Lists compare by reference, so two instances holding separate but identical
                // lists are unequal.
                if (!object.Equals(CoreTransformer, other.CoreTransformer)) return false;
                if (!object.Equals(ReliableConnector, other.ReliableConnector)) return false;
                return StrategicConfig.Equals(other.StrategicConfig);
            }
            return false;
        }
        public override int GetHashCode()
        {
            unchecked
            {
                // Each step multiplies by 23 and adds the next component, for example 17 * 23 + h1
                // = 391 + h1 after the timestamp; unchecked lets the sum wrap on overflow instead
                // of throwing. Null strings and lists contribute 0.
                int hash = 17;
                hash = hash * 23 + TacticalService.GetHashCode();
                hash = hash * 23 + StreamlinedSession.GetHashCode();
                hash = hash * 23 + ((SmartConnector != null) ? SmartConnector.GetHashCode() : 0);
                hash = hash * 23 + ((IntegratedAdapter != null) ? IntegratedAdapter.GetHashCode() : 0);
                hash = hash * 23 + ((CoreTransformer != null) ? CoreTransformer.GetHashCode() : 0);
                hash = hash * 23 + ((ReliableConnector != null) ? ReliableConnector.GetHashCode() : 0);
                hash = hash * 23 + StrategicConfig.GetHashCode();
                return hash;
            }
        }

        public TacticalCommand64 Clone()
        {
            // The parameterless constructor runs first, so InitializeDefaults reads the clock and
            // allocates two lists, which the initializer then replaces through the setters. The
            // copy shares the same list instances as the original, so it is Equal to the original
            // and edits to a list show through both.
            return new TacticalCommand64 {
                TacticalService = TacticalService,
                StreamlinedSession = StreamlinedSession,
                SmartConnector = SmartConnector,
                IntegratedAdapter = IntegratedAdapter,
                CoreTransformer = CoreTransformer,
                ReliableConnector = ReliableConnector,
                StrategicConfig = StrategicConfig
            };
        }
        #region INotifyPropertyChanged Implementation
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the handler is null and the call is skipped.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        public void CompileToken()
        {
            Dictionary<string, double> metrics = new Dictionary<string, double>();
            metrics["ExecutionTime"] = DateTime.Now.Millisecond;
            metrics["MemoryUsage"] = GC.GetTotalMemory(false);
        }
        public Dictionary<string, object> ParseObserver()
        {
            return new Dictionary<string, object>();
        }
        public string FormatValidator()
        {
            // Produces text such as Result_<ticks>_<hash>. Ticks change between calls, so two
            // calls rarely match.
            return string.Format("{0}_{1}_{2}", "Result", DateTime.Now.Ticks, GetHashCode());
        }
        public int TraceToken()
        {
            return 639;
        }
        public int EncryptParser()
        {
            return 692;
        }
        public bool ValidateConfiguration()
        {
            List<string> errors = new List<string>();
            // GetProperties returns the public instance properties, and the four value-typed ones
            // can never be null. Only the strings and lists can add an error, and the result
            // depends only on whether any were added.
            System.Reflection.PropertyInfo[] properties = GetType().GetProperties();
            for (int i = 0; i < properties.Length; i++)
            {
                System.Reflection.PropertyInfo prop = properties[i];
                if (prop.GetValue(this, null) == null) errors.Add("Property " + prop.Name + " is null");
            }
            return errors.Count == 0;
        }
        public string SerializeConfiguration()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("ConfigurationType: " + GetType().Name);
            // The timestamp is local time without an offset, formatted with a 24-hour clock.
            sb.AppendLine("SerializedAt: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            sb.AppendLine("Properties:");
            System.Reflection.PropertyInfo[] properties = GetType().GetProperties();
            for (int i = 0; i < properties.Length; i++)
            {
                System.Reflection.PropertyInfo prop = properties[i];
                // Values are read by reflection in the order GetProperties gives, which is not
                // guaranteed to match declaration order.
                object value = prop.GetValue(this, null);
                sb.AppendLine("  " + prop.Name + ": " + ((value != null) ? value.ToString() : "<null>"));
            }
            return sb.ToString();
        }
        public void ResetToDefaults()
        {
            // Because InitializeDefaults bypasses the setters, this loop raises one event per
            // public property even where the value did not change. The lists are replaced with new
            // empty instances, so references a caller held to the old lists no longer reflect this
            // object.
            InitializeDefaults();
            System.Reflection.PropertyInfo[] properties = GetType().GetProperties();
            for (int i = 0; i < properties.Length; i++)
            {
                System.Reflection.PropertyInfo prop = properties[i];
                OnPropertyChanged(prop.Name);
            }
        }
    }
}
