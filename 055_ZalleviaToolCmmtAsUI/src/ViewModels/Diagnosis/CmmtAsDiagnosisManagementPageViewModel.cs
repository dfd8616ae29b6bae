/*
 * Extends the diagnosis management page with a link item that navigates to the diagnosis memory
 * page. It also maps the warning diagnosis level onto this device's enumeration value.
 */
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Diagnosis;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Diagnosis
{
    /// <summary>
    /// ViewModel for DiagnosisManagementPage
    /// </summary>
    public class CmmtAsDiagnosisManagementPageViewModel : DiagnosisManagementPageViewModel
    {
        #region Member

        private LinkItem _linkToDiagnosisMemoryLinkItem;

        #endregion Member

        #region Property

        /// <summary>
        /// This property is null until InitialiseViewModel has run, because the link is created
        /// there and not in a constructor.
        /// </summary>
        public override LinkItem LinkToDiagnosisMemoryLinkItem => _linkToDiagnosisMemoryLinkItem;

        protected override EnumEntry DiagnosisLevelWarningEnumEntry => Enumerations.DiagnosisLevel.DIAGNOSIS_LEVEL_WARNING;

        #endregion Property

        #region Methods

        /// <summary>
        /// The base initialisation runs first. Then the link is built from NavigationService, the
        /// "DIAGNOSIS" and "DiagnosisMemory" keys and the translated info text. PropertyChanged is
        /// raised by hand because the read-only property has no setter to do it.
        /// </summary>
        protected override void InitialiseViewModel()
        {
            base.InitialiseViewModel();

            _linkToDiagnosisMemoryLinkItem = new LinkItem(NavigationService, "DIAGNOSIS", "DiagnosisMemory",
                Translation.DiagnosisManagementPageLinkInfoText);
            OnPropertyChanged(nameof(LinkToDiagnosisMemoryLinkItem));
        }

        #endregion Methods
    }
}
