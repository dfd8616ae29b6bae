/*
 * Decides which second encoder input entries a combo box shows. The decision uses whether the
 * motor is a resolver or an encoder and whether synchronisation is used, and the rule itself is in
 * CmmpAsLogic.IsValidSecondEncoderInput.
 */
using System.Windows.Forms;
using Zallevia.Common.Parameter;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Filters
{
    public class SecondEncoderInputFilter : CmmpAsComboBoxFilter
    {
        protected override void InitPsp()
        {
            base.InitPsp();
            AddVariableDependency(Params.CmmpAs.Configuration.Motor.Id.FullName);
            AddVariableDependency(Params.CmmpAs.ApplicationData.Operation.OperationModeData.Synchronisation.Used.FullName);
        }

        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            // The resolver and encoder flags come from the runtime plugin configuration, while the
            // dependency registered above is on the motor id.
            var isResolver = Params.Runtime.Plugin.Configuration.Motor.IsResolver.Value;
            var isEncoder = Params.Runtime.Plugin.Configuration.Motor.IsEncoder.Value;
            var syncUsed = Params.CmmpAs.ApplicationData.Operation.OperationModeData.Synchronisation.Used.Value;
            var value = (CMMPASVarsT.SecondEncoderInputEnum)enumEntry.Value;
            return CmmpAsLogic.IsValidSecondEncoderInput(isResolver, isEncoder, syncUsed, value);
        }
    }
    
}
