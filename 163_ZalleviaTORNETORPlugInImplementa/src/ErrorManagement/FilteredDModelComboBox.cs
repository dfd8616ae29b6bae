/*
 * A grid cell combo box editor that puts its fixed filter on every editor control it creates. When
 * it is given an editability callback, it decides per row whether an edit may start, by looking up
 * that row's item in the bound array.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Filters;
using SourceGrid2.Cells;
using static Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.ErrorManagement.Filters;

#endregion

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.ErrorManagement
{
    public class FilteredDModelComboBox : DModelComboBox
    {
        /// <summary>
        /// Receives the item of the row being edited; a false result turns editing off for that one
        /// edit.
        /// </summary>
        public delegate Boolean IsEditableHandler(IItemT currentItem);

        private readonly ArrayVar _currentDataSource;
        private readonly CmmoBaseComboBoxFilter _mComboBoxFilter;

        public FilteredDModelComboBox(Type type, ArrayVar currentSource, MotionEndComboBoxFilter comboBoxFilter, IsEditableHandler isEditableHandler)
            : base(type)
        {
            _mComboBoxFilter = comboBoxFilter;
            _currentDataSource = currentSource;
            IsEditable = isEditableHandler;
        }

        /// <summary>
        /// This constructor leaves IsEditable and the data source unset, so every edit takes the
        /// plain base path.
        /// </summary>
        public FilteredDModelComboBox(Type type, RecordSequenceComboBoxFilter comboBoxFilter)
            : base(type)
        {
            _mComboBoxFilter = comboBoxFilter;
        }

        public IsEditableHandler IsEditable { get; }

        /// <summary>
        /// The filter goes on the control returned by the base call, and the method returns that
        /// same control.
        /// </summary>
        public override Control CreateEditorControl()
        {
            Control editorControl = base.CreateEditorControl();
            if (editorControl is Zallevia.EditorSDK.Forms.ComboBox control)
                control.ComboBoxFilter = _mComboBoxFilter;

            return editorControl;
        }

        public override void InternalStartEdit(ICellVirtual cell, SourceGrid2.Position cellPosition, Object startEditValue)
        {
            if (IsEditable != null)
            {
                // Grid rows are one ahead of the array members: row 1 maps to member 0. EnableEdit
                // holds the callback's answer only for the base call below and is then reset to
                // true, so the next edit starts out editable.
                EnableEdit = IsEditable((IItemT)((ComplexVar)_currentDataSource).Members[cellPosition.Row - 1]);
                base.InternalStartEdit(cell, cellPosition, startEditValue);
                EnableEdit = true;
            }
            else
            {
                base.InternalStartEdit(cell, cellPosition, startEditValue);
            }
        }
    }
}
