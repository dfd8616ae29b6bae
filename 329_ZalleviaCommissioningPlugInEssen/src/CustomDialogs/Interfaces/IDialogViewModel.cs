using System;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.Base.CustomEventArgs;
using Zallevia.SuiteUI.Contract.Dialog;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.Interfaces
{
    // Used by the custom dialog containers and the dialog manager; implemented by DialogViewModelBase.

    /// <summary>
    /// The view model of a plug-in's custom dialog.
    /// </summary>
    public interface IDialogViewModel : IViewModel
    {
        event EventHandler<ObjectEventArgs> Finished;

        Action CloseRequest { get; set; }

        string Title { get; }

        DialogIcon Icon { get; }

        DialogStyle DialogStyle { get; }
    }
}
