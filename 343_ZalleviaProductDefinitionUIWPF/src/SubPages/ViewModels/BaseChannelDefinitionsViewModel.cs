/*
 * Turns channel definitions, supplied by a subclass through GetChannelDefinitions, into an
 * observable list of ChannelDefinitionViewModel items for binding. Subclasses call Update whenever
 * their source changes. Update builds one item per definition and swaps the list in through the
 * setter, which disposes the old items. It then raises Title so the count refreshes.
 * HasMergedItems queries the source again on each read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;
using Zallevia.ProductDefinition.UI.WPF.Interfaces;
using Zallevia.ProductDefinition.UI.WPF.Wrappers;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using JetBrains.Annotations;

namespace Zallevia.ProductDefinition.UI.WPF.SubPages.ViewModels
{
    public abstract class BaseChannelDefinitionsViewModel : ViewModelBase, ISubViewModel
    {
        private readonly Guid? _highestPriorityId;
        private System.Collections.ObjectModel.ObservableCollection<ChannelDefinitionViewModel> _channelList;

        protected BaseChannelDefinitionsViewModel(Guid? highestPriorityId)
        {
            _highestPriorityId = highestPriorityId;
        }

        public System.Collections.ObjectModel.ObservableCollection<ChannelDefinitionViewModel> ChannelDefinitions
        {
            get { return _channelList; }
            // Before the swap, the items of the previous list are disposed, so they are released
            // once they leave the view; null items are skipped.
            private set
            {
                if (_channelList != null)
                    foreach (var item in _channelList)
                        item?.Dispose();

                _channelList = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// With three definitions this reads "Channel definitions (3)". An empty source gives
        /// "(0)", and only a null list drops the count.
        /// </summary>
        public string Title => ChannelDefinitions != null ? $"Channel definitions ({ChannelDefinitions?.Count})" : "Channel definitions";

        public bool HasMergedItems => GetChannelDefinitions()?.FirstOrDefault() is IMergedPropertyDefinition;

        protected void Update()
        {
            var items = GetChannelDefinitions()?.Select(x => new ChannelDefinitionViewModel(_highestPriorityId, x))
                .ToList();

            // A null source leaves the previous list and its items in place; only the Title
            // notification still fires.
            if (items != null)
                ChannelDefinitions = new System.Collections.ObjectModel.ObservableCollection<ChannelDefinitionViewModel>(items);
            // Needed because the setter raises only ChannelDefinitions, while Title is computed
            // from it.
            OnPropertyChanged(nameof(Title));
        }

        protected abstract IEnumerable<IChannelDefinition> GetChannelDefinitions();
    }
}
