using System.Collections.Generic;
using System.Numerics;

namespace Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition
{
    /// <summary>
    ///     An IEnumDataTypeDefinition describes an enum data type.
    ///     In addition to the IDataTypeDefinition it defines the details of {@link EnumEntry}s.
    /// </summary>
    public interface IEnumDataTypeDefinition : IDataTypeDefinition
    {
        /// <summary>
        ///     Gets all defined enum entries.
        /// </summary>
        IEnumerable<EnumEntry> EnumEntries { get; }

        /// <summary>
        ///     Returns the base data type definition of the enum entries.
        /// </summary>
        IDataTypeDefinition EnumEntryBaseDataTypeDefinition { get; }

        /// <summary>
        ///     Gets the enum entry of the specified value index.
        /// </summary>
        /// <param name="index">A value index.</param>
        /// <returns></returns>
        EnumEntry GetEnumEntry(BigInteger index);
    }
}
