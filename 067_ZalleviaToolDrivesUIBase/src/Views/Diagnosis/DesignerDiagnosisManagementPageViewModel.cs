/*
 * Overrides one navigation link and one enum entry of a diagnosis-management page view model.
 */
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Diagnosis;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.Views.Diagnosis
{
    public class DesignerDiagnosisManagementPageViewModel : DiagnosisManagementPageViewModel
    {
        #region override linkItems
        /// <summary>
        /// Takes the menu item stored under the type name of DiagnosisMemoryPageViewModel and pairs
        /// it with the NavigateMessage name; both names come from nameof, so they follow renames of
        /// that type and member.
        /// </summary>
        public override LinkItem LinkToDiagnosisMemoryLinkItem =>
          CreateLinkItem(MenuItemDictionary[nameof(DiagnosisMemoryPageViewModel)], nameof(MessageConstants.NavigateMessage));
        #endregion

        #region override enum entries

        /// <summary>
        /// Built afresh on each read from the ushort value of the warning level.
        /// </summary>
        protected override EnumEntry DiagnosisLevelWarningEnumEntry =>
            CreateEnumEntry((ushort)DiagnosisLevel.Warning);
        #endregion
    }
}
