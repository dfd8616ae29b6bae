// Stand-in for Windows PowerShell's PowerShell and PSObject (System.Management.Automation), as the REST server's mobile
// hotspot helper (127) runs its scripts: a pipeline of a script and its positional parameters. There is no PowerShell
// engine (and no Windows tethering) under Mono, so invoking runs nothing and the pipeline gives no output objects.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace System.Management.Automation
{
    public sealed class PowerShell : IDisposable
    {
        private readonly List<string> _scripts = new List<string>();
        private readonly List<KeyValuePair<string, object>> _parameters = new List<KeyValuePair<string, object>>();

        private PowerShell()
        {
        }

        public static PowerShell Create()
        {
            return new PowerShell();
        }

        public PowerShell AddScript(string script)
        {
            _scripts.Add(script ?? throw new ArgumentNullException(nameof(script)));
            return this;
        }

        public PowerShell AddParameter(string parameterName, object value)
        {
            if (_scripts.Count == 0)
            {
                throw new InvalidOperationException("A parameter needs a command or script to belong to.");
            }

            _parameters.Add(new KeyValuePair<string, object>(parameterName, value));
            return this;
        }

        public Collection<PSObject> Invoke()
        {
            return new Collection<PSObject>();
        }

        public void Dispose()
        {
            _scripts.Clear();
            _parameters.Clear();
        }
    }

    public class PSObject
    {
        public PSObject(object obj)
        {
            BaseObject = obj ?? throw new ArgumentNullException(nameof(obj));
        }

        public object BaseObject { get; }
    }
}
