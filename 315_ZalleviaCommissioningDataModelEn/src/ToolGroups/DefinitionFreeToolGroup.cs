namespace Zallevia.Commissioning.DataModel.EngpXml.ToolGroups
{
    #region using
    using System;
    using Zallevia.Commissioning.Common;
    using Zallevia.Commissioning.Common.Interfaces.Types;
    using Zallevia.Commissioning.DataModel.EngpXml.Interfaces;
    using Zallevia.Commissioning.DataModel.EngpXml.Interfaces.ToolGroups;
    using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
    using System.Collections.Generic;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
    using EventHandler = System.EventHandler;
    using Zallevia.ProductDefinition.Interfaces.Addresses;
    using System.Linq;
    #endregion

    /// <inheritdoc cref="IToolGroup" />
    public class DefinitionFreeToolGroup : ObservableBase, IToolGroup
    {
        /// <inheritdoc />
        public event EventHandler ParametersChanged;

        /// <summary>
        /// Initializes a new DefinitionFreeToolGroup object from the identifier and name specified.
        /// A reference to a <see cref="IEngpXmlBaseDataModel">data model</see> is expected.
        /// </summary>
        /// <param name="dataModel">the data model</param>
        /// <param name="identifier">the identifier of this tool group</param>
        /// <param name="name">the name of this tool group</param>
        public DefinitionFreeToolGroup(IEngpXmlBaseDataModel dataModel, string identifier, LocalizedString name)
        {
            // The data model is required because parameters are resolved through it on every
            // lookup.
            DataModel = dataModel ?? throw new ArgumentNullException(nameof(dataModel));
            // Identifier is required because equality and the hash code depend on it; the name is
            // not checked.
            Identifier = identifier ?? throw new ArgumentNullException(nameof(identifier));
            Name = name;
        }

        /// <inheritdoc />
        public string Identifier { get; }

        /// <summary>
        /// Gets the associated <see cref="IEngpXmlBaseDataModel"/>
        /// </summary>
        protected IEngpXmlBaseDataModel DataModel { get; }

        /// <inheritdoc />
        public LocalizedString Name { get; }

        /// <inheritdoc />
        public Guid HighestPriorityDefinitionId => DataModel?.HighestPriorityDefinitionId ?? Guid.Empty;

        /// <inheritdoc />
        public void UpdateActiveUserRole(IRoleDefinition activeRoleDefinition)
        {
            // The role is not stored; the event only tells listeners to re-query, since role
            // filtering happens inside the data model lookup.
            ParametersChanged?.Invoke(this, EventArgs.Empty);
        }
        /// <inheritdoc />
        public override string ToString()
        {
            return $"{Name.Value} ({Identifier})";
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            // Two groups with the same identifier are equal regardless of name or explicit lists;
            // an instance of another class never is.
            return obj?.GetType() == GetType() && Equals(Identifier, ((DefinitionFreeToolGroup)obj).Identifier);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return Identifier?.GetHashCode() ?? 0;
        }

        /// <summary>
        /// Additional parameter addresses which associates this instance with specific parameters.
        /// </summary>
        protected List<IParameterAddress> ExplicitAddParameters { get; } = new List<IParameterAddress>();
        /// <summary>
        /// Additional parameter addresses which remove a parameter association, though there is a definition as a member.
        /// </summary>
        protected List<IParameterAddress> ExplicitRemoveParameters { get; } = new List<IParameterAddress>();

        /// <inheritdoc />
        public void AddParameterAddresses(params IParameterAddress[] parameterAddresses)
        {
            foreach (var param in parameterAddresses)
            {
                // An address is in at most one of the two lists, so adding again undoes an earlier
                // removal.
                if (ExplicitRemoveParameters.Contains(param))
                {
                    ExplicitRemoveParameters.Remove(param);
                }

                // The check keeps the list free of duplicates, so repeated adds return a parameter
                // only once.
                if (!ExplicitAddParameters.Contains(param))
                {
                    ExplicitAddParameters.Add(param);
                }
            }
        }

        /// <inheritdoc />
        public void RemoveParameterAddresses(params IParameterAddress[] parameterAddresses)
        {
            foreach (var param in parameterAddresses)
            {
                // This mirrors the add method: removing undoes an earlier explicit add before
                // recording the removal.
                if (ExplicitAddParameters.Contains(param))
                {
                    ExplicitAddParameters.Remove(param);
                }

                // The removal is recorded even if the address was never added, so it can hide a
                // parameter the group gets from its definition.
                if (!ExplicitRemoveParameters.Contains(param))
                {
                    ExplicitRemoveParameters.Add(param);
                }
            }
        }

        /// <inheritdoc />
        public virtual IEnumerable<IParameter> GetParameters(bool filteredByRole)
        {
            var list = new List<IParameter>();
            // Only explicitly added addresses count here; removals only matter where a definition
            // supplies members.
            foreach (var param in ExplicitAddParameters)
            {
                var parameter = DataModel.GetParameter(param, filteredByRole);
                // Addresses the data model cannot resolve, or that the role filter hides, are
                // skipped.
                if (parameter != null)
                {
                    list.Add(parameter);
                }
            }
            return list;
        }
    }
}
