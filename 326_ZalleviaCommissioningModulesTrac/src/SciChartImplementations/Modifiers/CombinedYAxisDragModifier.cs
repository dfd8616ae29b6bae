/*
 * Turns a right-click on the Y axis whose id matches AxisId into a context menu that renames every
 * channel sharing that axis. On a right-button release inside that axis, OnModifierMouseUp loads
 * the "CombinedAxisContextMenu" resource, records the click point on the TraceRecordViewModel and
 * binds the menu to this modifier, so the menu's RenameAxisCommand reaches OnRenameCommand. That
 * handler opens a ChangeNameWizard through the same view model. Both paths do nothing unless
 * DataContext is a TraceRecordViewModel.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using SciChart.Charting.ChartModifiers;
using SciChart.Charting.Visuals.Axes;
using SciChart.Core.Utility.Mouse;
using SciChart.Data.Model;

using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard.Wizards;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Localization;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.SciChartImplementations.Modifiers
{
    public class CombinedYAxisDragModifier : YAxisDragModifier
    {
        private RelayCommand _renameAxisCommand;

        #region Constructors

        public CombinedYAxisDragModifier()
        {
            RenameAxisCommand = new RelayCommand(OnRenameCommand);
            RenameAxisCommand = new RelayCommand(OnRenameCommand);
        }

        #endregion

        #region Properties

        public RelayCommand RenameAxisCommand
        {
            get => _renameAxisCommand;
            set
            {
                _renameAxisCommand = value;
                OnPropertyChanged(nameof(RenameAxisCommand));
            }
        }

        #endregion

        #region Overriden methods

        /// <summary>
        /// Gathers the channel view models whose AxisViewModel.Id equals AxisId and pre-fills the
        /// wizard with the first one's AxisTitle. The wizard's callback then writes the entered
        /// name to all of them. The list is taken when the command runs, so channels added while
        /// the wizard is open are not renamed.
        /// </summary>
        private void OnRenameCommand(object obj)
        {
            if (DataContext is not TraceRecordViewModel viewModel) return;

            var combinedWrappers = viewModel.ContentViewModels?
                                            .Where(x => x is TraceRecordChannelViewModel wrapper && Equals(AxisId, wrapper.AxisViewModel.Id))
                                            .Cast<TraceRecordChannelViewModel>().ToList();
            // Null only when ContentViewModels is null; an empty match still opens the wizard,
            // with a null starting name and a callback that changes nothing.
            if (combinedWrappers is null) return;

            var axisName = combinedWrappers.FirstOrDefault()?.AxisTitle;
            // Setting the view model's wizard property and then ShowWizard lets the view show the
            // popup; the lambda captures combinedWrappers for use when the user confirms.
            viewModel.RenameCombinedAxesPopupWizard = new ChangeNameWizard( name =>
                {
                    foreach ( var vmChannel in combinedWrappers )
                        vmChannel.AxisTitle = name;
                },
                                                                          axisName,
                                                                          LocalizedTexts.NameText,
                                                                          LocalizedTexts.AxesGroup,
                                                                          title: LocalizedTexts.AxesGroup );
            viewModel.RenameCombinedAxesPopupWizard.ShowWizard = true;
        }

        public override void OnModifierMouseUp(ModifierMouseArgs e)
        {
            // Left and middle releases, and null args, go straight to the base drag handling.
            if (e == null || e.MouseButtons != MouseButtons.Right)
            {
                base.OnModifierMouseUp(e);
                return;
            }

            // Only the axis this modifier is attached to counts; a right-click elsewhere on the
            // chart falls back to the base behaviour.
            var hitAxis = YAxes?.FirstOrDefault(x => Equals(AxisId, x.Id));
            if (hitAxis is null || !IsPointWithinBounds(e.MousePoint, hitAxis))
            {
                base.OnModifierMouseUp(e);
                return;
            }

            ContextMenu = FindResource("CombinedAxisContextMenu") as ContextMenu;
            // Returning here skips both the base call and e.Handled, so the release is left
            // unhandled.
            if (ContextMenu is null) return;

            if ( DataContext is not TraceRecordViewModel traceRecordViewModel ) return;

            // The click point becomes a left/top margin for the rename popup, e.g. a click at
            // (120, 40) gives Thickness(120, 40, 0, 0).
            traceRecordViewModel.RenamePopupPosition = new Thickness(e.MousePoint.X, 
                                                                e.MousePoint.Y, 
                                                                0, 
                                                                0);

            // The menu's bindings resolve against this modifier, which exposes RenameAxisCommand.
            ContextMenu.DataContext = this;
            ContextMenu.IsOpen = true;
            e.Handled = true;
        }

        #endregion
    }
}
