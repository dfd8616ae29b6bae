/*
 * A named collection of parameters addressed by name, with add, remove, lookup, typed value access
 * and one event for every change.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.ToolToTool.Contract
{
    public interface IParameterSet
    {
        string Name { get; }

        IEnumerable<IParameter> Parameters { get; }

        IParameter AddParameter<T>(string name, T value = default(T), string template = null);

        bool RemoveParameter(String name);

        IParameter GetParameter(string name);

        /// <summary>
        /// The event data gives the parameter name and whether it was added, removed or changed in
        /// value.
        /// </summary>
        event EventHandler<ParameterChangedEventArgs> ParameterChanged;

        void SetValue<T>(string name, T value);

        T GetValue<T>(string name);

        String GetValueType(string name);

        bool ContainsParameter(string name);
    }
}
