namespace Zallevia.Commissioning.DataModel.EngpXml.Interfaces
{
    using ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
    using ProductDefinition.Interfaces.UnitConverter;

    /// <summary>
    /// Defines a set of methods and properties that a data model
    /// must implement to provide the functionality to act as drive project model.
    /// </summary>
    public interface IEngpXmlDrivesDataModel : IEngpXmlBaseDataModel
    {
        /// <summary>
        /// Calls select units on all parameters. 
        /// </summary>
        /// <param name="unitConverter">The unit converter.</param>
        /// <param name="activeUserUnitEnumEntry">The active user unit enum entry.</param>
        void SelectUnitsWithoutCalculation(IUnitConverter unitConverter, EnumEntry activeUserUnitEnumEntry);

        /// <summary>
        /// Calls select units on all parameters and activates internal calculation. 
        /// </summary>
        /// <param name="unitConverter">The unit converter.</param>
        /// <param name="activeUserUnitEnumEntry">The active user unit enum entry.</param>
        void SelectUnits(IUnitConverter unitConverter, EnumEntry activeUserUnitEnumEntry);

        /// <summary>
        /// Sets the active user role by its numeric identifier rather than by role enum entry. The
        /// value is passed as an int, so the caller is responsible for supplying an identifier that
        /// matches a role defined in the product description.
        /// </summary>
        void SetActiveUserRoleAsId(int roleId);
    }
}
