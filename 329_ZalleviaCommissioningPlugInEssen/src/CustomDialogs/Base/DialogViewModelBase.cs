using System;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.Base.CustomEventArgs;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Base;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.Interfaces;
using Zallevia.SuiteUI.Contract.Dialog;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.Base
{
    /// <summary>
    /// The base class for dialog viewmodels
    /// </summary>
    public abstract class DialogViewModelBase : PlugInEssentialsViewModelBase, IDialogViewModel
    {
        /// <summary>
        /// Raised when the dialog is finished, no matter with what result
        /// </summary>
        public event EventHandler<ObjectEventArgs>? Finished;

        /// <summary>
        /// Provides communication to the dialog to close itself
        /// </summary>
        public Action? CloseRequest { get; set; }


        /// <summary>
        /// The title of the dialog
        /// </summary>
        public abstract string Title { get; }

        /// <summary>
        /// The icon of the dialog
        /// </summary>
        public abstract DialogIcon Icon { get; }

        /// <summary>
        /// The used dialog style
        /// </summary>
        public abstract DialogStyle DialogStyle { get; }


        /// <summary>
        /// Default inactive message
        /// </summary>
        protected override string? DefaultDisabledMessage => null;

        /// <summary>
        /// Default inactive title
        /// </summary>
        protected override string? DefaultDisabledTitle => null;

        /// <summary>
        /// Can be used to completed the dialog
        /// </summary>
        /// <param name="e"></param>
        protected virtual void InvokeFinished(ObjectEventArgs e)
        {
            // Listeners are notified before the close request, so they still see the dialog open;
            // without a CloseRequest the dialog only reports completion and stays open.
            Finished?.Invoke(this, e);

            // Close the dialog
            CloseRequest?.Invoke();
        }
    }
}
