/*
 * Runs the same five checks over eighteen record types, loaded by name through reflection. Each
 * type needs a public parameterless constructor and must implement INotifyPropertyChanged. Each
 * must also expose public parameterless Clone, ValidateConfiguration, SerializeConfiguration and
 * ResetToDefaults methods. The static helpers create a record, make a value unlike the current
 * one, capture change notices, and invoke a method by name. Each test builds fresh records so
 * results from one property cannot leak into the next.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Xunit;

namespace SolsaRen.Tests
{
    public class ConfigurationRecordTests
    {
        public static IEnumerable<object[]> Records()
        {
            string[] names = { "AutomatedStrategy29", "DigitalObserver71", "EfficientConnector94",
                "EfficientContext69", "EnterpriseHandler2", "IntelligentCommand22", "ModernFormatter76",
                "PrimaryGateway73", "PrimaryStrategy94", "PrimaryValidator73", "ReliableAdapter16",
                "ReliableHandler96", "ReliableProxy74", "SmartService49", "SmartUtility23",
                "SmartWrapper44", "TacticalCommand64", "TacticalFacade4" };
            // Passing true to GetType makes a missing or renamed type throw while the data is
            // built, instead of dropping that case silently.
            return names.Select(n => new object[] { typeof(StrategicForm33).Assembly.GetType("SolsaRen." + n, true) });
        }

        static INotifyPropertyChanged New(Type type)
        {
            return (INotifyPropertyChanged)Activator.CreateInstance(type);
        }

        /// <summary>
        /// Returns a value unequal to current for the common property types: 5 becomes 6, true
        /// becomes false, "a" becomes "ax", and a null string becomes "x". Any other type gets a
        /// new instance from its parameterless constructor. For a value type this is its default,
        /// which can equal the current value and then fail the caller's inequality checks.
        /// </summary>
        static object Different(object current, Type type)
        {
            if (type == typeof(bool)) return !(bool)current;
            if (type == typeof(int)) return (int)current + 1;
            if (type == typeof(double)) return (double)current + 1.5;
            if (type == typeof(decimal)) return (decimal)current + 1m;
            if (type == typeof(DateTime)) return ((DateTime)current).AddDays(1);
            if (type == typeof(string)) return current + "x";
            return Activator.CreateInstance(type);
        }

        /// <summary>
        /// The handler keeps adding to the returned list after this returns, so call it before the
        /// action whose notices are being counted.
        /// </summary>
        static List<string> Notices(INotifyPropertyChanged record)
        {
            var names = new List<string>();
            record.PropertyChanged += (s, e) => names.Add(e.PropertyName);
            return names;
        }

        /// <summary>
        /// GetMethod with Type.EmptyTypes matches only a public parameterless overload. A missing
        /// method yields null and fails the test, and an exception thrown inside arrives wrapped in
        /// TargetInvocationException.
        /// </summary>
        static object Call(object record, string method)
        {
            return record.GetType().GetMethod(method, Type.EmptyTypes).Invoke(record, null);
        }

        [Theory, MemberData(nameof(Records))]
        public void SettersRaiseOneNoticeOnlyOnChange(Type type)
        {
            foreach (var prop in type.GetProperties())
            {
                var record = New(type);
                var notices = Notices(record);
                var value = Different(prop.GetValue(record), prop.PropertyType);
                prop.SetValue(record, value);
                Assert.Equal(new[] { prop.Name }, notices);
                Assert.Equal(value, prop.GetValue(record));
                prop.SetValue(record, value);
                Assert.Single(notices);
            }
        }

        [Theory, MemberData(nameof(Records))]
        public void CloneEqualsSourceUntilAPropertyChanges(Type type)
        {
            var record = New(type);
            var clone = Call(record, "Clone");
            Assert.Equal(record, clone);
            Assert.Equal(record.GetHashCode(), clone.GetHashCode());
            foreach (var prop in type.GetProperties())
            {
                if (!prop.PropertyType.IsValueType && prop.PropertyType != typeof(string))
                    Assert.Same(prop.GetValue(record), prop.GetValue(clone));
                var changed = Call(record, "Clone");
                prop.SetValue(changed, Different(prop.GetValue(changed), prop.PropertyType));
                Assert.NotEqual(record, changed);
            }
        }

        [Theory, MemberData(nameof(Records))]
        public void ValidationFailsOnANullProperty(Type type)
        {
            Assert.True((bool)Call(New(type), "ValidateConfiguration"));
            foreach (var prop in type.GetProperties().Where(p => !p.PropertyType.IsValueType))
            {
                var record = New(type);
                prop.SetValue(record, null);
                Assert.False((bool)Call(record, "ValidateConfiguration"));
            }
        }

        [Theory, MemberData(nameof(Records))]
        public void SerializationWritesEveryProperty(Type type)
        {
            var record = New(type);
            var nulled = type.GetProperties().FirstOrDefault(p => !p.PropertyType.IsValueType);
            if (nulled != null) nulled.SetValue(record, null);
            var serialized = (string)Call(record, "SerializeConfiguration");
            var text = record.ToString();
            Assert.Contains("ConfigurationType: " + type.Name + Environment.NewLine, serialized);
            Assert.StartsWith("Configuration: " + type.Name + Environment.NewLine, text);
            foreach (var prop in type.GetProperties())
            {
                var value = prop.GetValue(record);
                var line = "  " + prop.Name + ": " + (value == null ? "<null>" : value.ToString()) + Environment.NewLine;
                Assert.Contains(line, serialized);
                Assert.Contains(line, text);
            }
        }

        [Theory, MemberData(nameof(Records))]
        public void ResetBringsBackTheDefaults(Type type)
        {
            var record = New(type);
            var props = type.GetProperties();
            foreach (var prop in props)
                prop.SetValue(record, Different(prop.GetValue(record), prop.PropertyType));
            var notices = Notices(record);
            Call(record, "ResetToDefaults");
            Assert.Equal(props.Select(p => p.Name), notices);
            var fresh = New(type);
            foreach (var prop in props.Where(p => p.PropertyType != typeof(DateTime)))
            {
                object expected = prop.GetValue(fresh), actual = prop.GetValue(record);
                if (expected is IEnumerable && !(expected is string))
                    Assert.Equal(((IEnumerable)expected).Cast<object>(), ((IEnumerable)actual).Cast<object>());
                else if (prop.PropertyType == typeof(object))
                    Assert.Equal(expected?.GetType(), actual?.GetType());
                else
                    Assert.Equal(expected, actual);
            }
        }
    }
}
