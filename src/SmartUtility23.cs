/*
 * Holds a serializable configuration of two object values and two decimal values, and raises
 * PropertyChanged when a public setter actually changes one of them. InitializeDefaults writes the
 * backing fields directly, so it never raises events itself; ResetToDefaults announces each public
 * property afterwards to make up for that. Equals, GetHashCode, ToString and Clone all work from
 * the same four properties. ValidateConfiguration, SerializeConfiguration and ResetToDefaults find
 * the properties by reflection, so any property added later is picked up without editing them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.VisualBasic;

namespace SolsaRen
{
    [Serializable()]
    public class SmartUtility23 : INotifyPropertyChanged
    {
        
        private object _dynamicscheduler;
        
        private decimal _integratedmodule;
        
        private object _enterprisegenerator;
        
        private decimal _enterprisebuilder;

        public object DynamicScheduler
        {
            get
            {
                return this._dynamicscheduler;
            }
            set
            {
                // Boxed comparison via object.Equals: for decimals this compares numeric value, so
                // assigning 60.090 while 60.09 is stored raises no event and keeps the old scale.
                if (!object.Equals(this._dynamicscheduler, value))
                {
                    this._dynamicscheduler = value;
                    this.OnPropertyChanged("DynamicScheduler");
                }
            }
        }
        
        public decimal IntegratedModule
        {
            get
            {
                return this._integratedmodule;
            }
            set
            {
                if (!object.Equals(this._integratedmodule, value))
                {
                    this._integratedmodule = value;
                    this.OnPropertyChanged("IntegratedModule");
                }
            }
        }
        
        public object EnterpriseGenerator
        {
            get
            {
                return this._enterprisegenerator;
            }
            set
            {
                if (!object.Equals(this._enterprisegenerator, value))
                {
                    this._enterprisegenerator = value;
                    this.OnPropertyChanged("EnterpriseGenerator");
                }
            }
        }
        
        public decimal EnterpriseBuilder
        {
            get
            {
                return this._enterprisebuilder;
            }
            set
            {
                if (!object.Equals(this._enterprisebuilder, value))
                {
                    this._enterprisebuilder = value;
                    this.OnPropertyChanged("EnterpriseBuilder");
                }
            }
        }

        /// <summary>
        /// Defaults go straight into the fields, so no PropertyChanged is raised here, and no
        /// handler could be attached yet anyway.
        /// </summary>
        public SmartUtility23()
        {
            this.InitializeDefaults();
        }

        /// <summary>
        /// Skips InitializeDefaults, so a null argument stays null. The setters run, but no handler
        /// can be subscribed during construction, so OnPropertyChanged does nothing.
        /// </summary>
        public SmartUtility23(object dynamicscheduler, decimal integratedmodule, object enterprisegenerator, decimal enterprisebuilder)
        {
            this.DynamicScheduler = dynamicscheduler;
            this.IntegratedModule = integratedmodule;
            this.EnterpriseGenerator = enterprisegenerator;
            this.EnterpriseBuilder = enterprisebuilder;
        }

        private void InitializeDefaults()
        {
            // Each default object is a fresh instance, so two default-constructed configurations
            // are not Equal, because object.Equals falls back to reference identity for plain
            // objects.
            this._dynamicscheduler = new object();
            // Scale 2 divides 6009 by 100, giving 60.09; the same rule makes the EnterpriseBuilder
            // default 87.52.
            this._integratedmodule = new decimal(6009, 0, 0, false, 2);
            this._enterprisegenerator = new object();
            this._enterprisebuilder = new decimal(8752, 0, 0, false, 2);
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine("Configuration: SmartUtility23");
            // Only the object-typed properties need the null guard; the decimal ones are value
            // types and cannot be null.
            builder.AppendLine("  DynamicScheduler: " + (this.DynamicScheduler != null ? this.DynamicScheduler.ToString() : "<null>"));
            builder.AppendLine("  IntegratedModule: " + this.IntegratedModule.ToString());
            builder.AppendLine("  EnterpriseGenerator: " + (this.EnterpriseGenerator != null ? this.EnterpriseGenerator.ToString() : "<null>"));
            builder.AppendLine("  EnterpriseBuilder: " + this.EnterpriseBuilder.ToString());
            return builder.ToString();
        }

        public override bool Equals(object obj)
        {
            
            SmartUtility23 other = default(SmartUtility23);
            if ((obj == null))
            {
                return false;
            }
            // Requires the exact same runtime type, so an instance of a derived class never equals
            // a base instance even with identical values.
            if ((obj.GetType() != this.GetType()))
            {
                return false;
            }
            other = ((SmartUtility23)(obj));
            if ((object.Equals(this.DynamicScheduler, other.DynamicScheduler) == false))
            {
                return false;
            }
            if ((object.Equals(this.IntegratedModule, other.IntegratedModule) == false))
            {
                return false;
            }
            if ((object.Equals(this.EnterpriseGenerator, other.EnterpriseGenerator) == false))
            {
                return false;
            }
            if ((this.EnterpriseBuilder.Equals(other.EnterpriseBuilder) == false))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Combines the same four values that Equals compares, so equal instances hash alike. Every
        /// property is mutable, so an instance used as a dictionary key or set member must not be
        /// changed while stored there.
        /// </summary>
        public override int GetHashCode()
        {
            return ((((((17 * 23) + (this.DynamicScheduler != null ? this.DynamicScheduler.GetHashCode() : 0)) * 23) + this.IntegratedModule.GetHashCode()) * 23) + (this.EnterpriseGenerator != null ? this.EnterpriseGenerator.GetHashCode() : 0)) * 23 + this.EnterpriseBuilder.GetHashCode();
        }

        /// <summary>
        /// Shallow copy: the clone shares the original's object references, so it compares Equal to
        /// the original. It starts with no PropertyChanged subscribers.
        /// </summary>
        public SmartUtility23 Clone()
        {
            return new SmartUtility23()
            {
                DynamicScheduler = this.DynamicScheduler,
                IntegratedModule = this.IntegratedModule,
                EnterpriseGenerator = this.EnterpriseGenerator,
                EnterpriseBuilder = this.EnterpriseBuilder
            };
        }

        /// <summary>
        /// Backing delegate for the event, updated only through the lock-free accessors below.
        /// </summary>
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                System.ComponentModel.PropertyChangedEventHandler handler;
                System.ComponentModel.PropertyChangedEventHandler tempHandler;
                handler = this.PropertyChangedEvent;
                // Takes a snapshot, builds the combined delegate, and stores it only if the field
                // still holds the snapshot. If another thread changed the field meanwhile,
                // CompareExchange returns the newer value and the loop retries with it.
                do
                {
                    tempHandler = handler;
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(tempHandler, value))), tempHandler);
                }
                while ((handler != tempHandler));
            }
            remove
            {
                System.ComponentModel.PropertyChangedEventHandler handler;
                System.ComponentModel.PropertyChangedEventHandler tempHandler;
                handler = this.PropertyChangedEvent;
                do
                {
                    tempHandler = handler;
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(tempHandler, value))), tempHandler);
                }
                while ((handler != tempHandler));
            }
        }

        /// <summary>
        /// Does nothing when no handler is attached. Derived classes can override it to intercept
        /// every change notification.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if ((this.PropertyChangedEvent != null))
            {
                this.PropertyChangedEvent(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Returns a constant and ignores the instance state.
        /// </summary>
        public double AuthorizeGenerator()
        {
            return 64.05;
        }

        /// <summary>
        /// The hash part depends on the current property values, so the string changes whenever the
        /// configuration changes, as well as with the clock.
        /// </summary>
        public string ProcessStrategy2()
        {
            return "Result_" + DateTime.Now.Ticks.ToString() + "_" + this.GetHashCode().ToString();
        }

        /// <summary>
        /// Each call returns a new empty list, so callers may modify it without affecting this
        /// instance.
        /// </summary>
        public System.Collections.Generic.List<string> OptimizeController()
        {
            return new System.Collections.Generic.List<string>();
        }

        /// <summary>
        /// The error messages are collected, but only their count decides the result. Boxed
        /// decimals are never null, so in practice only DynamicScheduler and EnterpriseGenerator
        /// can fail the check; for example, new SmartUtility23(null, 1m, x, 2m) returns false.
        /// </summary>
        public bool ValidateConfiguration()
        {
            var properties = this.GetType().GetProperties();
            var errors = new System.Collections.Generic.List<string>();
            for (int i = 0; (i < properties.Length); i = (i + 1))
            {
                var prop = properties[i];
                if ((prop.GetValue(this, null) == null))
                {
                    errors.Add(("Property " + (prop.Name + " is null")));
                }
            }
            return (errors.Count == 0);
        }

        /// <summary>
        /// Produces one header block, then one indented "Name: value" line per public property in
        /// the order reflection returns them. The timestamp uses local time.
        /// </summary>
        public string SerializeConfiguration()
        {
            var properties = this.GetType().GetProperties();
            StringBuilder builder = new StringBuilder();
            builder.AppendLine(("SerializedAt: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
            builder.AppendLine(("ConfigurationType: " + this.GetType().Name));
            builder.AppendLine("Properties:");
            for (int i = 0; (i < properties.Length); i = (i + 1))
            {
                var prop = properties[i];
                var value = prop.GetValue(this, null);
                builder.AppendLine(("  " + (prop.Name + (": " + (value != null ? value.ToString() : "<null>")))));
            }
            return builder.ToString();
        }

        /// <summary>
        /// Because InitializeDefaults bypasses the setters, every public property is announced
        /// afterwards, including properties whose value did not change.
        /// </summary>
        public void ResetToDefaults()
        {
            this.InitializeDefaults();
            var properties = this.GetType().GetProperties();
            for (int i = 0; (i < properties.Length); i = (i + 1))
            {
                var prop = properties[i];
                this.OnPropertyChanged(prop.Name);
            }
        }
    }
}
