/*
 * Declares the handler signature for events that pass a sender and
 * VarContainerValueChangedEventArgs.
 */
using Zallevia.Tool.Drives.UIBase.Controls.MethodListControl.ViewModels;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.Control
{
    public delegate void VarContainerValueChangedEventHandler(object sender, VarContainerValueChangedEventArgs args);
}
