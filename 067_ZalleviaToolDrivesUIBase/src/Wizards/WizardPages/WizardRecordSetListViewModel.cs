/*
 * A wizard page view model that lists record sets and keeps the chosen record set in step with a
 * "transition next index" value container. Selecting a record set copies its index into the
 * container. Changing the container's object value reselects the first record set with an equal
 * index, and changing its text rechecks how many record sets share that text. RecordSetWrappers
 * must be set through Initialise before a container is assigned, because the check enumerates it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.CommonUIComponents.Interfaces;
using Zallevia.Tool.CommonUIComponents.PopupWizard.WizardPages;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.Localisation;

namespace Zallevia.Tool.Drives.UIBase.Wizards.WizardPages
{
    public class WizardRecordSetListViewModel : DrivesBaseWizardViewModel, ISupportsDoubleClick
    {
        private Helpers.RecordSetWrapper _selectedRecordSetWrapper;
        private Helpers.ConfigValueContainerWrapper _transitionNextIndexContainerWrapper;

        public WizardRecordSetListViewModel()
        {
            // The command parameter is ignored, and the event is raised with a null sender only
            // while a record set is selected.
            DoubleClickCommand = new Zallevia.Tool.CommonUIComponents.Helpers.RelayCommand(x =>
            {
                if (SelectedRecordSetWrapper != null)
                {
                    OnDoubleClick?.Invoke(null, EventArgs.Empty);
                }
            });
        }

        public event EventHandler OnDoubleClick;

        public ICommand DoubleClickCommand { get; }

        /// <summary>
        /// The list is checked right after it is stored, so warnings reflect the new record sets.
        /// The page is marked valid even when a warning is shown.
        /// </summary>
        public void Initialise(IEnumerable<RecordSetWrapper> recordSetWrappers, Action<IWizardViewModel> prepareNextStepAction = null)
        {
            Initialise(prepareNextStepAction);
            RecordSetWrappers = recordSetWrappers;
            CheckSelectedNumber();
            IsValid = true;
        }

        public RecordSetWrapper SelectedRecordSetWrapper
        {
            get => _selectedRecordSetWrapper;
            set
            {
                // This guard ends the round trip in which SetValueOf changes ObjectValue and the
                // handler assigns a matching wrapper back here.
                if (_selectedRecordSetWrapper == value)
                {
                    return;
                }
                _selectedRecordSetWrapper = value;
                OnPropertyChanged(nameof(SelectedRecordSetWrapper));

                // Clearing the selection, or choosing a set without an index container, leaves the
                // container's value as it was.
                if (_selectedRecordSetWrapper?.RecordIndexContainerWrapper != null)
                {
                    TransitionNextIndexContainerWrapper.SetValueOf(_selectedRecordSetWrapper.RecordIndexContainerWrapper);
                }
            }
        }

        public IEnumerable<RecordSetWrapper> RecordSetWrappers { get; private set; }

        public ConfigValueContainerWrapper TransitionNextIndexContainerWrapper
        {
            get => _transitionNextIndexContainerWrapper;
            set
            {
                // The old container is detached so its later changes no longer drive this page.
                if (_transitionNextIndexContainerWrapper != null)
                {
                    _transitionNextIndexContainerWrapper.PropertyChanged -= TransitionNextIndexContainerWrapper_PropertyChanged;
                }
                _transitionNextIndexContainerWrapper = value;
                // The new container is checked before it is subscribed. A null container skips the
                // check.
                CheckSelectedNumber();
                if (_transitionNextIndexContainerWrapper != null)
                {
                    _transitionNextIndexContainerWrapper.PropertyChanged += TransitionNextIndexContainerWrapper_PropertyChanged;
                }
                OnPropertyChanged(nameof(TransitionNextIndexContainerWrapper));
            }
        }

        private void CheckSelectedNumber()
        {
            // Matching compares display text. With indices "1", "2", "2", the text "2" gives two
            // matches and the ambiguity warning, and "3" gives none and the no-match warning.
            var matchingIndicies = RecordSetWrappers.Where(x => x?.RecordIndexContainerWrapper?.BindableValueText == TransitionNextIndexContainerWrapper?.BindableValueText);
            if (TransitionNextIndexContainerWrapper != null)
            {
                if (matchingIndicies.Count() > 1)
                {
                    TransitionNextIndexContainerWrapper.ExternalWarning = Translation.WizardRecordSetListViewModelIDNoMatchSingleText;
                    TransitionNextIndexContainerWrapper.HasExternalWarning = true;
                }
                else if (!matchingIndicies.Any())
                {
                    TransitionNextIndexContainerWrapper.ExternalWarning = Translation.WizardRecordSetListViewModelIDNoMatchAnyText;
                    TransitionNextIndexContainerWrapper.HasExternalWarning = true;
                }
                else
                {
                    TransitionNextIndexContainerWrapper.ExternalWarning = null;
                    TransitionNextIndexContainerWrapper.HasExternalWarning = false;
                }
            }
        }

        public override void Dispose()
        {
        }

        protected override void Reset()
        {
            // The selection is cleared after the reset, so it ends as null even if the reset
            // reselects a record set through the handler.
            TransitionNextIndexContainerWrapper?.Container?.ResetValueToDefault(false);
            SelectedRecordSetWrapper = null;
        }

        protected override bool ShallExecuteNextItemAction()
        {
            // The next-item action always runs for this page.
            return true;
        }

        private void TransitionNextIndexContainerWrapper_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Text edits only re-evaluate warnings. Object value changes drive the selection.
            if (e.PropertyName == "BindableValueText")
            {
                CheckSelectedNumber();
            }
            else if (e.PropertyName == "ObjectValue")
            {
                // When no index matches, the selection becomes null and the container keeps its
                // value.
                SelectedRecordSetWrapper = RecordSetWrappers.FirstOrDefault(x => Equals(x.RecordIndexContainerWrapper.ObjectValue, TransitionNextIndexContainerWrapper.ObjectValue));
            }
        }
    }
}
