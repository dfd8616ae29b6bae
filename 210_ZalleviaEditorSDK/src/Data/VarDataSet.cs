/*
 * A DataSet whose tables are edited through a separate VarDataTableCollection exposed as
 * DataTables. A handler on that collection copies its changes into the base Tables collection, so
 * the two stay in step. Tables is hidden from the property grid and from designer serialization,
 * so designers edit and persist only DataTables, and the base tables follow from it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing.Design;
using System.ComponentModel.Design;

namespace Zallevia.EditorSDK.Data
{
    /// <summary>
    /// Variable data set
    /// </summary>
    [Serializable()]
    [DesignTimeVisible(true)]
    [ToolboxItem(true)]
    [Designer(typeof(VarDataSetDesigner))]
    public class VarDataSet : DataSet
    {
        private VarDataTableCollection dataTables;
        private System.ComponentModel.Container components = null;

        public VarDataSet()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            this.DataSetName = "NewDataSet";


            dataTables = new VarDataTableCollection();
            // Subscribed before anything can add to dataTables, so no change is missed by the base
            // Tables.
            dataTables.CollectionChanged += new CollectionChangeEventHandler(VarTables_CollectionChanged);

        }


        /// <summary>
        /// Hides the base Tables from browsing and serialization; the tables are persisted through
        /// DataTables instead.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new DataTableCollection Tables
        {
            get { return base.Tables; }
        }

        [Category("Data")]
        [Editor(typeof(VarDataTableCollectionEditor), typeof(UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public VarDataTableCollection DataTables
        {
            get { return dataTables; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Detaching the handler means later changes to the collection no longer touch this
                // disposed set's Tables.
                dataTables.CollectionChanged -= new CollectionChangeEventHandler(VarTables_CollectionChanged);

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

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

        #region Collection PropertyDescriptors

        private void VarTables_CollectionChanged(object sender, CollectionChangeEventArgs e)
        {
            // Add and Remove mirror the single element. Refresh rebuilds the base Tables from
            // scratch, in the order held by dataTables.
            switch (e.Action)
            {
                case CollectionChangeAction.Add:
                    Tables.Add((DataTable)e.Element);
                    break;
                case CollectionChangeAction.Remove:
                    Tables.Remove((DataTable)e.Element);
                    break;
                case CollectionChangeAction.Refresh:
                    Tables.Clear();
                    foreach (DataTable table in dataTables) Tables.Add(table);
                    break;
            }
        }
        #endregion

        private class VarDataTableCollectionEditor : CollectionEditor
        {
            public VarDataTableCollectionEditor(Type type) : base(type) { }
            /// <summary>
            /// Lets the collection editor create either a VarDataTable or a plain DataTable.
            /// </summary>
            protected override Type[] CreateNewItemTypes()
            {
                return new Type[] { typeof(VarDataTable), typeof(DataTable) };
            }
        }
    }
}
