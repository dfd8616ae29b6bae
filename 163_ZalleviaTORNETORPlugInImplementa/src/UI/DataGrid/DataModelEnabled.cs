using System;
using SourceGrid2.Cells;
using SourceGrid2;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid
{
    /// <summary>
    /// A datamodel whose cells can be marked as editable or non-editable
    /// via a special callback.
    /// </summary>
    public class DataModelEnabled : Zallevia.EditorSDK.Forms.Grid.DModelTextBox
    {
        /// <summary>
        /// Holds a pointer to the method which returns the "Enabled" status of
        /// the cell in a row
        /// </summary>
        public IsEditableHandler IsEditable {get; private set;}

        /// <summary>
        /// Delegated method which shall return whether a cell in a given
        /// row shall be editable or not
        /// </summary>
        /// <param name="tableRow"></param>
        /// <returns></returns>
        public delegate bool IsEditableHandler(int tableRow);

        /// <summary>
        /// .CTor 
        /// </summary>
        /// <param name="type">Type of the data model</param>
        /// <param name="isEditableHandler">Callback method</param>
        public DataModelEnabled(Type type, IsEditableHandler isEditableHandler)
            : base(type)
        {
            // A null handler is accepted; editing then behaves as in the base model.
            IsEditable = isEditableHandler;
        }

        /// <inheritdoc/>
        public override void InternalStartEdit(ICellVirtual cell, Position cellPosition, object startEditValue)
        {
            // Call the callback if present
            if (IsEditable != null)
            {
                // EnableEdit is set for this row only while the base call runs and is then set
                // back to true, so a locked row does not keep other rows locked. If the base call
                // throws, the reset is skipped.
                EnableEdit = IsEditable(cellPosition.Row);
                base.InternalStartEdit(cell, cellPosition, startEditValue);
                EnableEdit = true;
            }
            else // Fallback to default behavior
            {
                base.InternalStartEdit(cell, cellPosition, startEditValue);
            }
        }
    }
}
