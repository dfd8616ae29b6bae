using System;
using System.Windows;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.Interfaces;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs
{
    /// <summary>
    ///     A generic class that represents a quite easy to use plugin custom <see cref="PluginCustomDialogBase" />.
    ///     You only have to set your generic parameter classes TView and TViewModel and everything else is done in base class.
    /// </summary>
    /// <typeparam name="TView"></typeparam>
    /// <typeparam name="TViewModel"></typeparam>
    public class GenericPluginCustomDialog<TView, TViewModel> : PluginCustomDialogBase where TView : FrameworkElement, new() where TViewModel : IDialogViewModel, new()
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GenericPluginCustomDialog{TView,TViewModel}" /> class.
        ///     A generic class that represents a quite easy to use plugin custom <see cref="PluginCustomDialogBase" />.
        ///     You only have to set your generic parameter classes TView and TViewModel and everything else is done in base class.
        /// </summary>
        public GenericPluginCustomDialog(Action<object> resolveNeeds, bool keepActiveOnSuspended = false)
            : base(resolveNeeds, keepActiveOnSuspended)
        {
        }

        /// <summary>
        ///     Creates the dialog view which should be shown as custom dialog.
        /// </summary>
        /// <returns></returns>
        protected override FrameworkElement CreateDialogView()
        {
            // A fresh view is created on each call; the base class caches the first one, so this
            // runs at most once per dialog instance.
            return new TView();
        }

        /// <summary>
        ///     Creates the view model which should be used in the custom dialog.
        /// </summary>
        /// <returns></returns>
        protected override IDialogViewModel CreateDialogViewModel()
        {
            // The new() constraint means the view model gets no constructor arguments; its needs
            // are injected afterwards by the base class in GetViewModel.
            return new TViewModel();
        }
    }
}
