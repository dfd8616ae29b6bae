/*
 * Wires up the trace record view model's commands, detaches its event subscriptions and manages
 * how channel view models share Y axes. Grouping decisions compare channels by unit and value
 * type, always leave out the X axis, and use AxisGroupId so that a combined group counts as one
 * target. Combining and splitting go through VisualizationHelper, with the YAxes and
 * ChartModifiers collections passed by ref, and are followed by property-change notifications so
 * bindings refresh. Undo, redo and zoom-extents commands consult ZoomHistoryManager and
 * CopyAndBlockViewPortEdit. Custom views are added and removed by messenger handlers that change
 * CustomViews under _traceResultsLock and keep SelectedCustomView on a neighbouring view.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard.Wizards;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Enumerations;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Enumerations;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Localization;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels
{
    public partial class TraceRecordViewModel : ViewModelBase, IsHeaderMarker, IsHeaderContentMarker, INotifyPropertyChanged, IComparable, INeedHostDialogService, INeedMessenger, INeedTraceRecordManager
    {
        /// <summary>
        /// Undoes the subscriptions this view model holds. Every content view model loses its
        /// visibility and selection handlers, and only channel view models also lose the
        /// primary-axis, X-axis and split-group handlers. Without this, the delegates stored in the
        /// trace record's and the channels' events would keep referencing this instance after it is
        /// discarded.
        /// </summary>
        private void DeregisterEventHandlers()
        {
            foreach (var result in ContentViewModels)
            {
                result.VisibilityChanged -= TraceChannelResultWrapperOnVisibilityChanged;
                result.SelectedChanged -= TraceChannelResultWrapperOnSelectedChanged;
                if (result is TraceRecordChannelViewModel channelViewModel)
                {
                    channelViewModel.SetAsPrimaryAxis -= TraceChannelResultWrapperOnSetAsPrimaryAxis;
                    channelViewModel.SetAsXAxis -= OnSetAsXAxis;
                    channelViewModel.SplitAxisGroup -= OnSplitAxisGroup;
                }
            }

            TraceRecord.ComputedChannelAdded -= OnComputedChannelAdded;
            TraceRecord.TraceChannelUpdated -= OnChannelValueUpdated;
            TraceRecord.ComputedChannelRemoved -= TraceRecordOnComputedChannelRemoved;

            // The zoom history manager is read once into a local so the null check and the
            // unsubscribe act on the same reference.
            var temp = ZoomHistoryManager;
            if (temp != null)
            {
                temp.RangeHistoryChanged -= OnRangeHistoryChanged;
            }
        }

        /// <summary>
        /// True as soon as any selected channel already belongs to a combined axis group. A null or
        /// empty content list, or one with no channel view models, gives false.
        /// </summary>
        private bool CanRemoveSelectedTraceChannelFromGroup()
        {
            var allAxes = ContentViewModels?.OfType<TraceRecordChannelViewModel>();
            if (allAxes == null || !allAxes.Any()) return false;

            return allAxes.Any(axis => 
                axis.IsCombined && axis.IsSelected);
        }

        /// <summary>
        /// For each selected, ungrouped, non-X channel, finds combined, unselected axes with an
        /// equal unit (compared with Equals) and the same value type. Only one channel per
        /// AxisGroupId is kept, so the result names target groups, not every member. Example: a
        /// selected ungrouped volt channel, group 1 holding two volt channels and group 2 holding
        /// one ampere channel yields a single entry, the first group-1 channel met.
        /// </summary>
        private IEnumerable<TraceRecordChannelViewModel> FindTargetAxisGroupsForSelectedUngroupedChannels()
        {
            var candidateAxes = ContentViewModels?.OfType<TraceRecordChannelViewModel>();
            // An empty list rather than null is returned so callers can enumerate the result
            // without a check.
            if (candidateAxes == null || !candidateAxes.Any()) return new List<TraceRecordChannelViewModel>();

            var selectedAxes = candidateAxes.Where(a =>
                a.IsSelected &&       // Only items that have been selected by the user.
                !a.IsCombined &&      // Only uncombined axes are looked at here as only these can be combined with others.
                !a.IsXAxis             // The X-Axis can never be grouped.
            ).ToList();

            if (!selectedAxes.Any()) return new List<TraceRecordChannelViewModel>();

            var members = new List<TraceRecordChannelViewModel>();
            // Collect all items which can be combined if found.
            foreach (var selected in selectedAxes)
            {
                var selectedUnit = selected.TraceRecordChannel.Unit;
                var selectedValueType = selected.TraceRecordChannel.ValueType;

                // Look for items which are already combined and that can accept the uncombined axes
                // Iterate over every candidate item.
                foreach (var candidate in candidateAxes.Where(a =>
                    a.IsCombined &&             // It must be a combined axis.
                    !a.IsSelected &&            // It must not be one of the original selected items.                      
                    !a.IsXAxis &&               // The X-Axis can never be grouped.
                    Equals(a.TraceRecordChannel?.Unit, selectedUnit) &&                 // Must have the same unit.
                    a.TraceRecordChannel?.ValueType == selectedValueType))              // Must have the same value type. The selected item can now be added.
                {
                    // Ensure the candidate does not already exist in members
                    if (members.All(o => o.AxisGroupId != candidate.AxisGroupId))
                    {
                        members.Add(candidate);
                    }
                }
            }

            return members;
        }

        /// <summary>
        /// Counterpart for selected channels that are already combined: finds other groups they
        /// could move into. The selected channel's own group is excluded by AxisGroupId, and the
        /// result again holds one representative per group. Example: a selected volt channel in
        /// group 3, with another volt group 5, returns a channel of group 5 and nothing from group
        /// 3.
        /// </summary>
        private IEnumerable<TraceRecordChannelViewModel> FindTargetAxisGroupsForSelectedGroupedChannels()
        {
            var candidateAxes = ContentViewModels?.OfType<TraceRecordChannelViewModel>().ToList();
            // A null content list and one without channel view models both take this branch and
            // return an empty sequence.
            if ((candidateAxes?.Count ?? 0) == 0)
                return Enumerable.Empty<TraceRecordChannelViewModel>();

            var selectedAxes = candidateAxes.Where(a =>
                    a.IsSelected &&         // Only items that have been selected by the user.
                    a.IsCombined &&         // Only combined axes are looked at here as only these can accept other channels.
                    !a.IsXAxis                 // The X-Axis can never be grouped.
                )
                .ToList();

            if (selectedAxes.Count == 0)
            {
                return Enumerable.Empty<TraceRecordChannelViewModel>();
            }

            var members = new List<TraceRecordChannelViewModel>();

            // Collect all items which can be combined if found.
            foreach (var selected in selectedAxes)
            {
                var selectedUnit = selected.TraceRecordChannel.Unit;
                var selectedValueType = selected.TraceRecordChannel.ValueType;

                // Look for other combined axes that can accept the selected axis.
                // Iterate over every candidate item.
                foreach (var axisGroupCandidate in candidateAxes.Where(a =>
                             a.IsCombined && !a.IsSelected && !a.IsXAxis // It must be a combined axis. For it to accept an axis it must not be one of the original selected items. The X-Axis can never be grouped.
                             && a.AxisGroupId != selected.AxisGroupId // It must NOT be the axis group of the selected axis.
                             && Equals(a.TraceRecordChannel?.Unit, selectedUnit) // Must have the same unit.
                             && a.TraceRecordChannel?.ValueType == selectedValueType // Must have the same value type.
                         ))
                {
                    // Ensure the candidate does not already exist in members
                    if (!members.Any(o => o.AxisGroupId == axisGroupCandidate.AxisGroupId))
                    {
                        members.Add(axisGroupCandidate);
                    }
                }
            }

            return members;
        }

        private void UpdateTimeAxisLabels()
        {
            // Compares the id of the channel currently used as X axis with the trace record's time
            // channel id.
            var isTimeAxisVisible = ContentViewModels?.OfType<TraceRecordChannelViewModel>().FirstOrDefault(x => x.IsXAxis)?.TraceRecordChannel.ChannelId == TraceRecord.TimeChannelId;
        }

        /// <summary>
        /// Pushes each wrapper's IsVisible onto its series and its axis view model. An ungrouped
        /// axis simply follows its own channel. A grouped axis stays visible while any other member
        /// of its AxisGroups entry is visible, so hiding one channel of a shared axis does not hide
        /// the axis for the rest. Example: group {A visible, B hidden} leaves B's axis view model
        /// Visible.
        /// </summary>
        private void SyncAxisVisibilityWithSeries(List<TraceRecordChannelViewModel> traceChannelResultWrappers)
        {
            foreach (var traceChannelResultWrapper in traceChannelResultWrappers)
            {
                if (traceChannelResultWrapper.SeriesViewModel != null)
                {
                    traceChannelResultWrapper.SeriesViewModel.IsVisible = traceChannelResultWrapper.IsVisible;
                }

                if (!traceChannelResultWrapper.IsCombined)
                {
                    traceChannelResultWrapper.AxisViewModel.Visibility = traceChannelResultWrapper.IsVisible ? Visibility.Visible : Visibility.Collapsed;
                }
                else
                {
                    // A combined channel without a group id, or whose id is not a key of
                    // AxisGroups, leaves its axis visibility unchanged.
                    if (traceChannelResultWrapper.AxisGroupId.HasValue)
                    {
                        if (AxisGroups.TryGetValue(traceChannelResultWrapper.AxisGroupId.Value, out var axis))
                        {
                            if (traceChannelResultWrapper.IsVisible)
                            {
                                traceChannelResultWrapper.AxisViewModel.Visibility = Visibility.Visible;
                            }
                            else
                            {
                                // The wrapper itself is excluded so only the other members of the
                                // group decide.
                                var containsOtherVisibleSeries = axis.Where(x => x != traceChannelResultWrapper).Any(x => x.IsVisible);
                                traceChannelResultWrapper.AxisViewModel.Visibility = containsOtherVisibleSeries ? Visibility.Visible : Visibility.Collapsed;
                            }
                        }
                    }
                }
            }
        }

        #region Commands

        /// <summary>
        /// Builds each command the view binds to; most forward straight to a handler, while the
        /// combine, split, undo, redo and zoom commands also get a can-execute predicate.
        /// </summary>
        private void CreateCommands()
        {
            RemoveCommand = new RelayCommand((o) =>
            {
                InvokeRemove();
            });

            RemoveAllCommand = new RelayCommand((o) =>
            {
                InvokeRemoveAll();
            });

            RemoveAllButThisCommand = new RelayCommand((o) =>
            {
                InvokeRemoveAllButThis();
            });

            ToggleGridCommand = new RelayCommand((o) =>
            {
                InvokeToggleGrid();
            });

            ToggleAntiAliasingCommand = new RelayCommand((o) =>
            {
                InvokeToggleAntiAliasing();
            });

            ExportTraceCommand = new RelayCommand((o) =>
            {
                ExportTraceAsync();
            });

            ExportTraceDataCommand = new RelayCommand((o) =>
            {
                ExportTraceAsCsvAsync();
            });

            CopyToClipboardCommand = new RelayCommand((o) =>
            {
                // WPF's Clipboard needs the UI thread, so the CSV is built and placed there
                // through the application dispatcher.
                ApplicationDispatcher.Current.InvokeAsync(() =>
                {
                    Clipboard.SetText(GetClipboardCsv());
                });
            });

            ExportAsImageCommand = new RelayCommand((o) =>
            {
                ExportAsImageAsync();
            });

            CombineAllAxesCommand = new RelayCommand((o) =>
            {
                OnCombineAllAxesCommand();
            }, () => CanCombineAxes);

            SplitAllAxesCommand = new RelayCommand((o) =>
            {
                OnSplitAllAxesCommand();
            }, () => CanSplitAxes);

            CopyAsImageCommand = new RelayCommand(CopyAsImageAsync);

            AddComputedChannelCommand = new RelayCommand(OnAddComputedChannelCommand);

            RenameCommand = new RelayCommand((o) =>
            {
                OnRenameTraceRecordCommand();
            });

            OnAddChannelCommand = new RelayCommand((o) =>
            {
                AddChannelEvent?.Invoke();
            });

            OnChartTypeChangeCommand = new RelayCommand((o) =>
            {
                // The command parameter must be a GraphType value; any other argument makes the
                // cast throw.
                ChangeChartTypeEvent?.Invoke((GraphType)o);
            });

            UndoCommand = new RelayCommand((o) =>
            {
                // Execution repeats the can-execute condition, so a direct Execute call while
                // history is empty or viewport editing is blocked does nothing.
                if (!ZoomHistoryManager.CanUndo() || CopyAndBlockViewPortEdit)
                {
                    return;
                }

                // Zoom mode is set to Free before the history step is applied; clearing
                // HistoryChangesAppliedFromOtherSource leaves CanExecuteZoomExtents dependent on
                // the undo and redo state alone.
                ViewportManager.ZoomMode = ZoomMode.Free;
                HistoryChangesAppliedFromOtherSource = false;
                ZoomHistoryManager.Undo();

                // The history position moved, so command states are refreshed.
                InvalidateCommands();
            }, () => ZoomHistoryManager.CanUndo() && !CopyAndBlockViewPortEdit);

            RedoCommand = new RelayCommand((o) =>
            {
                if (!ZoomHistoryManager.CanRedo() || CopyAndBlockViewPortEdit)
                {
                    return;
                }

                ViewportManager.ZoomMode = ZoomMode.Free;
                HistoryChangesAppliedFromOtherSource = false;
                ZoomHistoryManager.Redo();

                InvalidateCommands();
            }, () => ZoomHistoryManager.CanRedo() && !CopyAndBlockViewPortEdit);

            CombineAxesCommand = new RelayCommand(o =>
            {
                OnCombineAxesCommand();
            }, CombineAxesCanExecute);

            AddIntoAxisGroupCommand = new RelayCommand(AddTraceRecordChannelToAxisGroup);

            RemoveFromAxisGroupCommand = new RelayCommand(RemoveTraceRecordChannelFromAxisGroup);

            MoveToAxisGroupCommand = new RelayCommand(MoveChannelBetweenAxisGroups);

            UpdateAnnotationsCommand = new RelayCommand(o =>
            {
                OnUpdateAnnotationsCommand();
            });

            ToggleVisibilityCommand = new RelayCommand(o =>
            {
                OnToggleVisibilityCommand();
            });

            RemoveComputedChannelsCommand = new RelayCommand(o =>
            {
                OnRemoveComputedChannelsCommand();
            });

            ZoomToYExtentsCommand = new RelayCommand(o =>
            {
                OnZoomToYExtentsCommand();
            }, CanExecuteZoomExtents);

            ZoomToExtentsCommand = new RelayCommand(o =>
            {
                OnZoomToExtentsCommand();
            }, CanExecuteZoomExtents);

            AddViewCommand = new RelayCommand(o =>
            {
                // TraceRecordManager is invoked to obtain the manager; if the delegate or its
                // result is null the command does nothing.
                TraceRecordManager?.Invoke()?.CreateCustomViewForTraceRecord(_traceRecord);
            });
        }

        /// <summary>
        /// Zooming to extents is offered only when there is history to move through or the range
        /// was changed by another source, and never while viewport editing is blocked.
        /// </summary>
        private bool CanExecuteZoomExtents()
        {
            return (ZoomHistoryManager.CanRedo() || ZoomHistoryManager.CanUndo() || HistoryChangesAppliedFromOtherSource) &&
                   !CopyAndBlockViewPortEdit;
        }

        private void OnRenameTraceRecordCommand()
        {
            // The wizard writes the accepted name back through the Name setter and opens at once
            // because ShowWizard is true.
            RenameTraceRecordPopupWizard = new ChangeNameWizard(s => Name = s, TraceRecord.Name, LocalizedTexts.NameText, LocalizedTexts.RenameTraceRecordHeaderText, null, int.MaxValue, LocalizedTexts.TraceRecordText)
            {
                ShowWizard = true
            };
        }

        /// <summary>
        /// Each ungrouped, non-X channel acts as the head of a group made of every later ungrouped
        /// channel with an equal unit and value type; the head is inserted first and the group
        /// handed to VisualizationHelper. Channels that find no partner stay separate. Example:
        /// channels V1, A1, V2, V3 give one call with [V1, V2, V3], while A1 remains on its own
        /// axis.
        /// </summary>
        private void OnCombineAllAxesCommand()
        {
            // Without an initialised chart there are no axes to merge.
            if (!IsChartInitialised)
                return;

            // Combine all axes with the same unit and same value type.
            var visibleChannels = ContentViewModels?
                .Select(t => t as TraceRecordChannelViewModel)
                .Where(x => x != null)
                .ToList();

            if (visibleChannels == null || !visibleChannels.Any())
                return;

            // Properties cannot be passed by ref, so the collections are copied to locals that the
            // helper may update.
            var yAxisViewModels = YAxes;
            var chartModifiers = ChartModifiers;

            var members = new List<TraceRecordChannelViewModel>();

            for (var i = 0; i < visibleChannels.Count; i++)
            {
                var result = visibleChannels[i];

                if (result.IsCombined || result.IsXAxis)
                {
                    continue;
                }

                var unit = result.TraceRecordChannel.Unit;
                var valueType = result.TraceRecordChannel.ValueType;

                for (var j = i + 1; j < visibleChannels.Count; j++)
                {
                    var wrapper = visibleChannels[j];

                    if (wrapper.IsCombined)
                    {
                        continue;
                    }

                    if (wrapper.IsXAxis)
                    {
                        continue;
                    }

                    if (!Equals(wrapper.TraceRecordChannel?.Unit, unit))
                    {
                        continue;
                    }

                    // Unit and value type must both match; a channel without TraceRecordChannel
                    // fails the unit check unless the head's unit is null.
                    if (wrapper.TraceRecordChannel?.ValueType != valueType)
                    {
                        continue;
                    }

                    members.Add(wrapper);
                }

                if (members.Any())
                {
                    members.Insert(0, result);
                    VisualizationHelper.CombineAxes(members, AxisGroups, ColorPicker, ref yAxisViewModels, ref chartModifiers);
                    // Cleared so the next head starts with an empty member list.
                    members.Clear();
                }
            }

            // Notifications are raised once after all groups are formed, then signals are
            // refreshed and the view is rescaled to fit the new axes.
            OnPropertyChanged(nameof(YAxes));
            OnPropertyChanged(nameof(ChartModifiers));
            OnPropertyChanged(nameof(XAxisId));
            OnPropertyChanged(nameof(YAxisId));

            OnSignalsChanged();
            OnZoomToExtentsCommand();
        }

        /// <summary>
        /// Splits each distinct axis group found among the channel view models; channels without a
        /// group id are skipped. The axis and modifier notifications are raised after every split,
        /// since each helper call can change those collections.
        /// </summary>
        private void OnSplitAllAxesCommand()
        {
            // Split every axis group.
            var visibleChannels = ContentViewModels?
                .Select(t => t as TraceRecordChannelViewModel)
                .Where(x => x != null)
                .ToList();

            if (visibleChannels == null || !visibleChannels.Any())
                return;

            // Distinct makes a group shared by several channels be split only once.
            var orderedAxisGroupIds = visibleChannels.Select(x => x.AxisGroupId).Distinct();

            foreach (var axisGroupId in orderedAxisGroupIds)
            {
                if (axisGroupId.HasValue)
                {
                    var yAxisViewModels = YAxes;
                    var chartModifiers = ChartModifiers;

                    VisualizationHelper.SplitAxes(axisGroupId.Value, AxisGroups, ref yAxisViewModels, ref chartModifiers, XAxisId);

                    OnPropertyChanged(nameof(YAxes));
                    OnPropertyChanged(nameof(ChartModifiers));
                }
            }

            OnPropertyChanged(nameof(XAxisId));
            OnPropertyChanged(nameof(YAxisId));
            // CanCombineAxes is notified because splitting leaves channels ungrouped, which can
            // make combining possible again.
            OnPropertyChanged(nameof(CanCombineAxes));

            OnSignalsChanged();
            OnZoomToExtentsCommand();
        }
        #endregion

        #region Events, EventHandler

        /// <summary>
        /// Handles a view-added message; views that are null or not in this record's Views list are
        /// ignored.
        /// </summary>
        private void OnTraceRecordCustomViewAdded(object arg1, DataMessageArgs<ITraceRecordCustomView> args)
        {
            if (args?.Data == null || !_traceRecord.Views.Contains(args.Data))
            {
                return;
            }

            AddView(args.Data);
        }
        private void OnTraceRecordCustomViewRemoved(object arg1, DataMessageArgs<ITraceRecordCustomView> args)
        {
            // Removal does not check ownership; a view this record never wrapped simply finds no
            // match in RemoveView.
            if (args?.Data == null)
            {
                return;
            }

            RemoveView(args.Data);
        }

        /// <summary>
        /// Adding is idempotent: a view already wrapped is ignored. The new wrapper is given its
        /// dependencies, watched for graph additions and made the selected view.
        /// </summary>
        private void AddView(ITraceRecordCustomView view)
        {
            if (CustomViews.Any(vm => vm.TraceRecordCustomView == view))
            {
                return;
            }

            var viewViewModel = new TraceRecordCustomViewViewModel(_traceRecord, view, _traceRecordSerializer, _resolveNeeds);
            _resolveNeeds?.Invoke(viewViewModel);

            viewViewModel.Graphs.CollectionChanged += Graphs_CollectionChanged;

            // CustomViews is changed under the same lock used by RemoveView.
            lock (_traceResultsLock)
            {
                CustomViews.Add(viewViewModel);
            }

            OnPropertyChanged(nameof(CustomViews));
            SelectedCustomView = viewViewModel;

            OnPropertyChanged(nameof(IsViewAvailable));
        }

        private void RemoveView(ITraceRecordCustomView view)
        {
            // Find the correct view by TraceRecordCustomView!
            var viewViewModel = CustomViews.FirstOrDefault(vm => vm != null && vm.TraceRecordCustomView == view);

            // Nothing is removed or notified when no wrapper refers to the given view.
            if (viewViewModel != null)
            {
                // Cache the old index before performing the removal so that we can use it to update the 
                // SelectedCustomView property.
                var oldIndex = CustomViews.IndexOf(viewViewModel);
                lock (_traceResultsLock)
                {
                    CustomViews.Remove(viewViewModel);
                }
                OnPropertyChanged(nameof(CustomViews));
                OnPropertyChanged(nameof(IsViewAvailable));

                // If the deleted item was the SelectedCustomView, we make sure the SelectedCustomView correctly starts
                // focusing on the most plausible other custom view.
                if (SelectedCustomView == viewViewModel)
                {
                    if (CustomViews.Any())
                    {
                        // Keeps the selection near the removed position. Example: views [a, b, c]
                        // with c selected; removing c at index 2 leaves two views and Min(2, 1)
                        // selects b. Removing a selected a at index 0 selects the new index 0,
                        // which is b.
                        var newIndex = Math.Min(oldIndex, CustomViews.Count - 1);

                        SelectedCustomView = CustomViews[newIndex];
                    }
                    else
                    {
                        SelectedCustomView = null;
                    }
                }
            }
        }

        /// <summary>
        /// Only additions to a view's graphs refresh SelectedCustomView and command states; a
        /// change that only removes graphs carries no new items and is ignored.
        /// </summary>
        private void Graphs_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                OnPropertyChanged(nameof(SelectedCustomView));
                InvalidateCommands();
            }
        }
        #endregion
    }
}
