using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.CamTable
{
    /// <summary>
    /// Cam set definition.
    /// </summary>
    public class CamSetDefinition
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CamSetDefinition"/> class.
        /// </summary>
        /// <param name="camCharacteristicsEnumEntry">The cam characteristics enum entry.</param>
        /// <param name="parameterDefinitionList">The list of parameter definitions.</param>
        /// <param name="switchingConditionInformationProvider">The switching condition information provider.</param>
        public CamSetDefinition(EnumEntry camCharacteristicsEnumEntry, IEnumerable<IParameterDefinition> parameterDefinitionList, ISwitchingConditionInformationProvider switchingConditionInformationProvider)
        {
            // The arguments are stored as given, with no null checks and no copy of the parameter
            // sequence.
            SwitchingConditionInformationProvider = switchingConditionInformationProvider;
            CamCharacteristicsEnumEntry = camCharacteristicsEnumEntry;
            // A lazily evaluated sequence passed here is re-evaluated on every enumeration of
            // ParameterDefinitionList.
            ParameterDefinitionList = parameterDefinitionList;
        }

        /// <summary>
        /// Gets the enum entry belonging to cam characteristic.
        /// </summary>
        public EnumEntry CamCharacteristicsEnumEntry { get; }

        /// <summary>
        /// Gets the switching condition informarion provider.
        /// </summary>
        public ISwitchingConditionInformationProvider SwitchingConditionInformationProvider { get; }

        /// <summary>
        /// Gets the list of parameter definitions.
        /// </summary>
        public IEnumerable<IParameterDefinition> ParameterDefinitionList { get; }
    }
}
