/*
 * Decides for each entry of a second-encoder-input combo box whether it is shown. EnumEntryVisible
 * reads the motor's resolver and encoder flags and whether synchronisation is used, then leaves
 * the decision to CmmpAsLogic.IsValidSecondEncoderInput. InitPsp registers the motor id and the
 * synchronisation flag as dependencies of the filter.
 */
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Filters;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Filters
{
    /// <summary>
    /// Filters wrt the second encoder input
    /// </summary>
    public class SecondEncoderInputFilter : CmmpAsComboBoxFilter
    {
        /// <summary>
        /// inits the gui
        /// </summary>
        protected override void InitPsp()
        {
            base.InitPsp();

            // Only these two variables are registered. The IsResolver and IsEncoder runtime flags
            // read in EnumEntryVisible are not listed here themselves.
            this.AddVariableDependency(this.Params.CmmpAs.Configuration.Motor.Id.FullName);
            this.AddVariableDependency(this.Params.CmmpAs.ApplicationData.Operation.OperationModeData.Synchronisation.Used.FullName);
        }

        /// <summary>
        /// hide invalid entries
        /// </summary>
        /// <param name="enumEntry"></param>
        /// <returns></returns>
        public override bool EnumEntryVisible(Zallevia.Common.Parameter.ParaEnumEntry enumEntry)
        {
            bool isResolver = this.Params.Runtime.Plugin.Configuration.Motor.IsResolver.Value;
            bool isEncoder = this.Params.Runtime.Plugin.Configuration.Motor.IsEncoder.Value;
            bool isSynchron = this.Params.CmmpAs.ApplicationData.Operation.OperationModeData.Synchronisation.Used.Value;
            // The cast requires every entry of the filtered list to carry a SecondEncoderInputEnum
            // value.
            CMMPASVarsT.SecondEncoderInputEnum enumVal = (CMMPASVarsT.SecondEncoderInputEnum)enumEntry.Value;
            return CmmpAsLogic.IsValidSecondEncoderInput(isResolver, isEncoder, isSynchron, enumVal);
        }
    }
}
