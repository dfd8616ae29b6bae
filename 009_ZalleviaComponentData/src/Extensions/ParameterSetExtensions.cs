using Zallevia.ComponentData.Contract;
using System.Linq;

namespace Zallevia.ComponentData.Extensions
{
    /// <summary>
    /// Convenience extensions methods for working with parameter sets.
    /// </summary>
    public static class ParameterSetExtensions
    {
        /// <summary>
        /// Adds a parameter. If a parameter with the same name already exists it will overwrite with the new value.
        /// </summary>
        /// <param name="parameterSet">The parameter set.</param>
        /// <param name="parameter">The parameter.</param>
        public static void AddOrReplaceParameter(this ParameterSetData parameterSet, ParameterData parameter)
        {
            // Replaces only the first parameter with the same name, keeping its position; later
            // duplicates are left as they are.
            for (int i = 0; i < parameterSet.Count; i++)
            {
                if (parameterSet[i].Name == parameter.Name)
                {
                    parameterSet[i] = parameter;
                    return;
                }
            }

            parameterSet.Add(parameter);
        }

        /// <summary>
        /// Gets a parameter by its name.
        /// </summary>
        /// <param name="parameterSet">The parameter set.</param>
        /// <param name="name">Name of the parameter.</param>
        /// <returns>The corresponding parameter or if it does not exist <c>null</c>.</returns>
        public static ParameterData Get(this ParameterSetData parameterSet, string name)
        {
            // Returns the first match when names repeat; a null name matches a parameter whose
            // name is null.
            return parameterSet.FirstOrDefault(p => Equals(p.Name, name));
        }

        /// <summary>
        /// Query if this set contains a certain parameter.
        /// </summary>
        /// <param name="parameterSetData">The parameter set.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <returns>Returns <c>true</c> if the parameter exists, otherwise <c>false</c>.</returns>
        public static bool ContainsParameter(this ParameterSetData parameterSetData, string parameterName)
        {
            return parameterSetData.Any(x => Equals(x.Name, parameterName));
        }

        /// <summary>
        /// Gets a parmeter or creates a new one, if it does not already exist, and sets a value.
        /// </summary>
        /// <typeparam name="T">The expected type of the parameter value.</typeparam>
        /// <param name="parameterSet">The parameter set.</param>
        /// <param name="parameterName">The name of the parameter.</param>
        /// <param name="parameterValue">The parameter value.</param>
        public static void SetOrAddValue<T>(this ParameterSetData parameterSet, string parameterName, T parameterValue)
        {
            // A new parameter is typed by T, so the stored type follows the call site's inferred
            // type, not the runtime value.
            var param = parameterSet.Get(parameterName);
            if (param == null)
            {
                // Created with default(T) and then set, so the value goes through the same
                // SetValue path as an existing parameter.
                param = new ParameterData<T>(parameterName, default(T));
                parameterSet.Add(param);
            }

            param.SetValue(parameterValue);
        }

        /// <summary>
        /// Sets a value of a parmeter if it exists.
        /// </summary>
        /// <typeparam name="TValue">The expected type of the parameter value.</typeparam>
        /// <param name="parameterSet">The parameter set.</param>
        /// <param name="name">The name of the parameter.</param>
        /// <param name="value">The parameter value.</param>
        public static void SetValue<TValue>(this ParameterSetData parameterSet, string name, TValue value)
        {
            // A missing parameter is silently ignored; use SetOrAddValue to create it.
            var param = parameterSet.Get(name);
            if (param != null)
                param.SetValue(value);
        }

        /// <summary>
        /// Tries to get a parameter value.
        /// </summary>
        /// <typeparam name="T">The expected type of the parameter value.</typeparam>
        /// <param name="parameterSet">The parameter set.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="parameterValue">The parameters value or <c>null</c>, if it does not exist.</param>
		/// <returns>Returns <c>true</c>, if the parameter exists, otherwise <c>false</c>.</returns>
        public static bool TryGetValue<T>(this IParameterSet parameterSet, string parameterName, out T parameterValue)
        {
            // The out value is default(T) whenever false is returned, including for a null set.
            parameterValue = default(T);
            if (parameterSet == null || !parameterSet.ContainsParameter(parameterName))
                return false;

            parameterValue = parameterSet.GetValue<T>(parameterName);
            return true;
        }

        /// <summary>
        /// Tries to get a parameter value.
        /// </summary>
        /// <typeparam name="T">The expected type of the parameter value.</typeparam>
        /// <param name="parameterSet">The parameter set.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="parameterValue">The parameters value or <c>null</c>, if it does not exist.</param>
		/// <returns>Returns <c>true</c>, if the parameter exists, otherwise <c>false</c>.</returns>
        public static bool TryGetValue<T>(this ParameterSetData parameterSet, string parameterName, out T parameterValue)
        {
            // Unlike the IParameterSet overload, a null set is not checked here.
            parameterValue = default(T);
            var parameter = parameterSet.Get(parameterName);
            if (parameter == null)
                return false;

            parameterValue = parameter.GetValue<T>();
            return true;
        }

        /// <summary>
        /// Gets a parmeter value.
        /// </summary>
        /// <typeparam name="TValue">The expected type of the parameter value.</typeparam>
        /// <param name="parameterSet">The parameter set.</param>
        /// <param name="name">The name of the parameter.</param>
        /// <returns>Return the specifed parameter value or its default, if it does not exist.</returns>
        public static TValue GetValue<TValue>(this ParameterSetData parameterSet, string name)
        {
            // A missing parameter and one holding the default value cannot be told apart.
            var param = parameterSet.Get(name);
            return param != null ? param.GetValue<TValue>() : default(TValue);
        }
    }
}
