/*
 * Imports calculation-tool results expected from the "ElectromechanicalDrives" application and
 * tags the imported values with the electric-sizing source. It extends the base parameter filter
 * with drive-specific names. When a configuration name is given and there is a single main
 * component, that component is named after the configuration.
 */
using Zallevia.ComponentData.Contract;
using Zallevia.Tool.ToolToToolContractAgreements;

namespace Zallevia.ToolSuite.Importer
{
	public class EmsImporter : ZalleviaCalcToolImporter
    {
        /// <summary>
        /// Chains to the parameterless constructor so Source is set first.
        /// </summary>
        public EmsImporter(string configurationName) : this() 
        {
            _configurationName = configurationName;
        }

        public EmsImporter()
        {
            Source = ParameterValue.Source.ElectricSizing;
        }

        #region Private Members

        private readonly string _configurationName;

        #endregion

        #region Overrides

        protected override string ExpectedApplication => "ElectromechanicalDrives";

        protected override bool ParameterNecessary(string parameter) 
        {
            // Null or empty names are rejected before the base filter is consulted.
            if (string.IsNullOrEmpty(parameter))
            {
                return false;
            }

            if (base.ParameterNecessary(parameter))
            {
                return true;
            }

            // Names the base rejects pass only on an exact, case-sensitive match below.
            switch (parameter)
            {
                case "dDirectionMassX":
                case "dDirectionMassY":
                case "dDirectionMassZ":
                case "dDirectionForceX":
                case "dDirectionForceY":
                case "dDirectionForceZ":
                case "dForceX":
                case "dForceY":
                case "dForceZ":
                case "dRepetitionAccuracy":
                case "dMassMomentOfInertiaCentric":
                case "dMassMomentOfInertiaInput":
                case "dRatio":
                case "dSpeedDisplacement":
                case "dSpeedTime":
                case "dDutyRatio":
                    return true;
                default:
                    return false;
            }
        }

        protected override string GetMainComponentName(EngineeringComponentData mainComponent, int index, int count)
        {
            // A blank name or a count other than one, such as 2, falls back to base naming.
            if (string.IsNullOrWhiteSpace(_configurationName) || count != 1)
            {
                return base.GetMainComponentName(mainComponent, index, count);
            }

            return _configurationName;
        }

        #endregion
	}
}
