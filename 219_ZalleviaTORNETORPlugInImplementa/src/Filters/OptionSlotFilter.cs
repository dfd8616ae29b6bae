/*
 * This filter decides which option slot devices the combo box shows. It looks up the controller by
 * the id variable given to the constructor. The Developer entry appears only when the developer
 * mode repository is not limited to released components. Every other entry is passed, with the
 * controller name and slot number, to CmmpAsLogic.IsValidOptionSlotDevice. If no controller
 * matches the id, every entry is hidden.
 */
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Filters
{
    public class OptionSlotFilter : CmmpAsComboBoxFilter
    {
        private readonly IntVar controllerId;
        /// <summary>
        /// The slot number is fixed per filter instance and passed unchanged to the validity check.
        /// </summary>
        private readonly int slotNumber;

        #region Constructor
        public OptionSlotFilter(IntVar controllerId, int slotNumber)
        {
            this.controllerId = controllerId;
            this.slotNumber = slotNumber;
        }
        #endregion Constructor

        #region Overridden Methods

        protected override void InitPsp()
        {
            base.InitPsp();

            // The controller id is the only registered dependency.
            AddVariableDependency(controllerId);
        }

        /// <summary>
        /// Determines the visibility for an element of the enumeration
        /// </summary>
        /// <param name="enumEntry">The value to filter</param>
        /// <returns>True if the value is visible, false if not</returns>
        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            // The controller is looked up again for every entry, using the id's current value.
            Controller currentController = RepositoryFactory.GetControllerRepository().GetControllerById(controllerId.Value);
            CMMPASVarsT.ConfigurationOptionSlotEnum currentType = (CMMPASVarsT.ConfigurationOptionSlotEnum)enumEntry.Value;

            if (currentController != null)
            {
                switch (currentType)
                {
                    case CMMPASVarsT.ConfigurationOptionSlotEnum.Developer:
                        // Developer is shown only when ShowOnlyReleasedComponents is false,
                        // whichever controller is selected.
                        return !RepositoryFactory.GetDeveloperModeRepository().ShowOnlyReleasedComponents;

                    default:
                        return CmmpAsLogic.IsValidOptionSlotDevice(
                                currentController.Name,
                                currentType,
                                slotNumber);
                }
            }
            else
            {
                // If the id does not match a controller, the whole list is empty.
                return false;
            }
        }
        #endregion Overridden Methods
    }
}
