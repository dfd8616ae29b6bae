using System;
using System.Collections.Generic;
using Zallevia.ComponentData.Contract;

namespace Zallevia.ComponentData
{
    /// <summary>
    /// Arguments of a notification raised on an item (<see cref="INotify{TSender}.RaiseNotify"/>): the
    /// handlers read the parameters and add their results, which the raiser returns.
    /// </summary>
    public class NotifyEventArgs : EventArgs, INotifyEventArgs
    {
        private readonly List<string> _results = new List<string>();

        public NotifyEventArgs(string[] parameters)
        {
            Parameters = parameters ?? new string[0];
        }

        /// <inheritdoc />
        public string[] Parameters { get; }

        /// <inheritdoc />
        public string[] Results
        {
            get
            {
                lock (_results)
                {
                    return _results.ToArray();
                }
            }
        }

        /// <inheritdoc />
        public void AddResult(string result)
        {
            lock (_results)
            {
                _results.Add(result);
            }
        }
    }
}
