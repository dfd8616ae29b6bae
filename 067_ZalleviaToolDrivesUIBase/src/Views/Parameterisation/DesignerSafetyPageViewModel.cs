/*
 * Derives an internal safety page view model adding no members.
 */
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
    class DesignerSafetyPageViewModel : SafetyPageViewModel
    {

    }
}
