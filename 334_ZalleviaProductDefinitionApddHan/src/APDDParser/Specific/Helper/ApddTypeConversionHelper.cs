using System;
using System.Linq;
using Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.Helper
{
    /// <summary>
    /// Helper functions for having the same behavior when converting APDD ApTypes to .NET types.
    /// </summary>
    static class ApddTypeConversionHelper
    {
        /// <summary>
        /// Get the .NET type for a given APDD data type identifier.
        /// </summary>
        /// <remarks>
        /// Only basic data types are converted, and the string case-insensitively must match one
        /// of the identifiers from the APDD documentation, otherwise no storage type will be set.
        /// </remarks>
        /// <param name="basicApDataTypeName">Case-insensitive basic APDD data type name.</param>
        internal static Type? GetDotNetType(string basicApDataTypeName)
        {
            // ToUpperInvariant ignores the current culture, and a null name throws before any case is checked.
            switch (basicApDataTypeName.ToUpperInvariant())
            {
                // UNDEFINED maps to object so such values can still be held without a specific
                // storage type.
                case "UNDEFINED":
                    return typeof(object);
                case "BOOL":
                    return typeof(Boolean);
                case "INT8":
                    return typeof(SByte);
                case "INT16":
                    return typeof(Int16);
                case "INT32":
                    return typeof(Int32);
                case "INT64":
                    return typeof(Int64);
                // Unsigned names map to unsigned .NET types, so UINT8 becomes Byte while INT8
                // becomes SByte.
                case "UINT8":
                    return typeof(Byte);
                case "UINT16":
                    return typeof(UInt16);
                case "UINT32":
                    return typeof(UInt32);
                case "UINT64":
                    return typeof(UInt64);
                case "REAL32":
                    return typeof(Single);
                case "REAL64":
                    return typeof(Double);
                // Anything unrecognised, including complex, array or empty names, returns null
                // rather than throwing; callers must handle the missing type.
                default:
                    return null;
            }
        }
    }
}
