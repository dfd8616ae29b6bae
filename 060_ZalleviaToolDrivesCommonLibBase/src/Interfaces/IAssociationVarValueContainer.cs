using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;

namespace Zallevia.Tool.Drives.CommonLibBase.Interfaces
{
    using System;

    using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations;

    /// <summary>
    /// Association Var Value Container
    /// </summary>
    public interface IAssociationVarValueContainer : IParameterValueBase, ICalculatable, IDisposable
    {
        /// <summary>
        /// Association Var id
        /// </summary>
        uint Id { get; }

        /// <summary>
        /// link to define target parameter Id
        /// </summary>
        UInt32 TargetParameterId { get; }

        /// <summary>
        /// Gets the Parameter Info
        /// </summary>
        AssociationParameterInfo ParameterInfo { get; }
    }
}
