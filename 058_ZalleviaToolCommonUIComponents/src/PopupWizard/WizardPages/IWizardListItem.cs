/*
 * An entry in a wizard list, exposing its parent object and display name.
 */
namespace Zallevia.Tool.CommonUIComponents.PopupWizard.WizardPages
{
    public interface IWizardListItem
    {
        object Parent { get; }
        string DisplayName { get; }
    }
}
