/*
 * Adds editing behaviour to the process data grid. When an edit text box loads, it takes focus so
 * the user sees the edit. A cell that loses focus while editing then leaves edit mode. A shared
 * flag suppresses that lost-focus handling while the text box is taking focus, so the edit that
 * has just started is not ended at once.
 */
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using Zallevia.Common.Contract.Log;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.Plugin.CPX_AP.UI.Views.ParamCtx.ProcessData
{
    public partial class ProcessDataView : DataPageViewBase
    {
        private static readonly ILogAdapter Logger = LogInstances.Manager.GetLogger("DebugCtx");
        
        /// <summary>
        /// When false, PreparedColumnCell_OnLostFocus ignores focus loss. It is cleared only for
        /// the duration of the Focus call in EditTxtBox_OnLoaded.
        /// </summary>
        private  bool _handleCellLostFocus = true;       
        
        public ProcessDataView()
        {
            InitializeComponent();
        }
        private void EditTxtBox_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Set the focus to the text box to get a visual feedback while editing
            try
            {
                // Moving focus into the text box can raise LostFocus on the editing cell, which
                // would otherwise end the edit straight away.
                _handleCellLostFocus = false;
                (sender as TextBox).Focus();
                _handleCellLostFocus = true;
            }
            catch (Exception exception)
            {
                // Failures are logged and not rethrown, so the grid stays usable without the focus
                // feedback.
                Logger.Error($"Failed to set focus on the text box: {exception}");
            }
        }
        
        private void PreparedColumnCell_OnLostFocus(object sender, RoutedEventArgs e)
        {
            if (!_handleCellLostFocus)
            {
                return;
            }

            DataGridCell cell = sender as DataGridCell;
            if (cell != null && cell.IsEditing)
            {
                // Force editing to end for this cell
                cell.IsEditing = false;
                // Marking the event handled stops it from bubbling further up the tree after the
                // edit has been ended here.
                e.Handled = true;
            }
        }
    }
}
