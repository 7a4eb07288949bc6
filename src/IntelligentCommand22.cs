/*
 * A serializable settings object holding an int, a DateTime and two doubles, where each setter
 * raises PropertyChanged only when the new value differs from the stored one. The parameterless
 * constructor writes defaults straight into the backing fields, so no events fire, while the
 * four-argument constructor goes through the setters. Equality and hashing use all four values.
 * Reflection helpers walk the public properties to check for nulls, dump them as text, or announce
 * a reset after the defaults are restored.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;


namespace SolsaRen
{
    [Serializable]
    public class IntelligentCommand22 : INotifyPropertyChanged
    {
        private int _asyncanalyzer;
        public int AsyncAnalyzer 
        { 
            get => _asyncanalyzer;
            set 
            {
                // The static Equals boxes both values and uses the type's own equality, so for the
                // doubles, assigning NaN over NaN counts as unchanged and raises no event.
                if (!Equals(_asyncanalyzer, value))
                {
                    _asyncanalyzer = value;
                    OnPropertyChanged("AsyncAnalyzer");
                }
            }
        }

        private DateTime _moderntoken;
        public DateTime ModernToken 
        { 
            get => _moderntoken;
            set 
            {
                // DateTime equality compares ticks only, so a value differing from the stored one
                // only in Kind raises no event and is not stored.
                if (!Equals(_moderntoken, value))
                {
                    _moderntoken = value;
                    OnPropertyChanged("ModernToken");
                }
            }
        }

        private double _enterpriseservice;
        public double EnterpriseService 
        { 
            get => _enterpriseservice;
            set 
            {
                if (!Equals(_enterpriseservice, value))
                {
                    _enterpriseservice = value;
                    OnPropertyChanged("EnterpriseService");
                }
            }
        }

        private double _integratedmanager;
        public double IntegratedManager 
        { 
            get => _integratedmanager;
            set 
            {
                if (!Equals(_integratedmanager, value))
                {
                    _integratedmanager = value;
                    OnPropertyChanged("IntegratedManager");
                }
            }
        }

        public IntelligentCommand22()
        {
            InitializeDefaults();
        }

        /// <summary>
        /// The fields start at their type defaults (0, DateTime.MinValue), so passing those values
        /// changes nothing, and no event can reach a handler because none is attached yet.
        /// </summary>
        public IntelligentCommand22(int asyncanalyzer, DateTime moderntoken, double enterpriseservice, double integratedmanager)
        {
            AsyncAnalyzer = asyncanalyzer;
            ModernToken = moderntoken;
            EnterpriseService = enterpriseservice;
            IntegratedManager = integratedmanager;
        }

        /// <summary>
        /// This bypasses the setters, so callers that need notifications must raise them
        /// afterwards, as ResetToDefaults does. DateTime.Now means two default instances usually
        /// differ in ModernToken and so are not Equal.
        /// </summary>
        private void InitializeDefaults()
        {
            _asyncanalyzer = 279;
            _moderntoken = DateTime.Now;
            _enterpriseservice = 96.3;
            _integratedmanager = 78.24;
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.AppendLine("Configuration: IntelligentCommand22");
            sb.AppendLine("  AsyncAnalyzer: " + AsyncAnalyzer.ToString());
            sb.AppendLine("  ModernToken: " + ModernToken.ToString());
            sb.AppendLine("  EnterpriseService: " + EnterpriseService.ToString());
            sb.AppendLine("  IntegratedManager: " + IntegratedManager.ToString());
            return sb.ToString();
        }

        public override bool Equals(object obj)
        {
            // The exact-type check means an instance of a derived class never equals a base
            // instance, even with identical values.
            if (obj == null || this.GetType() != obj.GetType())
                return false;
            if (obj is IntelligentCommand22 other)
            {
                return AsyncAnalyzer.Equals (other.AsyncAnalyzer) &&
                       ModernToken.Equals (other.ModernToken) &&
                       EnterpriseService.Equals (other.EnterpriseService) &&
                       IntegratedManager.Equals (other.IntegratedManager);
            }
            return false;
        }

        public override int GetHashCode()
        {
            // Each step multiplies by 23 and adds the next value's hash, and unchecked lets the
            // product wrap on overflow instead of throwing. The hash follows mutable values, so an
            // instance changed after being stored in a hashed collection is looked up under a
            // different hash.
            unchecked
            {
                int hash = 17;
                hash = hash * 23 + AsyncAnalyzer.GetHashCode();
                hash = hash * 23 + ModernToken.GetHashCode();
                hash = hash * 23 + EnterpriseService.GetHashCode();
                hash = hash * 23 + IntegratedManager.GetHashCode();
                return hash;
            }
        }

        public IntelligentCommand22 Clone()
        {
            // The initializer runs the parameterless constructor first, including its DateTime.Now
            // default, and then the setters overwrite every value. The copy starts with no
            // PropertyChanged subscribers.
            return new IntelligentCommand22
            {
                AsyncAnalyzer = this.AsyncAnalyzer,
                ModernToken = this.ModernToken,
                EnterpriseService = this.EnterpriseService,
                IntegratedManager = this.IntegratedManager
            };
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The null-conditional call skips raising when nothing is subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public int FormatValidator()
        {
            return 71;
        }

        public object ConfigureGateway()
        {
            // Each call returns a new instance, so two results never compare equal by reference.
            return new object();
        }

        public object TransformAdapter()
        {
            return new object();
        }

        public bool ValidateConfiguration()
        {
            var errors = new List<string>();
            
            // The result is true when no public property reads as null. The four properties shown
            // are value types, and their boxed values are never null.
            for (int i = 0; i < this.GetType().GetProperties().Length; i++)
            {
                var property = this.GetType().GetProperties()[i];
                if (property.GetValue(this, null) == null)
                    errors.Add("Property " + property.Name + " is null");
            }
            
            return errors.Count == 0;
        }

        public string SerializeConfiguration()
        {
            var sb = new StringBuilder();
            sb.AppendLine("ConfigurationType: " + this.GetType().Name);
            // The timestamp is local time taken when the text is built, in 24-hour form such as
            // 2000-01-31 13:05:09, and is independent of ModernToken.
            sb.AppendLine("SerializedAt: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            sb.AppendLine("Properties:");

            var properties = this.GetType().GetProperties();
            for (int i = 0; i < properties.Length; i++)
            {
                var prop = properties[i];
                var value = prop.GetValue(this, null);
                // Values use the current culture's ToString, so 96.3 can print as 96,3 under a
                // culture with a comma decimal separator.
                sb.AppendLine("  " + prop.Name + ": " + (value != null ? value.ToString() : "<null>"));
            }

            return sb.ToString();
        }

        public void ResetToDefaults()
        {
            // The fields are restored before any event is raised, so handlers read the new values.
            // An event is then raised for each public property name, including properties whose
            // values did not change.
            InitializeDefaults();
            var properties = this.GetType().GetProperties();
            for (int i = 0; i < properties.Length; i++)
            {
                OnPropertyChanged(properties[i].Name);
            }
        }
    }
}
