using System;
using System.Numerics;

using Zallevia.Commissioning.Common.Extensions;

namespace Zallevia.ProductDefinition.Helpers
{
    /// <summary>
    /// Helper class to convert "data types" to each other
    /// </summary>
    public static class Converter
    {
        /// <summary>
        /// This method returns the value cast to the specified type. In case the source cannot be cast to the target, the default value of the target type is returned.
        /// </summary>
        /// <typeparam name="TTarget">Type which should be casted</typeparam>
        /// <param name="source">Value which should be cast</param>
        /// <returns>Value of the source that could be cast or the default value if a cast is not possible.</returns>
        public static TTarget Cast<TTarget>(this object source)
        {
            // The result is null when conversion fails, and null fails the type pattern, so
            // default is returned. An int target therefore gets 0 for an unconvertible source.
            var returnValue = Cast(typeof(TTarget), source);
            if (returnValue is TTarget target)
                return target;
            return default;
        }

#pragma warning disable S1244
        /// <summary>
        /// This method returns the value cast to the specified type. In case the source cannot be cast to the target, null will already be returned to enable advanced handling.<br />
        /// <br />
        /// Following conversions are supported:<br />
        /// source == null -> return null<br />
        /// targetType is System.String -> return source.ToString()<br />
        /// targetType is System.Numerics.BigInteger -> return BigInteger.Parse(source.ToString())<br />
        /// source is BigInteger -> return the value cast to targetType, or null if that is not possible<br />
        /// everything else -> return Convert.ChangeType(source, targetType), or null if that fails
        /// </summary>
        /// <param name="targetType">Type which should be casted</param>
        /// <param name="source">Value which should be cast</param>
        /// <returns>Value of the source that could be cast or null if a cast is not possible.</returns>
        public static object Cast(Type targetType, object source)
        {
            if (source == null)
            {
                // Returning here also keeps null from reaching source.ToString below.
                return null; // can't convert null, do not use Convert.ChangeType here. Otherwise an exception will be thrown
            }
            if (targetType == typeof(string))
            {
                // Every non-null source converts to a string, using its ToString with no format
                // provider.
                return source.ToString();
            }
            if (targetType == typeof(BigInteger))
            {
                // This parses the text form, so a non-integral source such as a double 1.5 throws
                // FormatException instead of returning null. Parse uses the current culture.
                return BigInteger.Parse(source.ToString());
            }
            // This check must follow the BigInteger target check, or a BigInteger to BigInteger
            // cast would go through TryCast.
            if (source is BigInteger)
            {
                var value = (BigInteger)source;
                if (value.TryCast(targetType, out object newValue))
                {
                    return newValue;
                }
                return null;
            }
            try
            {
                // A failed conversion of any kind is turned into null, as the summary promises.
                return Convert.ChangeType(source, targetType);
            }
            catch
            {
                return null;
            }
        }
#pragma warning restore S1244
    }
}
