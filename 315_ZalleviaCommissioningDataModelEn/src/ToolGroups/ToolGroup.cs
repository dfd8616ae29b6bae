/*
 * Extends the definition-free tool group with a tool group definition, whose Id as text becomes
 * the base identifier. Its parameters start with the explicitly added addresses, which the base
 * resolves. Then come the parameters that the data model's lookup lists for this definition, minus
 * any explicitly removed addresses. Equality and hashing rest on the definition rather than on the
 * identifier string.
 */
namespace Zallevia.Commissioning.DataModel.EngpXml.ToolGroups
{
    #region using

    using Zallevia.Commissioning.Common.Interfaces.Types;
    using Zallevia.Commissioning.DataModel.EngpXml.Interfaces;
    using Zallevia.Commissioning.DataModel.EngpXml.Interfaces.ToolGroups;
    using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
    using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
    using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    #endregion

    /// <inheritdoc cref="IToolGroup" />
    public class ToolGroup : DefinitionFreeToolGroup
    {
        /// <summary>
        /// Initializes a new ToolGroup object from the tool group definition. A reference to a <see cref="IEngpXmlBaseDataModel">data model</see> is expected.
        /// </summary>
        /// <param name="dataModel">the data model</param>
        /// <param name="toolGroupDefinition">the called tool group definition</param>
        public ToolGroup(IEngpXmlBaseDataModel dataModel, IToolGroupDefinition toolGroupDefinition) : base(dataModel, toolGroupDefinition?.Id.ToString(), toolGroupDefinition?.Name ?? LocalizedString.Empty)
        {
            // The base constructor runs first and throws for a null definition, because the
            // identifier built from it is null. So that ArgumentNullException names the identifier
            // parameter, not this one.
            ToolGroupDefinition = toolGroupDefinition ?? throw new ArgumentNullException(nameof(toolGroupDefinition));
        }

        /// <summary>
        /// Gets the associated tool group definition
        /// </summary>
        public IToolGroupDefinition ToolGroupDefinition { get; }

        /// <inheritdoc />
        public override string ToString()
        {
            return $"{Name.Value} ({ToolGroupDefinition.Id})";
        }
        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            // An object that is not a ToolGroup gives null on the right, which never equals the
            // definition because the constructor ensures it is non-null.
            return Equals(ToolGroupDefinition, (obj as ToolGroup)?.ToolGroupDefinition);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return ToolGroupDefinition?.GetHashCode() ?? 0;
        }

        /// <inheritdoc />
        public override IEnumerable<IParameter> GetParameters(bool filteredByRole)
        {
            var baseToolGroupParams = base.GetParameters(filteredByRole)?.ToList();

            var list = new List<IParameter>();

            if (baseToolGroupParams != null && baseToolGroupParams.Any())
            {
                list.AddRange(baseToolGroupParams);
            }

            List<IParameter> param = DataModel.GetParametersByToolGroupLookup(filteredByRole)?[ToolGroupDefinition]?.ToList();

            if (param == null || !param.Any())
            {
                return list;
            }

            // Removals filter only the lookup parameters, not the explicitly added ones appended
            // above. Example: the lookup gives parameters at addresses a1, a2 and a3, and a2 was
            // explicitly removed; then a1 and a3 follow the explicit ones.
            list.AddRange(ExplicitRemoveParameters.Any() ? param.Where(x => !ExplicitRemoveParameters.Contains(x.ParameterAddress)) :  param);

            return list;
        }
    }
}
