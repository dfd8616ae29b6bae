/*
 * Diagnosis definitions are handled in the same way as on the channel page. A subclass provides
 * the definitions, and Update wraps each one in a DiagnosisDefinitionWrapper carrying the shared
 * priority id. The new collection replaces the old one through DiagnosisList, which disposes every
 * wrapper of the previous list. Title is raised afterwards because its text is computed from the
 * list count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.ProductDefinition.UI.WPF.Interfaces;
using Zallevia.ProductDefinition.UI.WPF.Wrappers;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using JetBrains.Annotations;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using System.Collections.ObjectModel;

namespace Zallevia.ProductDefinition.UI.WPF.SubPages.ViewModels
{
    public abstract class BaseDiagnosisDefinitionsViewModel : ViewModelBase, ISubViewModel
    {
        private readonly Guid? _highestPriorityId;
        private System.Collections.ObjectModel.ObservableCollection<DiagnosisDefinitionWrapper> _diagnosisList;

        protected BaseDiagnosisDefinitionsViewModel(Guid? highestPriorityId)
        {
            _highestPriorityId = highestPriorityId;
        }

        public System.Collections.ObjectModel.ObservableCollection<DiagnosisDefinitionWrapper> DiagnosisList
        {
            get { return _diagnosisList; }
            // This setter is public, so outside code can swap the list as well; any swap disposes
            // the wrappers of the current list first.
            set
            {
                if (_diagnosisList != null)
                    foreach (var item in _diagnosisList)
                        item?.Dispose();

                _diagnosisList = value;
                OnPropertyChanged();
            }
        }

        public string Title => DiagnosisList != null ? $"Diagnosis definitions ({DiagnosisList?.Count})" : "Diagnosis definitions";
        /// <summary>
        /// Only the first definition is checked, so the source counts as merged or not by its first
        /// entry; an empty source yields false.
        /// </summary>
        public bool HasMergedItems => GetDiagnosisDefinitions()?.FirstOrDefault() is IMergedPropertyDefinition;

        protected void Update()
        {
            // ToList reads the source once, so the wrappers are built from a single snapshot.
            var items = GetDiagnosisDefinitions()?.ToList();
            // When the source is null, the current list stays as it was and only Title is raised.
            if (items != null)
            {
                var diagnosisItems = new ObservableCollection<DiagnosisDefinitionWrapper>();

                foreach (var item in items)
                    diagnosisItems.Add(new DiagnosisDefinitionWrapper(_highestPriorityId, item));

                DiagnosisList = diagnosisItems;
            }

            OnPropertyChanged(nameof(Title));
        }

        protected abstract IEnumerable<IDiagnosisDefinition> GetDiagnosisDefinitions();
    }
}
