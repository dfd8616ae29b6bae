/*
 * Declares an internal, empty subclass of MethodsListPageViewModel that adds and overrides
 * nothing.
 */
using Zallevia.Tool.Drives.UIBase.ViewModels.Control;

namespace Zallevia.Tool.Drives.UIBase.Views.Control
{
    internal class DesignerMethodsListPageViewModel : MethodsListPageViewModel { }

}
