/*
 * Turns raw parameter values from an APDD description into values shaped by a data type
 * definition, and separates out values that refer to another parameter. A ParameterReference is
 * never converted. ConvertTo returns the fallback for it, while GetParameterValueAsReference and
 * GetParameterReference turn it into an APDDParameterAddress. This lets a caller pass the same raw
 * value down both paths and get either a typed value or an address, never both.
 */
using System;
using System.Linq;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Addresses;
using Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;

// ReSharper disable once CheckNamespace
namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Helper
{
    internal static class APDDParameterValueConversionHelper
    {
        /// <summary>
        /// Returns null for anything that is not a ParameterReference, null included, so the caller
        /// can test the result instead of catching exceptions.
        /// </summary>
        public static APDDParameterAddress GetParameterValueAsReference(object valueToAssign)
        {
            if (IsParameterReference(valueToAssign))
            {
                return GetParameterReference(valueToAssign);
            }
            return null;
        }

        /// <summary>
        /// The checks run in a fixed order: reference, then enum, then string, then a general
        /// Convert.ChangeType. An enum definition whose Type is string is therefore handled as an
        /// enum.
        /// </summary>
        public static object ConvertTo(IDataTypeDefinition dataTypeDefinition, object value, object fallbackValue = null)
        {
            if (IsParameterReference(value))
            {
                return fallbackValue;
            }

            if(dataTypeDefinition is IEnumDataTypeDefinition enumDataTypeDefinition)
            {
                // For an enum type the result is an enum entry, not a number. Value 2, or the
                // string "2", picks the entry whose Index is 2. No matching index gives null
                // rather than the fallback, and a null value gives the fallback.
                var sortedEnumEntries = enumDataTypeDefinition.EnumEntries?.OrderBy(x => x.Index)?.ToList();
                return value != null ?
                    sortedEnumEntries?.FirstOrDefault(x => x.Index == Convert.ToInt32(value)) : fallbackValue;
            }

            if(dataTypeDefinition.Type == typeof(string))
            {
                // String-typed definitions such as CHAR get value.ToString(); a null value here
                // throws NullReferenceException instead of returning the fallback.
                return value.ToString();
            }

            // Any failed conversion, e.g. "abc" to int, or 300 to byte which raises
            // OverflowException, yields the fallback instead of throwing.
            try
            {
                return Convert.ChangeType(value, dataTypeDefinition.Type);
            }
            catch
            {
                return fallbackValue;
            }
        }

        /// <summary>
        /// True only for a non-null instance of ParameterReference or of a type derived from it.
        /// </summary>
        public static bool IsParameterReference(object value)
        {
            if(value == null)
            {
                return false;
            }
            else if((value is ParameterReference parameterReference))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Throws ArgumentNullException for null and ArgumentException for any other type, so
        /// callers that are unsure use GetParameterValueAsReference instead.
        /// </summary>
        public static APDDParameterAddress GetParameterReference(object parameterReference)
        {
            if(parameterReference == null)
            {
                throw new ArgumentNullException(nameof(parameterReference));
            }

            if(!IsParameterReference(parameterReference))
            {
                throw new ArgumentException("Expected type: ParameterReference");
            }

            var parameterReferenceObject = (ParameterReference)parameterReference;
            // Copies the id and instance from the reference; the third address component is always
            // 0.
            var parameterAddressReference = new APDDParameterAddress(parameterReferenceObject.ParameterId, parameterReferenceObject.ParameterInstance, 0);
            return parameterAddressReference;
        }
    }
}
