using System.Windows;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs
{
    /// <summary>
    ///     A generic class that represents a quite easy to use plugin custom <see cref="PluginCustomDialogBase" />.
    ///     You only have to set your generic parameter classes TView and TViewModel and everything else is done in base class.
    /// </summary>
    /// <typeparam name="TView"></typeparam>
    /// <typeparam name="TViewModel"></typeparam>
    public class SelfDisposingGenericPluginCustomDialog<TView, TViewModel> : GenericPluginCustomDialog<TView, TViewModel>, ISelfDisposingPluginCustomDialog where TView : FrameworkElement, new() where TViewModel : IDialogViewModel, new()
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SelfDisposingGenericPluginCustomDialog{TView,TViewModel}" /> class.
        /// </summary>
        public SelfDisposingGenericPluginCustomDialog(System.Action<object> resolveNeeds)
            : base(resolveNeeds)
        {
        }
    }
}
