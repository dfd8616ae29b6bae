using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System.Collections.Generic;

namespace Zallevia.Tool.Drives.UIBase.Interfaces
{
    /// <summary>
    /// Interface defining an abstraction for a recordset represented in a view model.
    /// </summary>
    public interface IRecordSetTemplateUser
    {
        /// <summary>
        /// Gets the database. identifier of the recordset
        /// </summary>
        uint? RecordTableId { get; }

        /// <summary>
        /// Gets the  selected record type for this recordset. (ConfigValueContainer, EnumEntry)
        /// </summary>
        EnumEntry RecordType { get; }

        /// <summary>
        /// Gets the transition records list.
        /// </summary>
        IEnumerable<IRecordTransitionTemplateUser> RecordTransitionWrappers { get; }

        /// <summary>
        /// Gets the target transition records list.
        /// </summary>
        IEnumerable<IRecordTransitionTemplateUser> TargetRecordTransitionWrappers { get; }

        /// <summary>
        /// Gets the transition count.
        /// </summary>
        uint TransitionCount { get; }

        /// <summary>
        /// Gets the target transition count.
        /// </summary>
        uint TargetTransitionCount { get; }

        /// <summary>
        /// Gets the transition maximum count.
        /// </summary>
        uint TransitionMaxCount { get; }

        /// <summary>
        /// Gets the Methodvariable value container wrapper.
        /// </summary>
        IEnumerable<MethodVarValueContainerWrapper> MethodVarValueContainerWrapperList { get; }

        /// <summary>
        /// Gets the Associationvariable value container wrapper.
        /// </summary>
        IEnumerable<AssociationVarValueContainerWrapper> AssociationVarValueContainerWrapperList { get; }

        /// <summary>
        /// Gets the recordindex config value container wrapper.
        /// </summary>
        ConfigValueContainerWrapper RecordIndexContainerWrapper { get; }
    }
}
