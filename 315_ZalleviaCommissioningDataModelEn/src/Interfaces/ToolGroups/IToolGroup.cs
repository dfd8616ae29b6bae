namespace Zallevia.Commissioning.DataModel.EngpXml.Interfaces.ToolGroups
{
    using System;
    using System.Collections.Generic;
    using Commissioning.Common.Interfaces.Types;
    using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
    using ProductDefinition.Interfaces.Addresses;
    using ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;

    /// <summary>
    /// Definition for tool group.
    /// </summary>
    public interface IToolGroup
    {
        /// <summary>
        /// Raised if the parameters have changed.
        /// </summary>
        event EventHandler ParametersChanged;

        /// <summary>
        /// Gets the name.
        /// </summary>
        LocalizedString Name { get; }

        /// <summary>
        /// Update tool groups due to active user role
        /// </summary>
        /// <param name="activeRoleDefinition">active role definition</param>
        void UpdateActiveUserRole(IRoleDefinition activeRoleDefinition);

        /// <summary>
        /// Gets the parameters.
        /// </summary>
        /// <param name="filteredByRole">
        /// A boolean value which indicates whether the parameters should already
        /// be filtered by role (<c>true</c>) or not (<c>false</c>).
        /// </param>
        /// <returns>
        /// Parameter grouped by this tool group.
        /// </returns>
        IEnumerable<IParameter> GetParameters(bool filteredByRole);

        /// <summary>
        /// Adds one or more parameter addresses.
        /// </summary>
        /// <param name="parameterAddresses">The collection of <see cref="IParameterAddress"/> which has to be added.</param>
        void AddParameterAddresses(params IParameterAddress[] parameterAddresses);

        /// <summary>
        /// Removes one or more parameter addresses.
        /// </summary>
        /// <param name="parameterAddresses">The collection of <see cref="IParameterAddress"/> which has to be removed.</param>
        void RemoveParameterAddresses(params IParameterAddress[] parameterAddresses);
    }
}
