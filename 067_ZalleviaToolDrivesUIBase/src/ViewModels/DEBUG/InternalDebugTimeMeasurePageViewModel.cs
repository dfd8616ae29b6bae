/*
 * Lists time measurement records from the logic's TimeMeasureInformationManager in a WPF
 * ListCollectionView for a debug grid. ResumeAsync and RefreshCommand take a snapshot copy of the
 * manager's list, wrap it in a new view and raise ListCollectionViewChanged. The new view starts
 * without sorting, so any column sort is lost on refresh. Four column-click commands sort by
 * MeasuredItem, Start, End or Duration. Each click alternates one column between ascending and
 * descending and clears any other column's sort. Most lifecycle overrides are empty, and the two
 * extra parameter address lists are null.
 */
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.Interfaces.Logging;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Models;
using Zallevia.Tool.Drives.LogicBase.TimeMeasureInformationHandler;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;
using System.Windows.Input;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG
{
    public class InternalDebugTimeMeasurePageViewModel : BasePageViewModel
    {
        #region member

        /// <summary>
        /// Raised after every rebuild of the view, including when it becomes null, and after every
        /// sort change on an existing view.
        /// </summary>
        public event EventHandler ListCollectionViewChanged;

        /// <summary>
        /// Ascending and descending sort descriptions come in pairs per column. SortDescription
        /// compares by property name and direction, so SortDescriptions.Contains recognises these
        /// values.
        /// </summary>
        private readonly SortDescription _sortDescriptionCallerName = new
            SortDescription(nameof(TimeMeasureInformation.MeasuredItem), ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionCallerNameDescending = new
            SortDescription(nameof(TimeMeasureInformation.MeasuredItem), ListSortDirection.Descending);

        private readonly SortDescription _sortDescriptionAddedDate = new
            SortDescription(nameof(TimeMeasureInformation.Start), ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionAddedDateDescending = new
            SortDescription(nameof(TimeMeasureInformation.Start), ListSortDirection.Descending);

        private readonly SortDescription _sortDescriptionRemovedDate = new
            SortDescription(nameof(TimeMeasureInformation.End), ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionRemovedDateDescending = new
            SortDescription(nameof(TimeMeasureInformation.End), ListSortDirection.Descending);

        private readonly SortDescription _sortDescriptionAddRemoveDelta = new
            SortDescription(nameof(TimeMeasureInformation.Duration), ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionAddRemoveDeltaDescending = new
            SortDescription(nameof(TimeMeasureInformation.Duration), ListSortDirection.Descending);

        /// <summary>
        /// Null when the logic object, its manager or its list is missing; the sort commands then
        /// do nothing.
        /// </summary>
        private ListCollectionView _listCollectionView;
        private bool _showDiagram;
        #endregion member

        public InternalDebugTimeMeasurePageViewModel()
        {
            RefreshCommand = new RelayCommand((a) =>
            {
                // ToList copies the current records, so changes in the manager's list after this
                // point do not show until the next refresh.
                var timeMeasureInformationList = this.LogicRequestDelegate?.Invoke()?.TimeMeasureInformationManager?.TimeMeasureInformationList?.ToList();
                if (timeMeasureInformationList != null)
                {
                    // A new view starts with no SortDescriptions, so the next column click sorts
                    // ascending.
                    ListCollectionView = new ListCollectionView(timeMeasureInformationList);
                }
                else
                {
                    ListCollectionView = null;
                }
                // Raised in both branches, so listeners also learn when the view has been cleared.
                ListCollectionViewChanged?.Invoke(this, EventArgs.Empty);
            });
            CallerNameColumnClickCommand = new RelayCommand(CallerNameColumnClickCommandExecute);
            AddedDateColumnClickCommand = new RelayCommand(AddedDateColumnClickCommandExecute);
            RemovedDateColumnClickCommand = new RelayCommand(RemovedDateColumnClickCommandExecute);
            TimeDiffColumnClickCommand = new RelayCommand(TimeDiffColumnClickCommandExecute);


        }

        #region SortiereFunktionen

        /// <summary>
        /// Toggles sorting by Duration. No sort or another column's sort gives ascending; ascending
        /// gives descending; descending no longer contains the ascending entry, so the next click
        /// gives ascending again.
        /// </summary>
        private void TimeDiffColumnClickCommandExecute(object obj)
        {
            // Reads the property once into a local, so the null check and the sort changes use the
            // same view.
            var listCollectionView = ListCollectionView;
            if (listCollectionView != null)
            {
                // Only the ascending Duration entry counts here; any other sort, including
                // descending Duration, falls into the ascending branch.
                if (!listCollectionView.SortDescriptions.Contains(_sortDescriptionAddRemoveDelta))
                {
                    // Clearing first keeps exactly one sort description, so only one column orders
                    // the rows at a time.
                    listCollectionView.SortDescriptions.Clear();
                    listCollectionView.SortDescriptions?.Add(_sortDescriptionAddRemoveDelta);
                }
                else
                {
                    listCollectionView.SortDescriptions.Clear();
                    listCollectionView.SortDescriptions?.Add(_sortDescriptionAddRemoveDeltaDescending);
                }

                // The event is raised only when a view exists and was re-sorted.
                ListCollectionViewChanged?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                _ = ListCollectionView;
            }
        }

        /// <summary>
        /// Same toggle as the Duration column, applied to End: ascending, then descending, then
        /// ascending again.
        /// </summary>
        private void RemovedDateColumnClickCommandExecute(object obj)
        {
            var listCollectionView = ListCollectionView;
            if (listCollectionView != null)
            {
                if (!listCollectionView.SortDescriptions.Contains(_sortDescriptionRemovedDate))
                {
                    listCollectionView.SortDescriptions.Clear();
                    listCollectionView.SortDescriptions?.Add(_sortDescriptionRemovedDate);
                }
                else
                {
                    listCollectionView.SortDescriptions.Clear();
                    listCollectionView.SortDescriptions?.Add(_sortDescriptionRemovedDateDescending);
                }

                ListCollectionViewChanged?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                _ = ListCollectionView;
            }
        }

        /// <summary>
        /// Same toggle as the Duration column, applied to Start.
        /// </summary>
        private void AddedDateColumnClickCommandExecute(object obj)
        {
            var listCollectionView = ListCollectionView;
            if (listCollectionView != null)
            {
                if (!listCollectionView.SortDescriptions.Contains(_sortDescriptionAddedDate))
                {
                    listCollectionView.SortDescriptions.Clear();
                    listCollectionView.SortDescriptions?.Add(_sortDescriptionAddedDate);
                }
                else
                {
                    listCollectionView.SortDescriptions.Clear();
                    listCollectionView.SortDescriptions?.Add(_sortDescriptionAddedDateDescending);
                }

                ListCollectionViewChanged?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                _ = ListCollectionView;
            }
        }

        /// <summary>
        /// Same toggle as the Duration column, applied to MeasuredItem; the column name and the
        /// property name differ.
        /// </summary>
        private void CallerNameColumnClickCommandExecute(object obj)
        {
            var listCollectionView = ListCollectionView;
            if (listCollectionView != null)
            {
                if (!listCollectionView.SortDescriptions.Contains(_sortDescriptionCallerName))
                {
                    listCollectionView.SortDescriptions.Clear();
                    listCollectionView.SortDescriptions?.Add(_sortDescriptionCallerName);
                }
                else
                {
                    listCollectionView.SortDescriptions.Clear();
                    listCollectionView.SortDescriptions?.Add(_sortDescriptionCallerNameDescending);
                }

                ListCollectionViewChanged?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                _ = ListCollectionView;
            }
        }

        #endregion SortiereFunktionen


        /// <summary>
        /// Raises PropertyChanged on every assignment, even when the same view is set again.
        /// </summary>
        public ListCollectionView ListCollectionView
        {
            get => _listCollectionView;
            set
            {
                _listCollectionView = value;
                OnPropertyChanged(nameof(ListCollectionView));
            }
        }

        public RelayCommand RefreshCommand { get; }
        public RelayCommand CallerNameColumnClickCommand { get; }
        public RelayCommand AddedDateColumnClickCommand { get; }
        public RelayCommand RemovedDateColumnClickCommand { get; }
        public RelayCommand TimeDiffColumnClickCommand { get; }

        /// <summary>
        /// Raises PropertyChanged on every assignment; no other code in this class reads it.
        /// </summary>
        public bool ShowDiagram
        {
            get => _showDiagram;
            set
            {
                _showDiagram = value;
                OnPropertyChanged(nameof(ShowDiagram));
            }
        }

        #region  ReportParamValid

        protected override void InternalDataModelChanged() { }

        protected override void DeviceDataModelChanged() { }

        protected override void ActiveRoleChanged() { }

        protected override void SuspendAsync() { }

        /// <summary>
        /// Same rebuild as RefreshCommand, so a resumed page shows the current records unsorted.
        /// </summary>
        protected override void ResumeAsync()
        {
            var timeMeasureInformationList = this.LogicRequestDelegate?.Invoke()?.TimeMeasureInformationManager?.TimeMeasureInformationList?.ToList();
            if (timeMeasureInformationList != null)
            {
                ListCollectionView = new ListCollectionView(timeMeasureInformationList);
            }
            else
            {
                ListCollectionView = null;
            }
            ListCollectionViewChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void PreInitialiseViewModel()
        {
        }

        protected override void InitialiseViewModel()
        {
        }

        protected override void OnTranslationContainerChanged()
        {
        }

        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {
        }

        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {
        }
        #endregion  ReportParamValid

        protected override void HandlePropertyChanges(string propertyName) { }

        protected override void OnlineStateChanged(bool onlineState) { }

        public override void PublishAction(ModifierKeys modifierKeys, Key dataKey)
        {
        }

        protected override void ConfigurationIsValidChanged() { }

        /// <summary>
        /// Returns null rather than an empty sequence; this page requests no additional fast-update
        /// parameters.
        /// </summary>
        protected override IEnumerable<XMLHandler.XMLInterpreterBase.Data.ParameterAddress> GetAdditionalFastUpdateParameterAddresses()
        {
            return null;
        }

        /// <summary>
        /// Returns null rather than an empty sequence; this page requests no additional
        /// urgent-update parameters.
        /// </summary>
        protected override IEnumerable<XMLHandler.XMLInterpreterBase.Data.ParameterAddress> GetAdditionalUrgentUpdateParameterAddresses()
        {
            return null;
        }
    }
}
