using Zallevia.Commissioning.Common.UI.WPF.PopupWizard.Interfaces;

namespace Zallevia.Commissioning.Common.UI.WPF.PopupWizard.WizardPages
{
    // The list steps of the trace channel wizard (recording type and bits) use it, with the tag or bit index as parent.

    /// <summary>
    /// An entry of a wizard list: the object it stands for and the text shown.
    /// </summary>
    public class WizardListItem : IWizardListItem
    {
        public WizardListItem(object parent, string displayName)
        {
            Parent = parent;
            DisplayName = displayName;
        }

        public object Parent { get; }

        public string DisplayName { get; }

        public override string ToString() => DisplayName;
    }
}
