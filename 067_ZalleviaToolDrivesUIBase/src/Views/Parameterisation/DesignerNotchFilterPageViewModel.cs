using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
    /// <summary>
    /// Erlaubt die Anzeige der Seite im Designer ohne Verwendung von z.B. EL7
    /// </summary>
    class DesignerNotchFilterPageViewModel : Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation.NotchFilterPageViewModel
    {
        /// <summary>
        /// Three filters, each with a frequency, a bandwidth and a use-result wrapper, numbered 1
        /// to 3.
        /// </summary>
        public override ToolParameterWrapper NotchFilterFrequency1 { get; set; }
        public override ToolParameterWrapper NotchFilterBandwidth1 { get; set; }
        public override ToolParameterWrapper UseNotchFilterResult1 { get; set; }
        public override ToolParameterWrapper NotchFilterFrequency2 { get; set; }
        public override ToolParameterWrapper NotchFilterBandwidth2 { get; set; }
        public override ToolParameterWrapper UseNotchFilterResult2 { get; set; }
        public override ToolParameterWrapper NotchFilterFrequency3 { get; set; }
        public override ToolParameterWrapper NotchFilterBandwidth3 { get; set; }
        public override ToolParameterWrapper UseNotchFilterResult3 { get; set; }
    }
}
