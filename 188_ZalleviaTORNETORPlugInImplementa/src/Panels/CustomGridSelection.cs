using System;
using System.Collections;
using Zallevia.EditorSDK.Forms.Grid;
using SourceGrid2;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
    /// <summary>
    /// This class derives from the regular Selection class and checks whether an entire row is selected and pasted
    /// </summary>
    public class CustomGridSelection : Zallevia.EditorSDK.Forms.Grid.Selection
    {
        #region Instance Variables

        private readonly SDataGrid grid;

        #endregion


        #region Properties

        /// <summary>
        /// Gets whether an entire row has been selected
        /// </summary>
        public bool EntireRowSelected
        {
            // A row counts as selected when the number of selected cells is one less than
            // ColumnsCount, so one column is left out of the count.
            get { return grid.Selection.GetCells().Count == grid.ColumnsCount - 1; }
        }

        /// <summary>
        /// Gets whether an entire row has been copied
        /// </summary>
        /// <remarks>
        /// A copied cell is a cell that contains no tabulator character
        /// </remarks>
        public bool EntireRowCopied
        {
            get
            {
                // Returns early when the base selection rejects the clipboard, so the text checks
                // below only run on content that is pasteable at all.
                if (!base.IsValidClipboardForPaste())
                    return false;

                if (!Clipboard.GetDataObject().GetDataPresent(DataFormats.Text))
                    return false;

                string clipboardText = Clipboard.GetDataObject().GetData(DataFormats.Text) as string;
                if (clipboardText == null)
                    return false;

                // Clipboard text counts as a copied row when it contains at least one tab. A
                // single copied value has no tab.
                return clipboardText.IndexOf("\t") != -1;
            }
        }

        /// <summary>
        /// Returns the selected DataCell-objects from the grid
        /// </summary>
        public DataCell[] DataCells
        {
            get
            {
                // The typed ToArray throws InvalidCastException if any selected cell is not a
                // DataCell.
                ArrayList retArray = new ArrayList(grid.Selection.GetCells());
                return (DataCell[]) retArray.ToArray(typeof (DataCell));
            }
        }

        #endregion Properties


        #region Constructors

        public CustomGridSelection(SDataGrid grid)
            : base(grid)
        {
            this.grid = grid;
        }

        /// <summary>
        /// Checks whether the clipboard is valid for pasting
        /// </summary>
        /// <returns><see langword="true"/> if valid, otherwise <see langword="false"/></returns>
        public override bool IsValidClipboardForPaste()
        {
            if (base.IsValidClipboardForPaste())
            {
                // Pasting is allowed only when selection and clipboard agree: a whole row onto a
                // whole row, or a single value onto a partial selection. A row onto a partial
                // selection, or a single value onto a whole row, is refused.
                return (EntireRowSelected && EntireRowCopied) || (!EntireRowSelected && !EntireRowCopied);
            }
            return false;
        }

        #endregion Constructors
    }
}
