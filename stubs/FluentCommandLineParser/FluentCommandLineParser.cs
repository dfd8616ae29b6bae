// Stand-in for FluentCommandLineParser (Fclp): options bound to the properties of a TBuildType object.
// "-x" names an option by its short (or long) name, "--name" by its long name; "-x=value" and "-x:value" carry
// the value in the same argument, otherwise a non-switch option takes the next argument as it is (so paths that
// start with "/" stay values). A bool switch is true when given, or takes a following "true"/"false".
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;

namespace Fclp
{
    public class FluentCommandLineParser<TBuildType> where TBuildType : new()
    {
        private readonly List<ICommandLineOption> _options = new List<ICommandLineOption>();
        private HelpCommandLineOptionFluent _help;

        public FluentCommandLineParser()
        {
            Object = new TBuildType();
            IsCaseSensitive = true;
        }

        public TBuildType Object { get; }

        public bool IsCaseSensitive { get; set; }

        public CommandLineOptionFluent<TProperty> Setup<TProperty>(Expression<Func<TBuildType, TProperty>> propertyPicker)
        {
            var member = (propertyPicker.Body as MemberExpression)?.Member as PropertyInfo
                         ?? throw new ArgumentException("Setup expects a property of " + typeof(TBuildType).Name);
            var fluent = new CommandLineOptionFluent<TProperty>(v => member.SetValue(Object, v));
            _options.Add(fluent);
            return fluent;
        }

        public HelpCommandLineOptionFluent SetupHelp(params string[] helpArgs)
        {
            _help = new HelpCommandLineOptionFluent(helpArgs);
            return _help;
        }

        public ICommandLineParserResult Parse(string[] args)
        {
            var comparison = IsCaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            var errors = new List<string>();
            var given = new HashSet<ICommandLineOption>();
            var helpCalled = false;

            foreach (var option in _options)
            {
                option.ApplyDefault();
            }

            for (var i = 0; i < args.Length; i++)
            {
                var arg = args[i];
                if (!IsKey(arg))
                {
                    errors.Add($"Unexpected value '{arg}'.");
                    continue;
                }

                var longForm = arg.StartsWith("--");
                var name = arg.Substring(longForm ? 2 : 1);
                string value = null;
                var separator = name.IndexOfAny(new[] { '=', ':' });
                if (separator > 0)
                {
                    value = name.Substring(separator + 1);
                    name = name.Substring(0, separator);
                }

                if (_help != null && _help.Matches(name, comparison))
                {
                    helpCalled = true;
                    continue;
                }

                var option = _options.FirstOrDefault(o => o.Matches(name, longForm, comparison));
                if (option == null)
                {
                    errors.Add($"Option '{name}' is not known.");
                    continue;
                }

                if (value == null && i + 1 < args.Length)
                {
                    var next = args[i + 1];
                    if (!option.IsSwitch
                        || next.Equals("true", StringComparison.OrdinalIgnoreCase)
                        || next.Equals("false", StringComparison.OrdinalIgnoreCase))
                    {
                        value = next;
                        i++;
                    }
                }

                if (value == null && !option.IsSwitch)
                {
                    errors.Add($"Option '{option.Display}' expects a value.");
                    continue;
                }

                try
                {
                    option.Bind(value);
                    given.Add(option);
                }
                catch (Exception e) when (e is FormatException || e is ArgumentException || e is InvalidCastException || e is OverflowException)
                {
                    errors.Add($"Option '{option.Display}' parse error: '{value}' is not a valid value.");
                }
            }

            if (helpCalled)
            {
                _help.Invoke(HelpText());
                return new Result(false, true, string.Empty);
            }

            foreach (var option in _options.Where(o => o.IsRequired && !given.Contains(o)))
            {
                errors.Add($"Option '{option.Display}' parse error. option is required but was not specified.");
            }

            return new Result(errors.Count > 0, false, string.Join(Environment.NewLine, errors));
        }

        private static bool IsKey(string arg)
        {
            return arg.Length > 1 && arg[0] == '-' && arg != "--";
        }

        private string HelpText()
        {
            var sb = new StringBuilder();
            foreach (var option in _options)
            {
                sb.AppendLine(option.Display);
            }

            return sb.ToString();
        }

        private sealed class Result : ICommandLineParserResult
        {
            public Result(bool hasErrors, bool helpCalled, string errorText)
            {
                HasErrors = hasErrors;
                HelpCalled = helpCalled;
                ErrorText = errorText;
            }

            public bool HasErrors { get; }

            public bool HelpCalled { get; }

            public string ErrorText { get; }
        }
    }
}
