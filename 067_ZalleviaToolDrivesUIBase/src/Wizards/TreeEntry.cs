// One group of the parameter tree in a wizard: the trace channel, trigger, process channel, record set and transition
// wizards build it from the logic's parameter group tree; the tree step and the signal step show it.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.UIBase.Wizards
{
    /// <summary>
    /// A parameter group: its name, its sub groups and its parameters, wrapped for the signal list of the next step (in
    /// the group's own order where the group has one).
    /// </summary>
    public class TreeEntry : INotifyPropertyChanged
    {
        private bool _isExpanded;

        /// <param name="name">The group's name.</param>
        /// <param name="showComponents">Whether the signal list shows the parameters' component names.</param>
        /// <param name="isExpanded">Whether the group starts expanded in the tree.</param>
        /// <param name="toolParameters">The group's parameters.</param>
        /// <param name="children">The sub groups.</param>
        /// <param name="messenger">The messenger the parameter wrappers listen on.</param>
        /// <param name="customSortComparer">The group's own order of its parameters, or null.</param>
        public TreeEntry(string name, bool showComponents, bool isExpanded, IEnumerable<IToolParameter> toolParameters, IEnumerable<TreeEntry> children,
            IMessenger messenger, IComparer customSortComparer)
        {
            Name = name;
            ShowComponents = showComponents;
            _isExpanded = isExpanded;
            CustomSortComparer = customSortComparer;
            Children = children?.ToList() ?? new List<TreeEntry>();
            var wrappers = (toolParameters ?? Enumerable.Empty<IToolParameter>())
                .Where(x => x != null)
                .Select(x => new SignalSelectToolParameterWrapper(x, null) { Messenger = messenger })
                .ToList();
            if (customSortComparer != null)
            {
                wrappers.Sort((x, y) => customSortComparer.Compare(x, y));
            }

            ItemsList = wrappers;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string Name { get; }

        public string DisplayName => Name;

        public bool ShowComponents { get; }

        public IComparer CustomSortComparer { get; }

        public List<TreeEntry> Children { get; }

        public List<SignalSelectToolParameterWrapper> ItemsList { get; }

        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                _isExpanded = value;
                OnPropertyChanged();
            }
        }

        public override string ToString() => Name;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
