/*
 * Shows Denavit–Hartenberg parameters in a grid with four fixed parameter rows and one column for
 * each element of the bound ArrayVar, between an empty leading column and an empty trailing
 * column. The overrides give the TwistedTable base its row headers, column headers, units and
 * widths. After the base binds the grid, AfterBindGrid puts symbol cells in column 1 and blank
 * header-style cells in the last column.
 */
using System.Collections;
using System.Drawing;
using SourceLibrary.Storage;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls
{
    /// <summary>
    /// Displays Denavit–Hartenberg parameters (DHparams)
    /// </summary>
    public class DHTable : TwistedTable
    {
        /// <summary>
        /// Optional variable whose integer value is added to every axis number in the column
        /// headers. When it is null, numbering starts at 1.
        /// </summary>
        private Zallevia.EditorSDK.Data.Variable counterOffsetVar;
        public Zallevia.EditorSDK.Data.Variable CounterOffsetVar { get { return this.counterOffsetVar; } set { this.counterOffsetVar = value; } }

        public DHTable() : base(2, 0, 1, 0)
        {
        }

        /// <summary>
        /// The four rows come in a fixed order, and GetUnitTranslations lists its units in that
        /// same order: millimeter for the displacements and degree for the rotations.
        /// </summary>
        protected override string[] GetRowHeaders()
        {
            return new string[]
            {
                Translations.DHParamsDisplacementAroundX.TranslatedMsg,
                Translations.DHParamsRotationAroundX.TranslatedMsg,
                Translations.DHParamsDisplacementAroundZ.TranslatedMsg,
                Translations.DHParamsRotationAroundZ.TranslatedMsg
            };
        }

        protected override string[] GetColumnHeaders()
        {
            // If DataSource is not an ArrayVar, the cast throws. If DataSource is null, the cast
            // passes and the Count access below throws.
            EditorSDK.Data.ArrayVar arrayVar = (EditorSDK.Data.ArrayVar)this.DataSource;
            ArrayList columnHeaders = new ArrayList(arrayVar.Count + 2);
            columnHeaders.Add(string.Empty); //Add an empty column at the beginning - for the axis header "labeling" 
            int offset = 0;
            if (this.counterOffsetVar != null)
                offset = this.counterOffsetVar.Value.IntValue;
            for (int i = 0; i < arrayVar.Count; i++)
            {
                // Each axis label is numbered i + 1 + offset. For example, with Count 3 and offset
                // 2, the labels are built from 3, 4 and 5, giving five headers in all with the two
                // empty ones.
                string axisLabel = base.ServiceProvider.TransTable.Translate(Translations.AxisLinkTableAxisIdentifier.ID, new object[] { i + 1 + offset });
                columnHeaders.Add(axisLabel);
            }
            columnHeaders.Add(string.Empty); //Add an empty column at the end - for the unit header "labeling"
            return (string[])columnHeaders.ToArray(typeof(string));
        }

        protected override string[] GetUnitTranslations()
        {
            return new string[]
            {
                Translations.UnitTypeMillimeter.TranslatedMsg,
                Translations.UnitTypeDegree.TranslatedMsg,
                Translations.UnitTypeMillimeter.TranslatedMsg,
                Translations.UnitTypeDegree.TranslatedMsg
            };
        }

        /// <summary>
        /// The widths follow the same layout as GetColumnHeaders: 25 for the leading column, 80 for
        /// each array element and 50 for the trailing column. Both arrays therefore have Count + 2
        /// entries.
        /// </summary>
        protected override int[] GetColumnsWidth()
        {
            EditorSDK.Data.ArrayVar arrayVar = (EditorSDK.Data.ArrayVar)this.DataSource;
            ArrayList columnHeaders = new ArrayList(arrayVar.Count + 2);
            columnHeaders.Add(25); //Add an empty column at the beginning - for the axis header "labeling" 
            for(int i = 0; i < arrayVar.Count; i++)
            {
                columnHeaders.Add(80);
            }
            columnHeaders.Add(50); //Add an empty column at the end - for the unit header "labeling"
            return (int[])columnHeaders.ToArray(typeof(int));
        }

        protected override void AfterBindGrid()
        {
            // The base binding runs first, and the cells set below are then placed on the grid it
            // produced.
            base.AfterBindGrid();
            
            //Create cells with symbols:
            this.SetCell(1, 1, new SourceGrid2.Cells.Real.Cell("a"));
            SourceGrid2.Cells.Real.Cell c = new SourceGrid2.Cells.Real.Cell("a");
            c.VisualModel = new EditorSDK.Forms.Grid.VModelText();
            this.SetCell(2, 1, c);
            this.SetCell(3, 1, new SourceGrid2.Cells.Real.Cell("D"));
            SourceGrid2.Cells.Real.Cell c2 = new SourceGrid2.Cells.Real.Cell("Q");
            c2.VisualModel = new EditorSDK.Forms.Grid.VModelText();
            this.SetCell(4, 1, c2);

            this[1, 1].VisualModel.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
            this[2, 1].VisualModel.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
            this[3, 1].VisualModel.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
            this[4, 1].VisualModel.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;

            // Rows 2 and 4 each got their own VModelText above, so this Symbol font with GDI
            // symbol charset 2 applies only to those two cells.
            this[2, 1].VisualModel.Font = new Font("Symbol", 10.2f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(2)));
            this[4, 1].VisualModel.Font = new Font("Symbol", 10.2f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(2)));

            // Rows 1 to RowsCount - 1 of the last column get fresh cells that share one VModelText
            // instance. Row 0 of that column keeps its bound cell.
            int i1 = this.ColumnsCount - 1;
            EditorSDK.Forms.Grid.VModelText blankHeaderEditor = new EditorSDK.Forms.Grid.VModelText();
            for (int i2 = 1; i2 < this.RowsCount; i2++)
            {
                SourceGrid2.Cells.ICell header = new SourceGrid2.Cells.Real.Cell();
                header.DataModel = null; //set the data null, otherwise the cell would try to get data from the CellVar and would throw exceptions
                header.VisualModel = blankHeaderEditor; //needed to draw in the table gray header color
                this[i2, i1] = header;
            }
        }
    }

}
