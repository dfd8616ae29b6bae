/*
 * This filter decides which safety options the combo box shows, based on the controller family
 * passed to the constructor. CAMCGF1 and CAMCDSM1 are shown only for the Advanced family. CAMCGF3
 * additionally requires that the developer mode repository is not limited to released components.
 * Every other option is hidden. Only the family variable is registered as a dependency.
 */
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Filters
{
    public class OptionSafetyFilter : CmmpAsComboBoxFilter
    {
        private readonly CMMPASVarsT.TypeConfigurationControllerFamilyT controllerFamily;

        public OptionSafetyFilter(CMMPASVarsT.TypeConfigurationControllerFamilyT controllerFamily)
        {
            this.controllerFamily = controllerFamily;
        }

        #region Overridden Methods

        protected override void InitPsp()
        {
            base.InitPsp();

            AddVariableDependency(controllerFamily);
        }

        /// <summary>
        /// Determines the visibility for an element of the enumeration
        /// </summary>
        /// <param name="enumEntry">The value to filter</param>
        /// <returns>True if the value is visible, false if not</returns>
        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            switch ((CMMPASVarsT.ConfigurationOptionSlotSafetyEnum)enumEntry.Value)
            {
                case CMMPASVarsT.ConfigurationOptionSlotSafetyEnum.CAMCGF1:
                case CMMPASVarsT.ConfigurationOptionSlotSafetyEnum.CAMCDSM1:
                    // Example: for the Classic family, both options are hidden.
                    return controllerFamily.Value == CMMPASVarsT.ConfigurationControllerFamilyEnum.Advanced;
                case CMMPASVarsT.ConfigurationOptionSlotSafetyEnum.CAMCGF3:
                    // Example: for Advanced with ShowOnlyReleasedComponents true, CAMCGF3 is
                    // hidden; with it false, CAMCGF3 is shown.
                    return RepositoryFactory.GetDeveloperModeRepository().ShowOnlyReleasedComponents == false && controllerFamily.Value == CMMPASVarsT.ConfigurationControllerFamilyEnum.Advanced;
            }

            return false;
        }

        #endregion Overridden Methods
    }
}
