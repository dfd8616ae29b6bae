/*
 * This filter splits the controller type list by the family variable passed to its constructor.
 * For Advanced it shows entries whose text CmmpAsLogic.IsM3Controller accepts; for Classic it
 * shows the rest. Any other family value hides every entry.
 */
using Zallevia.Common;
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Util.ParameterHandler;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInBase.Drives.Exceptions;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Exceptions;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Filters
{
    public class ControllerTypeFilter : CmmpAsComboBoxFilter
    {
        private readonly CMMPASVarsT.TypeConfigurationControllerFamilyT controllerFamily;

        public ControllerTypeFilter(CMMPASVarsT.TypeConfigurationControllerFamilyT controllerFamily)
        {
            this.controllerFamily = controllerFamily;
        }

        protected override void InitPsp()
        {
            base.InitPsp();
            // Only the family variable is registered, because it is the only variable the
            // visibility check reads.
            AddVariableDependency(controllerFamily);
        }

        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            // Example: with family Advanced, an entry whose text IsM3Controller accepts is shown.
            // With Classic, that same entry is hidden.
            switch (controllerFamily.Value)
            {
                case CMMPASVarsT.ConfigurationControllerFamilyEnum.Advanced:
                    return CmmpAsLogic.IsM3Controller(enumEntry.Text);

                case CMMPASVarsT.ConfigurationControllerFamilyEnum.Classic:
                    return !CmmpAsLogic.IsM3Controller(enumEntry.Text);
            }

            return false;
        }
    }
}
