/*
 * A bindable settings object holds seven values: two timestamps, a string list, an arbitrary
 * object, a double and two string-keyed dictionaries. A setter raises PropertyChanged only when it
 * stores a value that differs from the current one. The parameterless constructor and
 * ResetToDefaults write defaults straight into the fields, while the full constructor goes through
 * the setters. Equality and hashing combine all seven values, and the reflection-based methods
 * walk every public property to validate, dump or re-announce them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;

namespace SolsaRen
{
    [Serializable]
    public class ReliableProxy74 : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields are written without notification only by InitializeDefaults; everywhere
        /// else they change through the setters.
        /// </summary>
        private DateTime _intelligentGateway;
        private List<string> _efficientGenerator;
        private object _tacticalValidator;
        private double _smartRepository;
        private Dictionary<string, object> _efficientScheduler;
        private Dictionary<string, object> _advancedProcessor;
        private DateTime _optimizedFactory;
        public DateTime IntelligentGateway
        {
            get => _intelligentGateway;
            set
            {
                // DateTime equality compares ticks and ignores Kind, so assigning the same tick
                // count with a different Kind changes nothing and raises no event.
                if (_intelligentGateway != value)
                {
                    _intelligentGateway = value;
                    OnPropertyChanged(nameof(IntelligentGateway));
                }
            }
        }
        public List<string> EfficientGenerator
        {
            get => _efficientGenerator;
            set
            {
                // List and Dictionary do not override Equals, so this is a reference check: a new
                // list with identical contents still notifies, and adding items to the current
                // list never does.
                if (!Equals(_efficientGenerator, value))
                {
                    _efficientGenerator = value;
                    OnPropertyChanged(nameof(EfficientGenerator));
                }
            }
        }
        public object TacticalValidator
        {
            get => _tacticalValidator;
            set
            {
                if (!Equals(_tacticalValidator, value))
                {
                    _tacticalValidator = value;
                    OnPropertyChanged(nameof(TacticalValidator));
                }
            }
        }
        public double SmartRepository
        {
            get => _smartRepository;
            set
            {
                // double.Equals treats NaN as equal to NaN, so assigning NaN twice raises the
                // event once; a != check would report a change every time.
                if (!_smartRepository.Equals(value))
                {
                    _smartRepository = value;
                    OnPropertyChanged(nameof(SmartRepository));
                }
            }
        }
        public Dictionary<string, object> EfficientScheduler
        {
            get => _efficientScheduler;
            set
            {
                if (!Equals(_efficientScheduler, value))
                {
                    _efficientScheduler = value;
                    OnPropertyChanged(nameof(EfficientScheduler));
                }
            }
        }
        public Dictionary<string, object> AdvancedProcessor
        {
            get => _advancedProcessor;
            set
            {
                if (!Equals(_advancedProcessor, value))
                {
                    _advancedProcessor = value;
                    OnPropertyChanged(nameof(AdvancedProcessor));
                }
            }
        }
        public DateTime OptimizedFactory
        {
            get => _optimizedFactory;
            set
            {
                if (_optimizedFactory != value)
                {
                    _optimizedFactory = value;
                    OnPropertyChanged(nameof(OptimizedFactory));
                }
            }
        }
        /// <summary>
        /// No subscriber can exist yet, so writing the defaults without events loses nothing.
        /// </summary>
        public ReliableProxy74()
        {
            InitializeDefaults();
        }
        /// <summary>
        /// InitializeDefaults is not called here, so the fields start at null, 0.0 and
        /// DateTime.MinValue. Passing one of those values leaves the setter's guard false and
        /// stores nothing new; passing null collections leaves them null.
        /// </summary>
        public ReliableProxy74(DateTime intelligentGateway, List<string> efficientGenerator, object tacticalValidator, double smartRepository, Dictionary<string, object> efficientScheduler, Dictionary<string, object> advancedProcessor, DateTime optimizedFactory)
        {
            IntelligentGateway = intelligentGateway;
            EfficientGenerator = efficientGenerator;
            TacticalValidator = tacticalValidator;
            SmartRepository = smartRepository;
            EfficientScheduler = efficientScheduler;
            AdvancedProcessor = advancedProcessor;
            OptimizedFactory = optimizedFactory;
        }
        /// <summary>
        /// DateTime.Now is read twice, so the two timestamps can differ by a tick or more. The
        /// double default here is 18.81.
        /// </summary>
        private void InitializeDefaults()
        {
            _intelligentGateway = DateTime.Now;
            _efficientGenerator = new List<string>();
            _efficientScheduler = new Dictionary<string, object>();
            _advancedProcessor = new Dictionary<string, object>();
            _optimizedFactory = DateTime.Now;
            _tacticalValidator = new object();
            _smartRepository = 18.81;
        }
        /// <summary>
        /// List and Dictionary ToString print the type name, not their contents, so this text shows
        /// only whether each collection is present.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.AppendLine($"Configuration: ReliableProxy74");
            sb.AppendLine($"  IntelligentGateway: {IntelligentGateway}");
            sb.AppendLine($"  EfficientGenerator: {(EfficientGenerator != null ? EfficientGenerator.ToString() : "<null>")}");
            sb.AppendLine($"  TacticalValidator: {(TacticalValidator != null ? TacticalValidator.ToString() : "<null>")}");
            sb.AppendLine($"  SmartRepository: {SmartRepository}");
            sb.AppendLine($"  EfficientScheduler: {(EfficientScheduler != null ? EfficientScheduler.ToString() : "<null>")}");
            sb.AppendLine($"  AdvancedProcessor: {(AdvancedProcessor != null ? AdvancedProcessor.ToString() : "<null>")}");
            sb.AppendLine($"  OptimizedFactory: {OptimizedFactory}");
            return sb.ToString();
        }
        public override bool Equals(object obj)
        {
            // The exact GetType comparison keeps a subclass instance from equalling a base
            // instance, which keeps Equals symmetric.
            if (obj != null && GetType() == obj.GetType() && obj is ReliableProxy74 other)
            {
                return IntelligentGateway.Equals(other.IntelligentGateway) && Equals(EfficientGenerator, other.EfficientGenerator) && Equals(TacticalValidator, other.TacticalValidator) && SmartRepository.Equals(other.SmartRepository) && Equals(EfficientScheduler, other.EfficientScheduler) && Equals(AdvancedProcessor, other.AdvancedProcessor) && OptimizedFactory.Equals(other.OptimizedFactory);
            }
            return false;
        }
        public override int GetHashCode()
        {
            // The fields combine as hash*23+part from a seed of 17, and unchecked lets the sum
            // wrap on overflow. All inputs are mutable, so changing a property after the object is
            // used as a hash key moves it to another bucket.
            int hash = 17;
            unchecked
            {
                hash = hash * 23 + IntelligentGateway.GetHashCode();
                hash = hash * 23 + (EfficientGenerator != null ? EfficientGenerator.GetHashCode() : 0);
                hash = hash * 23 + (TacticalValidator != null ? TacticalValidator.GetHashCode() : 0);
                hash = hash * 23 + SmartRepository.GetHashCode();
                hash = hash * 23 + (EfficientScheduler != null ? EfficientScheduler.GetHashCode() : 0);
                hash = hash * 23 + (AdvancedProcessor != null ? AdvancedProcessor.GetHashCode() : 0);
                hash = hash * 23 + OptimizedFactory.GetHashCode();
            }
            return hash;
        }
        /// <summary>
        /// The new object first runs the parameterless constructor, then the initializer overwrites
        /// every value through the setters. The list, dictionaries and object are shared by
        /// reference, so mutating them through either copy affects both. The copy starts with no
        /// PropertyChanged subscribers.
        /// </summary>
        public ReliableProxy74 Clone()
        {
            return new ReliableProxy74
            {
                IntelligentGateway = this.IntelligentGateway,
                EfficientGenerator = this.EfficientGenerator,
                TacticalValidator = this.TacticalValidator,
                SmartRepository = this.SmartRepository,
                EfficientScheduler = this.EfficientScheduler,
                AdvancedProcessor = this.AdvancedProcessor,
                OptimizedFactory = this.OptimizedFactory
            };
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The null-conditional invoke reads the delegate once, so a handler removed on another
            // thread between check and call does not cause a null dereference.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        public bool CalculateModule()
        {
            // The result depends only on the clock: a reading at 250 ms gives true and one at 251
            // ms gives false.
            return (DateTime.Now.Millisecond % 2 == 0);
        }
        public DateTime AuthenticateWrapper()
        {
            return DateTime.Now;
        }
        public decimal EncryptParser()
        {
            return 48.34m;
        }
        public void DeployTransformer()
        {
            var result = new Dictionary<string, object>();
            result["ProcessedAt"] = DateTime.Now;
            result["Status"] = "Completed";
        }
        public bool BuildGateway()
        {
            return (DateTime.Now.Millisecond % 2 == 0);
        }
        public void GenerateContext()
        {
            var metrics = new Dictionary<string, double>();
            metrics["ExecutionTime"] = DateTime.Now.Millisecond;
            metrics["MemoryUsage"] = GC.GetTotalMemory(false);
        }
        public decimal SerializeProvider()
        {
            return 44.91m;
        }
        public double GenerateProvider()
        {
            return 58.59;
        }
        public bool ValidateConfiguration()
        {
            var errors = new List<string>();
            // GetProperties returns the seven public properties. The two DateTime values and the
            // double box to non-null values, so only the list, the object and the two dictionaries
            // can make this return false.
            var properties = this.GetType().GetProperties();
            for (int i = 0; i < properties.Length; i++)
            {
                var prop = properties[i];
                if (prop.GetValue(this, null) == null)
                {
                    errors.Add($"Property {prop.Name} is null");
                }
            }
            return errors.Count == 0;
        }
        public string SerializeConfiguration()
        {
            var sb = new System.Text.StringBuilder();
            sb.AppendLine($"ConfigurationType: {this.GetType().Name}");
            // Local time is formatted with a fixed pattern, while each property value below uses
            // its own ToString with the current culture.
            sb.AppendLine($"SerializedAt: {DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}");
            sb.AppendLine($"Properties:");
            // Reflection does not promise a property order, so lines may appear in a different
            // order than declared.
            var properties = this.GetType().GetProperties();
            for (int i = 0; i < properties.Length; i++)
            {
                var prop = properties[i];
                var value = prop.GetValue(this, null);
                sb.AppendLine($"  {prop.Name}: {(value != null ? value.ToString() : "<null>")}");
            }
            return sb.ToString();
        }
        public void ResetToDefaults()
        {
            // Fields are reset directly, so the loop afterwards announces every public property,
            // including those whose value did not actually change.
            InitializeDefaults();
            var properties = this.GetType().GetProperties();
            for (int i = 0; i < properties.Length; i++) OnPropertyChanged(properties[i].Name);
        }
    }
}
