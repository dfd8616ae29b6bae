using Zallevia.Commissioning.Common.UI.WPF.AttachedAdornerFeatures;
using Zallevia.Commissioning.Common.UI.WPF.AttachedAdornerFeatures.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces.ParameterWrapperHandling;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.DataModel.Localization;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.DataModel.ParameterWrapperHandling.ViewModels;

/// <summary>
/// Represents the view model that copies the parameter address to the clipboard
/// </summary>
public class CopyParameterAddressAdornerFeatureViewModel : AdornerFeatureViewModelBase, IAttachedAdornerFeatureCommandViewModel
{
    /// <summary>
    /// Initializes a new instance of the <see cref="CopyParameterAddressAdornerFeatureViewModel"/> class.
    /// </summary>
    /// <param name="parent">The parent wrapper of the attached adorner feature</param>
    public CopyParameterAddressAdornerFeatureViewModel(object parent) : base(parent, new AttachedAdornerFeatureIconData("copy2"))
    {
        // The command parameter is ignored; the address always comes from Parent.
        Command = new RelayCommand(o =>
        {
            CopyParameterAddress();
        });

        ToolTipText = LocalizedTexts.CopyParameterAddressAdornerFeatureViewModelToolTipText;
    }
            
    private void CopyParameterAddress()
    {
        // When Parent is not a parameter wrapper or has no address, an empty string is copied
        // instead of passing null to the clipboard.
        SafeClipboard.SetText((Parent as INotifiedParameterWrapper)?.ParameterAddress?.ToString() ?? string.Empty);
    }

    /// <inheritdoc />
    public RelayCommand Command { get; set; }
}
