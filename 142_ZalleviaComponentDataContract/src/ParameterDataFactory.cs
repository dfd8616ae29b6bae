/*
 * Creates a typed ParameterData from a name, value and children, with T inferred from the value
 * argument.
 */
using System.Collections.Generic;

namespace Zallevia.ComponentData.Contract
{
    public static class ParameterDataFactory
    {
        public static ParameterData<T> Create<T>(string name, T value = default(T),
            IEnumerable<ParameterData> children = null)
        {
            return new ParameterData<T>(name, value, children);
        }
    }
}
