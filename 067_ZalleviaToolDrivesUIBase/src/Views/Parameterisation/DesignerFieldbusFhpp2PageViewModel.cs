using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
    /// <summary>
    /// Provides a customized fieldbus FHPP2 page view model for display in DesignerShell
    /// </summary>
    internal class DesignerFieldbusFhpp2PageViewModel : FieldbusFhpp2PageViewModel
    {
    }
}
