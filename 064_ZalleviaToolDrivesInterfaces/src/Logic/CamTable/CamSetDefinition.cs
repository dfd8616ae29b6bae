using System.Collections.Generic;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.Interfaces.Logic.CamTable
{
    /// <summary>
    /// Holds the meta information for the table of a Cam Curve.
    /// </summary>
    public class CamSetDefinition
    {

        /// <summary>
        /// Holds the Characteristics enum entry, which defines the default format.
        /// </summary>
        public EnumEntry CamCharacteristicsEnumEntry { get; }

        /// <summary>
        /// Holds additional info for the cam curve switching condition.
        /// </summary>
        public ISwitchingConditionInformationProvider SwitchingConditionInformationProvider { get; }

        /// <summary>
        /// Returns a list of parameters, which are used to display additional information in to column header.
        /// </summary>
        public IEnumerable<IParameterInfo> ParameterInfoList { get; }

        /// <summary>
        /// Groups the cam curve's default format entry, the column header parameters, and the
        /// switching condition provider; none of these is checked for null.
        /// </summary>
        public CamSetDefinition(EnumEntry camCharacteristicsEnumEntry, IEnumerable<IParameterInfo> parameterInfoList, ISwitchingConditionInformationProvider switchingConditionInformationProvider)
        {
            SwitchingConditionInformationProvider = switchingConditionInformationProvider;
            CamCharacteristicsEnumEntry = camCharacteristicsEnumEntry;
            ParameterInfoList = parameterInfoList;
        }
    }
}
