/*
 * Guards parameter values by checking that their type is serializable and throwing
 * InvalidOperationException otherwise. The generic overloads reduce to the Type overload.
 */
using System;

namespace Zallevia.ComponentData.Contract
{
    public static class ParameterHelper
    {
        public static void EnsureIsSupported<T>(T value)
        {
            // Checks the runtime type when there is a value, otherwise the declared T, so a string
            // held in an object parameter is checked as string.
            EnsureIsSupported(value != null ? value.GetType() : typeof(T));
        }

        public static void EnsureIsSupported(Type valueType)
        {
            // Only one array level is unwrapped, so int[][] checks int[], which counts as
            // serializable.
            if (valueType.IsArray)
            {
                valueType = valueType.GetElementType();
            }

            if (!valueType.IsSerializable)
            {
                throw new InvalidOperationException(
                    string.Format("Value type {0} not supported by ParameterData!", valueType)
                );
            }
        }

        public static void EnsureIsSupported<T>()
        {
            EnsureIsSupported(typeof(T));
        }
    }
}
