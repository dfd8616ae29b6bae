/*
 * Settings object that carries a drive configuration plus the options for applying it. The ELGR
 * generator fills it and sends it with the ApplyNewConfiguration command.
 */
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement
{
    public class ParameterFileConfiguration
    {
        public Configuration Configuration { get; set; }
        public double Mass { get; set; }
        public bool ResetMass { get; set; }
        public bool IncreaseMaxVelocity { get; set; }
        public bool ActivateInverseRotationPolarity { get; set; }
        public double SoftwareLimitOffset { get; set; }
        public CMMOBaseVarsT.AxisOptionsInputSelectedTypeEnum HomingSwitch { get; set; }
    }
}
