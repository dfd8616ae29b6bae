/*
 * Names a group of parameters and lists their ids.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class ParameterGroup
    {
        #region Constructors and Destructors

        /// <summary>
        /// ParameterIds are uint, like Parameter.ParameterId, so they can be matched directly.
        /// Duplicate or unknown ids are not checked.
        /// </summary>
        public ParameterGroup(string name, uint parameterGroupId, IReadOnlyList<uint> parameterIds)
        {
            Name = name;
            ParameterGroupId = parameterGroupId;
            ParameterIds = parameterIds;
        }

        #endregion

        #region Public Properties

        public string Name { get; }
        public uint ParameterGroupId { get; }
        public IReadOnlyList<uint> ParameterIds { get; }

        #endregion
    }
}
