/*
 * HomingMethodViewModel with auto-property wrappers that start null and an empty
 * HandlePropertyChanges, so no property change triggers logic here.
 */
using Zallevia.Tool.Drives.DriveConfiguration.Wizards.FirstSetup.ViewModels;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.UIBase.Helpers;

namespace Zallevia.Tool.Drives.DriveConfiguration.Wizards.FirstSetup.Views
{
    internal class DesignerHomingMethodViewModel : HomingMethodViewModel
    {
        #region functions

        protected override void HandlePropertyChanges(string propertyName)
        {
        }

        #endregion

        public override ToolParameterWrapper IsDeviceConfigured { get; set; }

        public override ToolParameterWrapper HomingMethodWrapper { get; set; }
        public override LockableToolParameterWrapper TorqueLimitWrapper { get; set; }
        public override ToolParameterWrapper GoToZeroAfterHomingWrapper { get; set; }

    }
}
