/*
 * This filter decides which digital inputs the combo box offers, based on IO configuration and IO
 * extension settings. NotAssigned and inputs 0–3, 8 and 9 are always listed. Inputs 10–13 each
 * appear only when their IO configuration flag repurposes an output or analog input as that
 * digital input. Inputs 010–017 depend on IO extension 1 being used, and 020–027 on IO extension
 * 2. The constructor registers a variable named by the caller, and InitPsp adds the six
 * configuration flags.
 */
using Zallevia.Common.Parameter;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Filters
{
    public class DigitalInputsFilter : CmmpAsComboBoxFilter
    {
        #region Constructor

        public DigitalInputsFilter(string variableName)
        {
            // This dependency is added at construction, before InitPsp registers the configuration
            // flags.
            AddVariableDependency(variableName);
        }
        #endregion Constructor

        #region Overridden Methods

        protected override void InitPsp()
        {
            base.InitPsp();

            // The six registered flags are exactly the ones EnumEntryVisible reads. A new
            // conditional case needs its variable registered here as well.
            AddVariableDependency(Params.CmmpAs.Controller.IOConfiguration.UseAnalogInput1AsDigitalInput12.FullName);
            AddVariableDependency(Params.CmmpAs.Controller.IOConfiguration.UseAnalogInput2AsDigitalInput13.FullName);
            AddVariableDependency(Params.CmmpAs.Controller.IOConfiguration.UseDigitalOutput2AsDigitalInput10.FullName);
            AddVariableDependency(Params.CmmpAs.Controller.IOConfiguration.UseDigitalOutput3AsDigitalInput11.FullName);
            AddVariableDependency(Params.CmmpAs.Configuration.IOExtension1Used.FullName);
            AddVariableDependency(Params.CmmpAs.Configuration.IOExtension2Used.FullName);
        }

        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            // The entry's value is cast to the input enum. Unconditional cases return true without
            // reading any parameter.
            CMMPASVarsT.DigitalInputsEnum input = (CMMPASVarsT.DigitalInputsEnum)enumEntry.Value;

            switch (input)
            {
                // always show the following elements
                case CMMPASVarsT.DigitalInputsEnum.NotAssigned:
                case CMMPASVarsT.DigitalInputsEnum.DigitalInput0:
                case CMMPASVarsT.DigitalInputsEnum.DigitalInput1:
                case CMMPASVarsT.DigitalInputsEnum.DigitalInput2:
                case CMMPASVarsT.DigitalInputsEnum.DigitalInput3:
                case CMMPASVarsT.DigitalInputsEnum.DigitalInput8:
                case CMMPASVarsT.DigitalInputsEnum.DigitalInput9:
                    return true;

                case CMMPASVarsT.DigitalInputsEnum.DigitalInput10:
                    // Example: with UseDigitalOutput2AsDigitalInput10 true, DigitalInput10 is
                    // listed; with it false, that input is hidden.
                    return Params.CmmpAs.Controller.IOConfiguration.UseDigitalOutput2AsDigitalInput10.Value == true;
                case CMMPASVarsT.DigitalInputsEnum.DigitalInput11:
                    return Params.CmmpAs.Controller.IOConfiguration.UseDigitalOutput3AsDigitalInput11.Value == true;
                case CMMPASVarsT.DigitalInputsEnum.DigitalInput12:
                    return Params.CmmpAs.Controller.IOConfiguration.UseAnalogInput1AsDigitalInput12.Value == true;
                case CMMPASVarsT.DigitalInputsEnum.DigitalInput13:
                    return Params.CmmpAs.Controller.IOConfiguration.UseAnalogInput2AsDigitalInput13.Value == true;

                // All eight inputs of extension 1 share one flag, so they appear or disappear
                // together.
                case CMMPASVarsT.DigitalInputsEnum.DigitalInput010:
                case CMMPASVarsT.DigitalInputsEnum.DigitalInput011:
                case CMMPASVarsT.DigitalInputsEnum.DigitalInput012:
                case CMMPASVarsT.DigitalInputsEnum.DigitalInput013:
                case CMMPASVarsT.DigitalInputsEnum.DigitalInput014:
                case CMMPASVarsT.DigitalInputsEnum.DigitalInput015:
                case CMMPASVarsT.DigitalInputsEnum.DigitalInput016:
                case CMMPASVarsT.DigitalInputsEnum.DigitalInput017:
                    return Params.CmmpAs.Configuration.IOExtension1Used.Value == true;

                // The extension 2 group works the same way but depends on IOExtension2Used.
                case CMMPASVarsT.DigitalInputsEnum.DigitalInput020:
                case CMMPASVarsT.DigitalInputsEnum.DigitalInput021:
                case CMMPASVarsT.DigitalInputsEnum.DigitalInput022:
                case CMMPASVarsT.DigitalInputsEnum.DigitalInput023:
                case CMMPASVarsT.DigitalInputsEnum.DigitalInput024:
                case CMMPASVarsT.DigitalInputsEnum.DigitalInput025:
                case CMMPASVarsT.DigitalInputsEnum.DigitalInput026:
                case CMMPASVarsT.DigitalInputsEnum.DigitalInput027:
                    return Params.CmmpAs.Configuration.IOExtension2Used.Value == true;
                default:
                    // Any input not listed above is hidden.
                    return false;
            }
        }
        #endregion Overridden Methods
    }
}
