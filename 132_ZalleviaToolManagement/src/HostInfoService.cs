using Zallevia.Tool.Contract;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Zallevia.ToolManagement
{
    /// <summary>
    /// A simple <see cref="IHostInfoService"/> implementation, which is a singleton.
    /// </summary>
    public class HostInfoService : IHostInfoService
    {
        /// <summary>
        /// Stores getter functions rather than values, so each read sees the live value; every
        /// access is guarded by locking on this dictionary.
        /// </summary>
        private readonly Dictionary<string, Func<object>> _parameters = new Dictionary<string, Func<object>>();

        private HostInfoService() { }

        /// <summary>
        /// Gets the instance of the privately constructed <see cref="HostInfoService"/>, because this is a singleton.
        /// </summary>
        public static HostInfoService Instance { get;} = new HostInfoService();

        /// <summary>
        /// A simple parameter setter for parameters on the current host.
        /// </summary>
        /// <param name="name">Name of the parameter to be set (must not be <see cref="null"/> or empty!)</param>
        /// <param name="getValue">This method is called to get a parameter value whenever the value is requested by calling <see cref="GetParameter"/> or <see cref="GetParameters"/>.</param>
        public void SetParameter(string name, Func<object> getValue)
        {
            if(string.IsNullOrEmpty(name))
            {
                // Empty names are rejected as well, with the same exception type as null.
                throw new ArgumentNullException(nameof(name));
            }

            if (getValue == null)
            {
                throw new ArgumentNullException(nameof(getValue));
            }

            lock (_parameters)
            {
                // Add or update parameter.
                _parameters[name] = getValue;
            }
        }

        /// <summary>
        /// Gets the value of the parameter with the given name (if the parameter is available), otherwise returns <see cref="null"/>.
        /// </summary>
        /// <param name="name">The name of the parameter that should be return.</param>
        /// <returns>The value of the requested parameter (if available), otherwiese returns <see cref="null"/>.</returns>
        public object GetParameter(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException(nameof(name));
            }

            lock (_parameters)
            {
                // The getter runs while the lock is held, so a slow getter blocks all other
                // parameter access.
                if (_parameters.TryGetValue(name, out Func<object> getValue))
                {
                    return SafeGetValue(getValue);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Safe getter for a parameter value, in case the getter throws an exception.
        /// </summary>
        /// <param name="getValue">Implementation of the getter to be called in case of a value request.</param>
        /// <returns>Parameter value or <see cref="null"/> in case of an exception.</returns>
        private static object SafeGetValue(Func<object> getValue)
        {
            try
            {
                // A getter that throws yields null instead of breaking the caller, so null can
                // mean either a missing value or a failed getter.
                return getValue();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the language of the hosting application.
        /// </summary>
        public CultureInfo Language
        {
            get
            {
                // Reflects the calling thread's culture, which can differ between threads.
                return CultureInfo.CurrentCulture;
            }
        }

        /// <summary>
        /// Reads and returns all parameters in this host.
        /// </summary>
        /// <returns>List of all names and values on this host (in a <see cref="KeyValuePair{string, object}"/>).</returns>
        public KeyValuePair<string, object>[] GetParameters()
        {
            lock (_parameters)
            {
                // Every getter is evaluated under the lock and the result is copied to an array,
                // so callers get a snapshot.
                return _parameters.Select(kv => new KeyValuePair<string, object>(kv.Key, SafeGetValue(kv.Value))).ToArray();
            }
        }
    }
}
