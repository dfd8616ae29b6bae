/*
 * Grid control for the record table: it installs CMAXGridSelection as its selection and turns that
 * selection's menu and clipboard commands into public events. Row commands raise events carrying
 * PositionTableRowEventArgs with the zero-based record index computed by the selection, and
 * table-wide commands use EventArgs.Empty. Each On... method raises only when someone has
 * subscribed, so with no subscriber a command does nothing. The subscribers perform the actual
 * record changes, device upload or download.
 */
using System;

using Zallevia.Common.Communication;
using Zallevia.EditorSDK.Forms.Grid;
using SourceLibrary.Windows.Forms;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;
using Zallevia.EditorSDK.Cache;
using Zallevia.TORNETOR.PlugInImplementation.CMAX;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Operation;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    public class CMAXTable : DrivesTable
    {
        #region Events

        /// <summary>
        /// Raised by OnInsertRow; the event args hold the record index, already the grid row minus
        /// one.
        /// </summary>
        public event EventHandler InsertRow;
        public event EventHandler InsertCopiedRow;
        public event EventHandler DeleteRow;
        public event EventHandler DeleteRowData;
        public event EventHandler SetRowDefault;
        public event EventHandler SetParameterDefault;
        public event EventHandler CutRow;
        public event EventHandler CopyRow;
        public event EventHandler PasteRow;
        public event EventHandler SetAllDefault;
        public event EventHandler DeleteAll;
        public event EventHandler UploadPage;
        public event EventHandler DownloadPage;
        #endregion

        #region Initialization and Cleanup
        /// <summary>
        /// Created in InitializeComponent and disposed together with the table when disposing is
        /// true.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Registering with the designer container makes the container dispose this table along
        /// with its other components.
        /// </summary>
        public CMAXTable(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
        }
        public CMAXTable()
        {
            ///
            /// Required for Windows Form Designer support
            ///
            InitializeComponent();
        }
        /// <summary>
        /// Only the managed components container is released here; base.Dispose runs in both the
        /// disposing and finalizer paths.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
        /// <summary>
        /// Factory override through which the grid gets its selection; returning CMAXGridSelection
        /// bound to this table wires up the custom context menu and clipboard routing.
        /// </summary>
        protected override SourceGrid2.Selection CreateSelectionObject()
        {
            CMAXGridSelection selection = new CMAXGridSelection(this);
            return selection;
        }
        /// <summary>
        /// An empty override, so calls to OnUpdateSize on this table do nothing.
        /// </summary>
        public override void OnUpdateSize()
        {
        }
        #region Events
        /// <summary>
        /// The null check keeps the raise from throwing a NullReferenceException when no handler is
        /// attached; the row methods below follow the same pattern.
        /// </summary>
        protected internal virtual void OnInsertRow(int row)
        {
            if (this.InsertRow != null)
            {
                InsertRow(this, new Zallevia.TORNETOR.PlugInBase.Drives.Forms.PositionTableRowEventArgs(row));
            }
        }
        protected internal virtual void OnInsertCopiedRow(int row)
        {
            if (this.InsertCopiedRow != null)
            {
                InsertCopiedRow(this, new Zallevia.TORNETOR.PlugInBase.Drives.Forms.PositionTableRowEventArgs(row));
            }
        }
        protected internal virtual void OnDeleteRow(int row)
        {
            if (this.DeleteRow != null)
            {
                DeleteRow(this, new Zallevia.TORNETOR.PlugInBase.Drives.Forms.PositionTableRowEventArgs(row));
            }
        }
        protected internal virtual void OnDeleteRowData(int row)
        {
            if (this.DeleteRowData != null)
            {
                DeleteRowData(this, new Zallevia.TORNETOR.PlugInBase.Drives.Forms.PositionTableRowEventArgs(row));
            }
        }
        protected internal virtual void OnSetRowDefault(int row)
        {
            if (this.SetRowDefault != null)
            {
                SetRowDefault(this, new Zallevia.TORNETOR.PlugInBase.Drives.Forms.PositionTableRowEventArgs(row));
            }
        }
        protected internal virtual void OnSetParameterDefault(int row)
        {
            if (this.SetParameterDefault != null)
            {
                SetParameterDefault(this, new Zallevia.TORNETOR.PlugInBase.Drives.Forms.PositionTableRowEventArgs(row));
            }
        }
        /// <summary>
        /// Reached from both the Cut menu entry and a whole-row clipboard cut.
        /// </summary>
        protected internal virtual void OnCutRow(int row)
        {
            if (this.CutRow != null)
            {
                CutRow(this, new Zallevia.TORNETOR.PlugInBase.Drives.Forms.PositionTableRowEventArgs(row));
            }
        }
        /// <summary>
        /// Reached from both the Copy menu entry and a whole-row clipboard copy.
        /// </summary>
        protected internal virtual void OnCopyRow(int row)
        {
            if (this.CopyRow != null)
            {
                CopyRow(this, new Zallevia.TORNETOR.PlugInBase.Drives.Forms.PositionTableRowEventArgs(row));
            }
        }
        /// <summary>
        /// Reached from both the Paste menu entry and a whole-row clipboard paste.
        /// </summary>
        protected internal virtual void OnPasteRow(int row)
        {
            if (this.PasteRow != null)
            {
                PasteRow(this, new Zallevia.TORNETOR.PlugInBase.Drives.Forms.PositionTableRowEventArgs(row));
            }
        }
        /// <summary>
        /// Table-wide commands from the record table submenu carry no row.
        /// </summary>
        protected internal virtual void OnSetAllDefault()
        {
            if (this.SetAllDefault != null)
            {
                SetAllDefault(this, EventArgs.Empty);
            }
        }
        protected internal virtual void OnDeleteAll()
        {
            if (this.DeleteAll != null)
            {
                DeleteAll(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Called only from the Upload menu entry, which is enabled while the device reports
        /// Online.
        /// </summary>
        protected internal virtual void OnUploadPage()
        {
            if (this.UploadPage != null)
            {
                UploadPage(this, EventArgs.Empty);
            }
        }
        protected internal virtual void OnDownloadPage()
        {
            if (this.DownloadPage != null)
            {
                DownloadPage(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Not virtual and raises no event: it gives CMAXGridSelection, through protected internal
        /// access, a path to the DrivesTable details behaviour.
        /// </summary>
        protected internal void OnShowDetails(int row)
        {
            base.OnShowDetails(row);
        }
        #endregion
    }
}
