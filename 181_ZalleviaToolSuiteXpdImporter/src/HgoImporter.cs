/*
 * Sets up a BaseImporter for Handling Guide Online input. The constructor fixes the Source tag,
 * and ParameterNecessary widens the base parameter filter with its own list of names. Unlike
 * EmsImporter, it keeps the base main-component name.
 */
using Zallevia.ComponentData.Contract;
using Zallevia.Tool.ToolToToolContractAgreements;

namespace Zallevia.ToolSuite.XpdImporter
{
    public class HgoImporter : BaseImporter
    {
        public HgoImporter()
        {
            Source = ParameterValue.Source.HandlingGuideOnline;
        }

        /// <summary>
        /// Null or empty names return false first, and names the base accepts pass. Otherwise only
        /// exact, case-sensitive matches below return true, including "WIRK_DURCH" and "ZYL_TYP" as
        /// written.
        /// </summary>
        protected override bool ParameterNecessary(string parameter)
        {
            if (string.IsNullOrEmpty(parameter))
            {
                return false;
            }

            if (base.ParameterNecessary(parameter))
            {
                return true;
            }

            switch (parameter)
            {
                case "dStartAngle":
                case "dMassMoving":
                case "dAccelerationQuickstop":
                case "dDecelerationQuickstop":
                case "dTorqueMax":
                case "WIRK_DURCH":
                case "dRunTime":
                case "dJerkMax":
                case "dJerkQuickstop":
                case "dInertiaFactor":
                case "iRotationPolarity":
                case "dPositionControlDeadRange":
                case "dPositionControlCorrectionSpeed":
                case "ZYL_TYP":
                    return true;
                default:
                    return false;
            }
        }
    }
}
