using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.CamTable
{
    /// <summary>
    /// Interface for the CamSetProvider
    /// </summary>
    public interface ICamSetDefinitionProvider
    {
        /// <summary>
        /// Gets the ParameterAddress for the first element of the Object <c>CfgLowerCamOperatingLimit</c>
        /// </summary>
        IParameterAddress ConfigLowerCamOperatingLimitFirstArrayElementParameterAddress { get; }

        /// <summary>
        /// Gets the ParameterAddress for the first element of the Object <c>CfgUpperCamOperatingLimit</c>
        /// </summary>
        IParameterAddress ConfigUpperCamOperatingLimitFirstArrayElementParameterAddress { get; }

        /// <summary>
        /// Gets the specific CamSet for the CamSetConfigPriorityTable. This is used to access Record Descriptions.
        /// </summary>
        /// <param name="camCharacteristicsEnumEntry">The CamCharacteristic which is used to identify the CamSet.</param>
        /// <param name="camTableRowId">The row in the CamTable to get the respective valid CamSetDefinition. Default value is 0.</param>
        /// <returns>The respective CamSet for the given CamCharacteristics.</returns>
        CamSetDefinition GetConfigCamSetDefinitionByEnumEntry(EnumEntry camCharacteristicsEnumEntry, ushort camTableRowId = 0);

        /// <summary>
        /// Gets the specific active CamSet for the CamSetActivePriorityTable. This is used to access Record Descriptions.
        /// </summary>
        /// <param name="camCharacteristicsEnumEntry">The CamCharacteristic which is used to identify the CamSet.</param>
        /// <param name="camTableRowId">The row in the CamTable to get the respective valid CamSetDefinition. Default value is 0.</param>
        /// <returns>The respective CamSet for the given CamCharacteristics.</returns>
        CamSetDefinition GetActiveCamSetDefinitionByEnumEntry(EnumEntry camCharacteristicsEnumEntry, ushort camTableRowId = 0);
    }
}
