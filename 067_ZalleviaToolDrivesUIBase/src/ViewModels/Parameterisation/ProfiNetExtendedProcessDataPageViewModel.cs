/*
 * Abstract ProfiNet extended process data page that adds one wrapper, supplied by derived classes,
 * for the EPD enable parameter.
 */
using Zallevia.Tool.CommonUIComponents;
using Zallevia.Tool.Drives.UIBase.Helpers;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation
{
    public abstract class ProfiNetExtendedProcessDataPageViewModel : ExtendedProcessDataPageViewModel
    {
        protected ProfiNetExtendedProcessDataPageViewModel() : base()
        {
        }
        public abstract ToolParameterWrapper IsEpdEnabledToolParameterWrapper { get; set; }
    }
}
