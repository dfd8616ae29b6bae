namespace Zallevia.Tool.CommonUIComponents.PopupWizard.WizardPages
{
    /// <summary>
    /// A list entry: the object it stands for and the text shown for it.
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

        /// <summary>
        /// Two entries are equal when they stand for equal objects, so a selection made from one list is found in a
        /// rebuilt one.
        /// </summary>
        public override bool Equals(object obj) => obj is WizardListItem other && Equals(Parent, other.Parent);

        public override int GetHashCode() => Parent?.GetHashCode() ?? 0;

        public override string ToString() => DisplayName;
    }
}
