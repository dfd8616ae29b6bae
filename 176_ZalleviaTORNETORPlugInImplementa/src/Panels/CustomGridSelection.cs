using System;
using System.Collections;
using System.Windows.Forms;

using SourceGrid2;

using Zallevia.EditorSDK.Forms.Grid;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
    /// <summary>
    /// Derived class of <see cref="Zallevia.EditorSDK.Forms.Grid.Selection"/> to check for complete row selection and copy
    /// </summary>
    public class CustomGridSelection : Selection
    {
        /// <summary>
        /// Get if complete row is selected
        /// </summary>
        public bool EntireRowSelected
        {
            get
            {
                return grid.Selection.GetCells().Count == grid.ColumnsCount - 1;
            }
        }

        /// <summary>
        /// Get if complete row is copied to clipboard
        /// </summary>
        public bool EntireRowCopied
        {
            get
            {
                if (!base.IsValidClipboardForPaste())
                    return false;

                if (!Clipboard.GetDataObject().GetDataPresent(DataFormats.Text))
                    return false;

                string text = Clipboard.GetDataObject().GetData(DataFormats.Text) as string;
                if (text == null)
                    return false;

                return text.IndexOf("\t") != -1;
            }
        }

        /// <summary>
        /// Get all selected cells
        /// </summary>
        public DataCell[] DataCells
        {
            get
            {
                ArrayList tempList = new ArrayList(grid.Selection.GetCells());
                return (DataCell[])tempList.ToArray(typeof(DataCell));
            }
        }

        /// <summary>
        /// Initialize with grid
        /// </summary>
        /// <param name="grid">Grid</param>
        public CustomGridSelection(SDataGrid grid)
            : base(grid)
        {
            this.grid = grid;
        }

        /// <summary>
        /// See if clipboard content is valid for paste.
        /// </summary>
        /// <returns>true = valid table. false = invalid text or no data in clipboard.</returns>
        public override bool IsValidClipboardForPaste()
        {
            if (base.IsValidClipboardForPaste())
            {
                if ((EntireRowSelected && EntireRowCopied) || (!EntireRowSelected && !EntireRowCopied))
                    return true;
            }

            return false;
        }

        #region Private Fields
        private SDataGrid grid = null;
        #endregion
    }
}
