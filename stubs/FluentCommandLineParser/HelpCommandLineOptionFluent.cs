// Stand-in for FluentCommandLineParser (Fclp): the help switches set up with SetupHelp(...).
using System;
using System.Linq;

namespace Fclp
{
    public class HelpCommandLineOptionFluent
    {
        private readonly string[] _names;
        private Action<string> _callback;

        internal HelpCommandLineOptionFluent(string[] names)
        {
            // "--help", "-h" and "h" all name the same switch.
            _names = names.Select(n => n.TrimStart('-', '/')).ToArray();
        }

        public HelpCommandLineOptionFluent Callback(Action<string> callback)
        {
            _callback = callback;
            return this;
        }

        internal bool Matches(string name, StringComparison comparison)
        {
            return _names.Any(n => string.Equals(n, name, comparison));
        }

        internal void Invoke(string helpText)
        {
            _callback?.Invoke(helpText);
        }
    }
}
