/*
 * Wraps the SDK combobox cell model so that editing starts only on rows the injected filter
 * accepts. For each start-edit request it sets EnableEdit from the filter and calls the base
 * model. It then sets EnableEdit back to true.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms.Grid;
using SourceGrid2.Cells;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller.PositionSetTable
{
    public class CustomDModelComboBox : DModelComboBox
    {
        private readonly IComboBoxEnableFilter _filter;
        private readonly IEditorServiceProvider _pluginServiceProvider;

        /// <summary>
        /// Create the dynamic data cell model with a combobox
        /// </summary>
        /// <param name="type">Type of the object for CreateInstance</param>
        public CustomDModelComboBox(IEditorServiceProvider pluginServiceProvider, IComboBoxEnableFilter filter,  Type type)
            : base(type)
        {
            _pluginServiceProvider = pluginServiceProvider;
            _filter = filter;
        }

        public override void InternalStartEdit(ICellVirtual pCell, SourceGrid2.Position pPosition, Object pStartEditValue)
        {
            var cell = pCell as DataCell;

            // Grid rows are shifted down by one against the parameter list, so Row-1 gives the
            // list index; a cell that is not a DataCell is never editable.
            if (cell != null && _filter.IsEnabled(_pluginServiceProvider, cell.Row-1))
            {
                EnableEdit = true;
            }
            else
            {
                EnableEdit = false;
            }

            base.InternalStartEdit(pCell, pPosition, pStartEditValue);

            // Restoring the flag limits the filter's decision to this one edit request instead of
            // leaving the model disabled.
            EnableEdit = true;

        }

    }
}
