// Stand-in for FluentCommandLineParser (Fclp): one option set up through the fluent Setup(...).As(...) chain.
using System;
using System.Globalization;

namespace Fclp
{
    public class CommandLineOptionFluent<T> : ICommandLineOption
    {
        private readonly Action<T> _assign;
        private char? _shortName;
        private string _longName;
        private bool _required;
        private bool _hasDefault;
        private T _default;

        internal CommandLineOptionFluent(Action<T> assign)
        {
            _assign = assign;
        }

        public CommandLineOptionFluent<T> As(char shortName, string longName)
        {
            _shortName = shortName;
            _longName = longName;
            return this;
        }

        public CommandLineOptionFluent<T> As(string longName)
        {
            _longName = longName;
            return this;
        }

        public CommandLineOptionFluent<T> Required()
        {
            _required = true;
            return this;
        }

        public CommandLineOptionFluent<T> SetDefault(T value)
        {
            _hasDefault = true;
            _default = value;
            return this;
        }

        bool ICommandLineOption.IsSwitch => typeof(T) == typeof(bool);

        bool ICommandLineOption.IsRequired => _required;

        string ICommandLineOption.Display => _shortName.HasValue ? _shortName + ":" + _longName : _longName;

        bool ICommandLineOption.Matches(string name, bool longForm, StringComparison comparison)
        {
            if (longForm)
            {
                return _longName != null && string.Equals(_longName, name, comparison);
            }

            // A single dash takes the short name, or the long name when there is no short one.
            return (_shortName.HasValue && string.Equals(_shortName.Value.ToString(), name, comparison))
                   || (_longName != null && string.Equals(_longName, name, comparison));
        }

        void ICommandLineOption.ApplyDefault()
        {
            if (_hasDefault)
            {
                _assign(_default);
            }
        }

        /// <summary>Converts and assigns the value; a switch without a value is set to true.</summary>
        void ICommandLineOption.Bind(string value)
        {
            var type = typeof(T);
            object converted;
            if (value == null)
            {
                converted = true;
            }
            else if (type == typeof(string))
            {
                converted = value;
            }
            else if (type.IsEnum)
            {
                converted = Enum.Parse(type, value, true);
            }
            else
            {
                converted = Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            }

            _assign((T)converted);
        }
    }

    /// <summary>Untyped view of one set-up option, for the parser.</summary>
    internal interface ICommandLineOption
    {
        bool IsSwitch { get; }

        bool IsRequired { get; }

        string Display { get; }

        bool Matches(string name, bool longForm, StringComparison comparison);

        void ApplyDefault();

        void Bind(string value);
    }
}
