/*
 * Sets up a grid for name/value parameter lists: row selection, no row header, percentage column
 * scaling and three column styles added as row header, name and value. Focus is steered to column
 * 2, the third style added, when data loads and after a row is added.
 */
using System.ComponentModel;
using SourceGrid2;

namespace Zallevia.EditorSDK.Forms.Grid
{
    public class ParaDataGrid : SDataGrid
    {
        private readonly LabelColumnStyle nameColumn;
        private readonly GenericColumnStyle valueColumn;

        public ParaDataGrid() : this(true)
        {
        }

        /// <summary>
        /// Passing false leaves the grid inside BeginInit, so the caller can finish configuring it
        /// and then call EndInit itself.
        /// </summary>
        public ParaDataGrid(bool endInit)
        {
            BeginInit();

            SelectionMode = GridSelectionMode.Row;
            ShowRowHeader = false;
            SpecialKeys = GridSpecialKeys.Default;
            ColumnScaleMode = ColScaleModes.Percentage;

            nameColumn = new LabelColumnStyle();
            valueColumn = new GenericColumnStyle();

            ValueColumn.Caption = "Value";
            ValueColumn.MappingName = "Value";
            ValueColumn.Width = 200;

            // The focus code below targets column 2, which is the value style in this order.
            ColumnStyles.AddRange(new ColumnStyle[] {RowHeaderColumn, NameColumn, ValueColumn});

            if (endInit) EndInit();
        }

        protected override void OnDataSourceLoaded()
        {
            base.OnDataSourceLoaded();

            // Focus moves to row 1, column 2 only when that cell exists, i.e. with at least two
            // rows and three columns.
            if (RowsCount > 1 && ColumnsCount > 2)
                Selection.SetFocusPosition(new Position(1, 2));
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Category("Appearance")]
        public new ColumnStyleCollection ColumnStyles
        {
            get { return base.ColumnStyles; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Columns")]
        public LabelColumnStyle NameColumn
        {
            get { return nameColumn; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Columns")]
        public GenericColumnStyle ValueColumn
        {
            get { return valueColumn; }
        }

        protected override void OnRowAdded(System.Data.DataRowChangeEventArgs e)
        {
            base.OnRowAdded(e);

            var focusPosition = Selection.FocusPosition;
            // A focus in any other column moves to the same row in column 2; nothing changes when
            // no cell has focus.
            if (focusPosition != Position.Empty && focusPosition.Column != 2 && ColumnsCount > 2)
                Selection.SetFocusPosition(new Position(focusPosition.Row, 2));
        }
    }
}
