/*
 * Sets up a BaseImporter for electric-sizing input. The constructors fix the Source tag.
 * ParameterNecessary widens the base parameter filter with a fixed list of extra names.
 * GetMainComponentName can replace the main component's name with a configuration name supplied by
 * the caller.
 */
using Zallevia.ComponentData.Contract;
using Zallevia.Tool.ToolToToolContractAgreements;

namespace Zallevia.ToolSuite.XpdImporter
{
    public class EmsImporter : BaseImporter
    {
        private readonly string _configurationName;

        /// <summary>
        /// Chains to the parameterless constructor first, so Source is always ElectricSizing. A
        /// null or blank name is accepted here and later makes GetMainComponentName fall back to
        /// the base name.
        /// </summary>
        public EmsImporter(string configurationName)
            : this()
        {
            _configurationName = configurationName;
        }

        public EmsImporter()
        {
            Source = ParameterValue.Source.ElectricSizing;
        }

        /// <summary>
        /// Null or empty names return false before the base check runs. Any name the base accepts
        /// is kept. Otherwise only an exact, case-sensitive match with one of the cases below
        /// returns true, so "dforcex" is rejected.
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
                case "dDirectionMassX":
                case "dDirectionMassY":
                case "dDirectionMassZ":
                case "dDirectionForceX":
                case "dDirectionForceY":
                case "dDirectionForceZ":
                case "dForceX":
                case "dForceY":
                case "dForceZ":
                case "dStroke":
                case "sParent":
                case "iAmount":
                case "dRepetitionAccuracy":
                case "dStartAngle":
                case "dMassMoving":
                case "dMassMomentOfInertiaCentric":
                case "dMassMomentOfInertiaInput":
                case "dPositionControlDeadRange":
                case "dDecelerationQuickstop":
                case "dTorqueMax":
                case "dSpeedTime":
                case "dDutyRatio":
                case "dRunTime":
                case "dJerkMax":
                case "dJerkQuickstop":
                case "dInertiaFactor":
                case "dRatio":
                case "dPositionControlCorrectionSpeed":
                case "dSpeedDisplacement":
                    return true;
                default:
                    return false;
            }
        }

        protected override string GetMainComponentName(EngineeringComponentData mainComponent)
        {
            // Null, empty or whitespace-only names such as "  " fall back to the base result. Any
            // other stored name is returned unchanged.
            if (string.IsNullOrWhiteSpace(_configurationName))
            {
                return base.GetMainComponentName(mainComponent);
            }

            return _configurationName;
        }
    }
}
