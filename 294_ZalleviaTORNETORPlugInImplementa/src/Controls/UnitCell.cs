using System;
using SourceGrid2;
using SourceGrid2.VisualModels;
using SourceGrid2.DataModels;
using Zallevia.EditorSDK.Unit;
using SourceGrid2.Cells.Real;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms.Grid;
using System.Data;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    public class UnitCell : DataCell, IUnitCell
    {
        private string m_unitType;
        private int m_axisIndex;

        /// <summary>
        /// Constructor for <see cref="UnitCell"/> objects.
        /// Initializes an instance of the <see cref="UnitCell"/> class with the specified base cell.
        /// </summary>
        /// <param name="baseCell">The base cell.</param>
        public UnitCell(DataCell baseCell)
            : base(baseCell)
        {
        }

        /// <summary>
        /// Constructor for <see cref="UnitCell"/> objects.
        /// Initializes an instance of the <see cref="UnitCell"/> class with the specified DataRow and DataColumn.
        /// </summary>
        /// <param name="row">The DataRow.</param>
        /// <param name="column">The DataColumn.</param>
        public UnitCell(DataRow row, DataColumn column)
            : base(row, column)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UnitCell"/> class.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="column">The column.</param>
        /// <param name="mapping">The mapping.</param>
        public UnitCell(DataRow row, DataColumn column, IMapping mapping)
            : base(row, column, mapping)
        {
            UnitColumnStyle source = mapping as UnitColumnStyle;
            if (source != null)
            {
                m_unitType = source.UnitType;
                m_axisIndex = source.AxisIndex;
            }

        }

        #region GetDisplayText
        /// <summary>
        /// Gets the display text.
        /// </summary>
        /// <param name="p_Position"></param>
        /// <returns></returns>
        public override string GetDisplayText(Position p_Position)
        {
            if (!base.DisplayEnable)
                return String.Empty;
            if (UnitType != null)
            {
                SDataGrid grid =  Grid as SDataGrid;
                return grid.ServiceProvider.UnitTable[UnitType].TranslatedText;
            }
            else
            {
                return String.Empty;
            }
        }

        #endregion

        #region UnitType
        /// <summary>
        /// Gets the type of the unit.
        /// </summary>
        /// <value>The type of the unit.</value>
        public virtual string UnitType
        {
            get { return m_unitType; }
        } 
        #endregion

        #region AxisIndex
        /// <summary>
        /// Gets the index of the axis.
        /// </summary>
        /// <value>The index of the axis.</value>
        public virtual int AxisIndex
        {
            get { return m_axisIndex; }
        } 
        #endregion
    }
}
