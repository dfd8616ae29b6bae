using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.DEBUG
{
    public class CmmtAsTiaPageViewModel : TiaPageViewModel
    {
        /// <summary>
        /// Stays null until a wrapper is assigned through the property.
        /// </summary>
        private ToolParameterWrapper _nocCodeWrapper;

        [RepresentsParameter("P0.71.0.0", EssentialType.A)]
        public override ToolParameterWrapper NocCodeWrapper
        {
            get { return _nocCodeWrapper; }
            set
            {
                _nocCodeWrapper = value;
                OnPropertyChanged(nameof(NocCodeWrapper));
            }
        }

        private ToolParameterWrapper _deviceNameWrapper;

        [RepresentsParameter("P0.902.0.0", EssentialType.A)]
        public override ToolParameterWrapper DeviceNameWrapper
        {
            get { return _deviceNameWrapper; }
            set
            {
                _deviceNameWrapper = value;
                OnPropertyChanged(nameof(DeviceNameWrapper));
            }
        }
    }
}
