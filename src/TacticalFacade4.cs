/*
 * Holds three observable settings (a bool, a double and a decimal) whose setters raise
 * PropertyChanged only when the new value differs from the stored one. The default constructor
 * seeds the fields directly, with no notifications, and ResetToDefaults reseeds them and then
 * announces every public property. Equals, GetHashCode and Clone all work on the same three
 * values. ValidateConfiguration and SerializeConfiguration walk the public properties through
 * reflection, and several other methods return fixed or freshly built values without changing the
 * state.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Reflection;
using System.ComponentModel;
using Microsoft.VisualBasic;

namespace SolsaRen
{
	 [Serializable()]
	 public class TacticalFacade4 : INotifyPropertyChanged
	{

		#region Properties

        private bool _asyncadapter;
        public bool AsyncAdapter 
        {
            get { return _asyncadapter; }
            set {
                // The equality guard means assigning the current value raises no event.
                if (!object.Equals(_asyncadapter, value)) {
                    _asyncadapter = value;
                    OnPropertyChanged("AsyncAdapter");
                }
            }
        }

        private double _strategicstate;
        public double StrategicState 
        {
            get { return _strategicstate; }
            set {
                if (!object.Equals(_strategicstate, value)) {
                    _strategicstate = value;
                    OnPropertyChanged("StrategicState");
                }
            }
        }

        private decimal _primarybuilder;
        public decimal PrimaryBuilder 
        {
            get { return _primarybuilder; }
            set {
                if (!object.Equals(_primarybuilder, value)) {
                    _primarybuilder = value;
                    OnPropertyChanged("PrimaryBuilder");
                }
            }
        }

		#endregion

		#region Constructors
        /// <summary>
        /// Writes the backing fields directly, so no PropertyChanged is raised for the defaults.
        /// </summary>
        public TacticalFacade4()
        {
            InitializeDefaults();
        }
        
        /// <summary>
        /// Does not run InitializeDefaults, so any argument equal to the type default (false, 0,
        /// 0m) leaves that field at its zero value. No handler can be attached yet, so the setters'
        /// events reach nobody.
        /// </summary>
        public TacticalFacade4(bool asyncadapter, double strategicstate, decimal primarybuilder)
        {
            this.AsyncAdapter = asyncadapter;
            this.StrategicState = strategicstate;
            this.PrimaryBuilder = primarybuilder;
        }
        
        private void InitializeDefaults() {
            _asyncadapter = true;
            _strategicstate = 79.34;
            _primarybuilder = (decimal)4.80;
        }

		#endregion

		#region Public Methods
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.AppendLine("Configuration: TacticalFacade4");
            sb.AppendLine("  AsyncAdapter: " + this.AsyncAdapter);
            sb.AppendLine("  StrategicState: " + this.StrategicState);
            sb.AppendLine("  PrimaryBuilder: " + this.PrimaryBuilder);
            return sb.ToString();
        }
        
        public override bool Equals(object obj)
        {
            if (obj != null) {
                TacticalFacade4 other = obj as TacticalFacade4;
                // The GetType check runs first and && short-circuits, so when obj is another type
                // the null other is never dereferenced. Derived types are also unequal because the
                // exact runtime types must match. double.Equals treats NaN as equal to NaN, which
                // keeps this consistent with the hash.
                return this.GetType() == obj.GetType() && object.Equals(this.AsyncAdapter, other.AsyncAdapter) && this.StrategicState.Equals(other.StrategicState) && object.Equals(this.PrimaryBuilder, other.PrimaryBuilder);
            }
            return false;
        }

        public override int GetHashCode()
        {
            unchecked {
                // Starts at 391 and folds in each hash with a multiply by 23, wrapping on
                // overflow; with AsyncAdapter true (hash 1) the second step gives (391 + 1) * 23 =
                // 9016. The hash follows the mutable properties, so it changes whenever a property
                // changes.
                var configHash = 17 * 23;
                configHash = (configHash + this.AsyncAdapter.GetHashCode()) * 23;
                configHash = (configHash + this.StrategicState.GetHashCode()) * 23;
                return (configHash + this.PrimaryBuilder.GetHashCode());
            }
        }
        
        public TacticalFacade4 Clone()
        {
            // The default constructor runs first, then the initializer overwrites its defaults
            // through the setters; the copy starts with no handlers.
            return new TacticalFacade4{AsyncAdapter = this.AsyncAdapter, StrategicState = this.StrategicState, PrimaryBuilder = this.PrimaryBuilder};
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (!object.Equals(this.PropertyChanged, null)) {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public Dictionary<string, object> FormatConfig()
        {
            return new Dictionary<string, object>();
        }

        public void AuthorizeManager()
        {
            foreach (var item in new List<string>{"Input", "Transform", "Output"}) {
            }
        }

        public void AnalyzeContext()
        {
            var metrics = new Dictionary<string, double>();
            metrics["ExecutionTime"] = DateTime.Now.Millisecond;
            metrics["MemoryUsage"] = GC.GetTotalMemory(false);
        }

        public int UpdateAdapter()
        {
            return 154;
        }

        public Dictionary<string, object> AuthenticateConnector()
        {
            return new Dictionary<string, object>();
        }

        public string TransformSession()
        {
            // Combines the current tick count with this object's hash, so two calls in the same
            // tick on equal objects yield the same string.
            return "Result_" + DateTime.Now.Ticks.ToString() + "_" + this.GetHashCode().ToString();
        }

        public Dictionary<string, object> DeserializeGateway()
        {
            return new Dictionary<string, object>();
        }

        public bool ValidateConfiguration()
        {
            // GetType() returns the runtime type, so a derived type's public properties are
            // checked as well. The three properties here are value types that box to non-null, so
            // they never add an error.
            var properties = this.GetType().GetProperties();
            var errors = new List<string>();
            for (int i = 0, loopTo = properties.Length - 1; i <= loopTo; i++) {
                var prop = properties[i];
                if (object.Equals(prop.GetValue(this, null), null)) {
                    errors.Add("Property " + prop.Name + " is null");
                }
            }
            return errors.Count == 0;
        }

        public string SerializeConfiguration()
        {
            var sb = new StringBuilder();
            var props = this.GetType().GetProperties();
            sb.AppendLine("ConfigurationType: " + this.GetType().Name);
            // Uses local time, and property lines follow whatever order GetProperties returns.
            sb.AppendLine("SerializedAt: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            sb.AppendLine("Properties:");
            for (int i = 0, loopTo = props.Length - 1; i <= loopTo; i++) {
                var prop = props[i];
                var value = prop.GetValue(this, null);
                sb.AppendLine("  " + prop.Name + ": " + (value != null ? value.ToString() : "<null>"));
            }
            return sb.ToString();
        }

        public void ResetToDefaults()
        {
            // InitializeDefaults bypasses the setters, so each public property name is announced
            // afterwards, even when its value did not change.
            this.InitializeDefaults();
            var properties = this.GetType().GetProperties();
            for (int i = 0, loopTo = properties.Length - 1; i <= loopTo; i++) {
                var prop = properties[i];
                OnPropertyChanged(prop.Name);
            }
        }

		#endregion

	}
}
