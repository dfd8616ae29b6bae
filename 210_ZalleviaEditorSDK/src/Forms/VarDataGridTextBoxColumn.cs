#define DEBUG

using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;
using System.Diagnostics;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace Zallevia.EditorSDK.Forms
{
    #region Class VarDataGridTextBoxColumn

    /// <summary>
    /// Defines a type of column that is 'bound' to a DataTable, and is capable of presenting and editing the values on 'dynamic variables' (VarDataColumns) in the table.
    /// </summary>
    public class VarDataGridTextBoxColumn : DataGridTextBoxColumn
    {
        #region Member Data
        private int yMargin = 2;
        private int xMargin = 2;
        #endregion

        #region Constructors

        public VarDataGridTextBoxColumn()
        {
            this.innerTextBox = new VarDataGridTextBox();
            this.innerTextBox.BorderStyle = BorderStyle.None;
            this.innerTextBox.Visible = false;
        }	

        #endregion

        #region overridden DataGridColumn implementation

        /// <summary>
        /// Commits the modifications of the model value, if´it' is edited (see: <see cref="Edit"/>).
        /// </summary>
        /// <param name="dataSource">The datatable that holds the field.</param>
        /// <param name="rowNum">The row at which the edit takes place (0 ... tables row count-1).</param>
        /// <returns>Whether or not the changes could be commited (i.e. e.g. if field is read only return false.</returns>
        protected override bool Commit(CurrencyManager dataSource, int rowNum)
        {
            // A cell that Edit handed to the base text box (no variable or read-only) must be
            // committed by the base class as well. Clearing the flag first lets the next Commit
            // take the variable path again.
            if (this.inBaseEdit)
            {
                Debug.WriteLine(string.Format("VarDataGridTextBoxColumn.Commit()"));
                this.inBaseEdit = false;
                // perform the base editing first
                return base.Commit(dataSource, rowNum); // base.Commit
            }

            Variable var = this.GetColumnVarAtRow(dataSource, rowNum);
            string varName = string.Empty; if (var != null) { varName = var.Name; } // for debug reasons
            Debug.WriteLine(string.Format("VarDataGridTextBoxColumn.Commit({0}, {1}), InEdit={2}", varName, rowNum, this.inEdit));
            
            // This path writes nothing back itself and always reports success; calls that arrive
            // outside an edit change nothing.
            if (this.inEdit)
            {
                // Clearing the tracked row stops Paint from drawing the focus rectangle on the
                // committed row.
                this.selectedRow = -1;

                this.HideTextBox();
            
                this.EndEdit();
            }

            return true;
        }

        /// <summary>
        /// Get the referenced variable at the specified row.
        /// </summary>
        /// <param name="source">The CurrencyManager (source data for the column) to whom the column belongs.</param>
        /// <param name="rowNum">The row at which to retrieve the value (may differ from currently selected row!).</param>
        /// <returns></returns>
        private Variable GetColumnVarAtRow(CurrencyManager source, int rowNum)
        {
            DataRowView dataRowView;
            // rowNum must be a valid index into source.List. Rows that are not DataRowView, or
            // tables that are not VarDataTable, yield null, so the caller falls back to plain text
            // handling.
            if ((dataRowView = source.List[rowNum] as DataRowView) != null)
            {
                VarDataTable varTable;
                if ((varTable = dataRowView.DataView.Table  as VarDataTable) != null)
                {
                    // this will effectively return null if the row is a new row (.NewFlag)
                    return varTable.GetVariable(dataRowView.Row, this.MappingName);
                }
            }

            return null;
        }

        /// <summary>
        /// Aborts the edit of the row (witout writing back the changes to the model).
        /// </summary>
        /// <param name="rowNum"></param>
        protected override void Abort(int rowNum)
        {
            // Mirrors Commit: a base edit is cancelled by the base class, and the variable text
            // box is left alone.
            if (this.inBaseEdit)
            {
                this.inBaseEdit = false;
                // cancel the baseclass editing as well
                base.Abort(rowNum); // base.Abort
                return;
            }

            Debug.WriteLine(string.Format("VarDataGridTextBoxColumn.Abort({0}), InEdit={1}", rowNum, this.inEdit));

            if (this.inEdit)
            {
                // Restore the old text before hiding so the box never keeps the discarded input.
                this.RollBack();

                this.HideTextBox();

                this.EndEdit();
            }
        }

        /// <summary>
        /// Restores the old textbox text value.
        /// </summary>
        private void RollBack()
        {
            this.innerTextBox.RollBack();
        }

        private void HideTextBox()
        {
            // hide the input control
            if (this.innerTextBox.Focused)
                this.DataGridTableStyle.DataGrid.Focus();

            this.innerTextBox.Visible = false;
        }

        /// <summary>
        /// End the edit state for the column.
        /// </summary>
        protected void EndEdit()
        {
            this.inEdit = false;
            // Repaints the column so the cell shows its value in the display format again.
            this.Invalidate();
        }

        /// <summary>
        /// Edit the row specified by the rowNum parameter and replace the contents of the textbox with the specified instantText.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="rowNum"></param>
        /// <param name="bounds"></param>
        /// <param name="readOnly"></param>
        /// <param name="instantText"></param>
        /// <param name="cellIsVisible"></param>
        protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
        {
            Variable var = this.GetColumnVarAtRow(source, rowNum);
            string varName = string.Empty; if (var != null) { varName = var.Name; }
            Debug.WriteLine(string.Format("VarDataGridTextBoxColumn.Edit({0}, {1}), InEdit={2}", varName, rowNum, this.inEdit));

            // make sure the row is 'selected' by the datagrid
            if (this.selectedRow != rowNum)
            {
                this.selectedRow = rowNum; //// keep track of the selected row manually
            }

            // Further Edit calls while an edit is running keep the current text box and leave the
            // session as it is.
            if (!this.inEdit) // the cell may start editing at least once when another row is edited. -> ignore it
            {
                // Only cells backed by a variable and not read-only use the variable text box; all
                // others get plain base editing.
                if (var != null && !readOnly)
                {
                    // show the textbox
                    if (cellIsVisible)
                    {
                        // Links the box to this row's variable before it is shown, so it edits the
                        // right value.
                        this.innerTextBox.ValueVarLink = var;

                        // position the control
                        bounds.Y += this.yMargin;
                        // Example: bounds (10, 5, 100 x 20) with 2-pixel margins become (12, 7, 96
                        // x 16).
                        bounds.X += this.xMargin;
                        bounds.Width -= this.xMargin * 2; // - for right border
                        bounds.Height -= this.yMargin * 2; // inset a little to approach the appearance of the builtin controls
                        this.innerTextBox.Bounds = bounds;
                        this.innerTextBox.TextAlign = this.Alignment;
                        this.innerTextBox.Visible = true;

                        // The order is focus, then select all, then bring to front, so typing
                        // replaces the whole text at once.
                        this.innerTextBox.Focus();
                        this.innerTextBox.SelectAll();
                        if (instantText != null)
                        {
                            this.innerTextBox.SelectedText = instantText;
                        }
                        this.innerTextBox.BringToFront();
                    }
                    else
                    {
                        // An off-screen cell still enters edit mode, but with the box hidden and
                        // given empty bounds.
                        this.innerTextBox.Visible = false;
                        this.innerTextBox.Bounds = Rectangle.Empty;
                    }

                    this.inEdit = true;

                    // inform the grid that we will now handle the editing
                    this.ColumnStartedEditing(this.innerTextBox);         
                }
                else
                {
                    this.inBaseEdit = true;
                    base.Edit(source, rowNum, bounds, readOnly, instantText, cellIsVisible);
                }
            }
        }

        /// <summary>
        /// Sets the associated <see cref="System.Windows.Forms.DataGrid"/> for this <see cref="Zallevia.EditorSDK.Forms.VarDataGridTextBoxColumn"/>.
        /// </summary>
        protected override void SetDataGridInColumn(System.Windows.Forms.DataGrid value)
        {
            Debug.WriteLine(string.Format("VarDataGridTextBoxColumn.SetDataGridInColumn()"));

            base.SetDataGridInColumn(value);

            // When the column moves to another grid, the box is first detached from its old
            // parent. A null grid leaves it detached.
            if (this.innerTextBox.Parent != value && this.innerTextBox.Parent != null)
            {
                this.innerTextBox.Parent.Controls.Remove(this.innerTextBox);
            }

            if (value != null)
            {
                value.Controls.Add(this.innerTextBox);
            }

            this.innerTextBox.SetDataGrid(value);
        }

        /// <summary>
        /// Releases the current <see cref="System.Windows.Forms.DataGrid"/> hosted control and resets its link.
        /// </summary>
        protected override void ReleaseHostedControl()
        {
            Debug.WriteLine(string.Format("VarDataGridTextBoxColumn.ReleaseHostedControl()"));

            base.ReleaseHostedControl();

            if (this.innerTextBox.Parent != null)
            {
                this.innerTextBox.Parent.Controls.Remove(this.innerTextBox);
            }
        }

        /// <summary>
        /// Only hides the box; inEdit stays set, so a later Commit or Abort still ends the edit.
        /// </summary>
        protected override void ConcedeFocus()
        {
            Debug.WriteLine(string.Format("VarDataGridTextBoxColumn.ConcedeFocus()"));
            base.ConcedeFocus();
            this.innerTextBox.Visible = false;
        }

        /// <summary>
        /// Draws the cell content without using edit mode (no textbox). Used when the cell is not selected. 
        /// </summary>
        /// <param name="g">Display surface.</param>
        /// <param name="bounds">Cell bounds.</param>
        /// <param name="source">Data source (owner).</param>
        /// <param name="rowNum">The row number to paint.</param>
        /// <param name="backBrush">The brush for the background.</param>
        /// <param name="foreBrush">The brush for the text.</param>
        /// <param name="alignToRight">Determines whether the text should be right aligned, otherwise stick to the left edge.</param>
        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source,
            int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
        {
            Variable var = this.GetColumnVarAtRow(source, rowNum);

            string varName = string.Empty; if (var != null) { varName = var.Name; } // for debug reasons
            
            if (var != null)
            {
                // always show values as text, the textbox stays hidden
                string valueText = var.Value.ToString(null, this.innerTextBox.DisplayFormat);
                this.PaintText(g, bounds, valueText, backBrush, foreBrush, alignToRight);
            }
            else
            {
                base.Paint(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight);
            }

            // draw a focus rectangle for the row too
            // to get a more persistent selection view when the cell is not in edit mode
            if (this.selectedRow == rowNum)
                ControlPaint.DrawFocusRectangle(g, bounds);
        }

        #endregion

        #region VarColumn specific properties

        /// <summary>
        /// Gets or sets the format for editing the field value.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Editor-Format")]
        public VariantFormat EditFormat { get { return this.innerTextBox.EditFormat; } set { this.innerTextBox.EditFormat = value; } }

        /// <summary>
        /// Gets or sets the format for displaying text.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Editor-Format")]
        public VariantFormat DisplayFormat { get { return this.innerTextBox.DisplayFormat; } set { this.innerTextBox.DisplayFormat = value; } }

        #endregion

        #region Member Data

        private bool inEdit;
        private bool inBaseEdit;

        /// <summary>
        /// The datagrids row that is 'selected' by the<see cref="System.Windows.Forms.DataGrid"/>.
        /// </summary>
        private int selectedRow = -1;

        /// <summary>
        /// The DataGrid textbox used in edit mode.
        /// </summary>
        private
            VarDataGridTextBox innerTextBox;
        #endregion
    }
    #endregion
}
