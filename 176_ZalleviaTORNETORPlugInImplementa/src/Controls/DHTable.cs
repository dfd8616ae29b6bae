using System;
using System.Collections;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms.Grid;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls
{
    /// <summary>
    /// Represents a D-H parameter table (4 lines, x axes) also have an x-y ArrayVar
    /// </summary>
    public class DHTable : TwistedTable
    {
        #region ctor
        /// <summary>
        /// Initializes a new instance of the <see cref="DHTable"/> class.
        /// </summary>
        public DHTable() 
            : base(2, 0, 1, 0)
        {
        }
        #endregion

        #region overridden protected functions for configuring the table (see base class)
        /// <summary>
        /// Gets the row headers.
        /// </summary>
        /// <returns>The row headers (at the left).</returns>
        protected override string[] GetRowHeaders() 
        {
            string[] headers = new string[4];
            headers[0] = ServiceProvider.TransTable.Translate("DHParams_Displacement_AroundX");
            headers[1] = ServiceProvider.TransTable.Translate("DHParams_Rotation_AroundX");
            headers[2] = ServiceProvider.TransTable.Translate("DHParams_Displacement_AroundZ");
            headers[3] = ServiceProvider.TransTable.Translate("DHParams_Rotation_AroundZ");

            return headers; 
        }

        /// <summary>
        /// Gets the column headers.
        /// </summary>
        /// <returns>The column headers (at the top).</returns>
        protected override string[] GetColumnHeaders() 
        {
            ArrayVar sourceVar = (ArrayVar) ServiceProvider.GlobalVariables[this.DataSource];
            ArrayList headers = new ArrayList(sourceVar.Count + 2);
            headers.Add(string.Empty);

            int offset = 0;
            if (counterOffsetVar != null && counterOffsetVar.Length > 0)
                offset = this.ServiceProvider.GlobalVariables[counterOffsetVar].Value.IntValue;

            for (int i = 0; i < sourceVar.Count; i++)
                headers.Add(ServiceProvider.TransTable.Translate("AxisLink_Table_AxisIdentifier", i +1 +offset));

            headers.Add(string.Empty);
            
            return (string[]) headers.ToArray(typeof(string));
        }

        /// <summary>
        /// Gets the unit translations.
        /// </summary>
        /// <returns>The unit strings.</returns>
        protected override string[] GetUnitTranslations() 
        {
            string[] units = new string[4];
            units[0] = ServiceProvider.TransTable.Translate("UnitTypeMillimeter");
            units[1] = ServiceProvider.TransTable.Translate("UnitTypeDegree");
            units[2] = ServiceProvider.TransTable.Translate("UnitTypeMillimeter");
            units[3] = ServiceProvider.TransTable.Translate("UnitTypeDegree");

            return units; 
        }

        /// <summary>
        /// Gets the width of the columns (The last column is the length column).
        /// </summary>
        /// <returns>The width of the columns.</returns>
        protected override int[] GetColumnsWidth() 
        {
            ArrayVar sourceVar = (ArrayVar) ServiceProvider.GlobalVariables[this.DataSource];
            ArrayList headers = new ArrayList(sourceVar.Count + 2);

            headers.Add(25);

            for (int i = 0; i < sourceVar.Count; i++)
                headers.Add(80);
			
            headers.Add(50);

            return (int[]) headers.ToArray(typeof(int));
        }

        /// <summary>
        /// Method that is called directly after the datasource is bound to the grid.
        /// Must be overridden by derived classes to correctly initialize the grid control.
        /// </summary>
        protected override void AfterBindGrid()
        {
            base.AfterBindGrid();

            //Prefix is already set to "a"
            this.SetCell(1,1, new SourceGrid2.Cells.Real.Cell("a"));

            //Set Prefix Cells to Symbol Font
            SourceGrid2.Cells.Real.Cell cell = new SourceGrid2.Cells.Real.Cell("a");
            cell.VisualModel = new Zallevia.EditorSDK.Forms.Grid.VModelText();
            this.SetCell(2,1, cell);

            this.SetCell(3,1, new SourceGrid2.Cells.Real.Cell("D"));

            cell = new SourceGrid2.Cells.Real.Cell("Q");
            cell.VisualModel = new Zallevia.EditorSDK.Forms.Grid.VModelText();
            this.SetCell(4,1, cell);

            //Center all Prefix-Cells
            this[1,1].VisualModel.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
            this[2,1].VisualModel.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
            this[3,1].VisualModel.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
            this[4,1].VisualModel.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;

            //Set font for Symbol
            this[2,1].VisualModel.Font = new System.Drawing.Font("Symbol", 10.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)2));
            this[4,1].VisualModel.Font = new System.Drawing.Font("Symbol", 10.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)2));

            int lastColumn = this.ColumnsCount -1;
            VModelText textModel = new VModelText();

            for (int rowIndex = 1; rowIndex < this.RowsCount; rowIndex++)
            {
                SourceGrid2.Cells.ICell cell4 = new SourceGrid2.Cells.Real.Cell();
                cell4.DataModel = null;
                cell4.VisualModel = textModel;

                this[rowIndex,lastColumn] = cell4;
            }

        }
        #endregion

        #region public properties
        /// <summary>
        /// get/set the counter offset
        /// </summary>
        public string CounterOffsetVar
        {
            get
            {
                return this.counterOffsetVar;
            }
            set
            {
                this.counterOffsetVar = value;
            }
        }
        #endregion

        #region private fields
        private string counterOffsetVar;
        #endregion
    }
}
