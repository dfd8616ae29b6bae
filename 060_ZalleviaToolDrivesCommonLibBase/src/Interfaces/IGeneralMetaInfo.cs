using System;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.CommonLibBase.Interfaces
{
    /// <summary>
    /// Interface of General Meta Info
    /// </summary>
    public interface IGeneralMetaInfo : ITraceChannelMetaInfo
    {
        /// <summary>
        /// Gets the channel id
        /// </summary>
        int ChannelId { get; }

        /// <summary>
        /// Gets the internal variable address
        /// </summary>
        ParameterAddress ParameterAddress { get; }

        /// <summary>
        /// Gets the physical quantity
        /// </summary>
        IPhysicalQuantity PhysicalQuantity { get; }

        /// <summary>
        /// Gets the physical unit definition
        /// </summary>
        PhysicalUnitDefinition PhysicalUnitDefinition { get; }

        /// <summary>
        /// Gets the parameter name
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the parameter data type definition
        /// </summary>
        IDataTypeDefinition DataTypeDefinition { get; }

        /// <summary>
        /// Gets the associated system.type
        /// </summary>
        Type ValueType { get; }

        /// <summary>
        /// Gets the unit text
        /// </summary>
        string Unit { get; }
    }
}
