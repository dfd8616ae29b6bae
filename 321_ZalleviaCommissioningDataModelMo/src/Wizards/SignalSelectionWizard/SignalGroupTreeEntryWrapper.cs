/*
 * Wraps a signal group tree entry so the wizard's group tree can show it. It reads the group name
 * and component flag through the entry, and holds the signal wrappers listed when the group is
 * picked and any child groups for nesting. IsExpanded is its only changeable state, and it raises
 * change notification so the tree can track which groups are open.
 */
using System;
using System.Collections.Generic;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.Wizards.SignalSelectionWizard
{
    public class SignalGroupTreeEntryWrapper : ViewModelBase
    {
        private bool _isExpanded;

        public SignalGroupTreeEntryWrapper(ISignalGroupTreeEntry signalGroupTreeEntry,
            IReadOnlyCollection<SignalWrapper> signalWrappers, IReadOnlyCollection<SignalGroupTreeEntryWrapper> children = null)
        {
            // A null entry throws here because Name and ShowComponents read through it, while
            // signal wrappers and children may be null.
            SignalGroupTreeEntry = signalGroupTreeEntry ?? throw new ArgumentNullException(nameof(signalGroupTreeEntry));
            ItemsList = signalWrappers;           
            Children = children;
        }

        protected ISignalGroupTreeEntry SignalGroupTreeEntry { get; }

        public string Name => SignalGroupTreeEntry.GroupName;
        /// <summary>
        /// A group without a signal group list reports false.
        /// </summary>
        public bool ShowComponents => SignalGroupTreeEntry.SignalGroupList?.ShowComponents ?? false;
        public IReadOnlyCollection<SignalWrapper> ItemsList { get; }
        public IEnumerable<SignalGroupTreeEntryWrapper> Children { get; }

        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                _isExpanded = value;
                OnPropertyChanged(nameof(IsExpanded));
            }
        }
    }
}
