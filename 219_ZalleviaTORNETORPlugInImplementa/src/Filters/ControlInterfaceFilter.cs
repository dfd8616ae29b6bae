/*
 * This filter limits control interface choices to those that CmmpAsLogic.IsValidControlInterface
 * accepts for the current controller description and option slots 1 and 2. It registers those same
 * three variables as dependencies.
 */
using Zallevia.Common.Parameter;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Filters
{
    public class ControlInterfaceFilter : CmmpAsComboBoxFilter
    {
        #region Overridden Methods

        protected override void InitPsp()
        {
            // The base initialisation runs first, then the three variables that EnumEntryVisible
            // reads are registered by full name.
            base.InitPsp();

            AddVariableDependency(Params.CmmpAs.Configuration.Controller.Description.FullName);
            AddVariableDependency(Params.CmmpAs.Configuration.OptionSlot1.FullName);
            AddVariableDependency(Params.CmmpAs.Configuration.OptionSlot2.FullName);
        }

        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            // All three values are read fresh for each entry, so every entry is judged against the
            // current configuration.
            string controllerDescription = Params.CmmpAs.Configuration.Controller.Description.Value;
            CMMPASVarsT.ConfigurationOptionSlotEnum optionSlot1 = Params.CmmpAs.Configuration.OptionSlot1.Value;
            CMMPASVarsT.ConfigurationOptionSlotEnum optionSlot2 = Params.CmmpAs.Configuration.OptionSlot2.Value;
            CMMPASVarsT.ApplicationDataControlInterfaceEnum controlInterfaceEnum =
                (CMMPASVarsT.ApplicationDataControlInterfaceEnum)enumEntry.Value;

            return CmmpAsLogic.IsValidControlInterface(
                    controllerDescription,
                    optionSlot1,
                    optionSlot2,
                    controlInterfaceEnum);
        }

        #endregion Overridden Methods
    }
}
