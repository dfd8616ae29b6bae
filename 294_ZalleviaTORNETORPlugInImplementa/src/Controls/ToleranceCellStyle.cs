using System;
using Zallevia.EditorSDK.Forms.Grid;
using System.Windows.Forms;
using Zallevia.EditorSDK.Unit;
using SourceGrid2.VisualModels;
using SourceGrid2.Cells.Real;
using SourceGrid2.Cells.Virtual;
using SourceGrid2.DataModels;
using System.Data;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    /// <summary>
    /// CellStyle for Tolerance.
    /// </summary>
    public class ToleranceCellStyle : CellStyle
    {
        private UnitTypeTable m_unitTypeTable;
        /// <summary>
        /// Konstructor.
        /// </summary>
        /// <param name="vModelText">VisualModelText</param>
        /// <param name="dataModelType">Type of DataModel.</param>
        public ToleranceCellStyle(VModelText vModelText, Type dataModelType)
            : base((SourceGrid2.VisualModels.Common)vModelText, dataModelType)
        {
        }

        /// <summary>
        /// Konstructor.
        /// </summary>
        public ToleranceCellStyle()
            : base((SourceGrid2.VisualModels.Common)new VModelText(), typeof(CustomDModelTextBox))
        {
        }

        /// <summary>
        /// Method for creating the Cell with this CellStyle.
        /// </summary>
        /// <param name="dataRow">datarow for the cell.</param>
        /// <param name="dataColumn">datacolumn for the cell.</param>
        /// <param name="dataModel">Datamodel for the cell.</param>
        /// <param name="colStyle">colstyle for the cell.</param>
        /// <returns>The created Cell.</returns>
        public override Cell CreateCell(DataRow dataRow, DataColumn dataColumn, IDataModel dataModel, Zallevia.EditorSDK.Forms.Grid.ColumnStyle colStyle)
        {

            ControlTypeCell cell = new ControlTypeCell(dataRow, dataColumn, (IMapping)colStyle, UnitTypeTable);
            cell.DataModel = dataModel;
            ToleranceColumnStyle cs = (ToleranceColumnStyle)colStyle;
            cell.VisualModel = new ToleranceVModel(ServiceProvider,cs.AxisIndex, new PositionTableParameterManager(ServiceProvider, cs.AxisIndex), (VModelText)VisualModel.Clone(false));
            cell.Behaviors[0] = BModelDataCommon.Default;
            this.SetBehaviors(cell, false);
            cell.UpdateVariable();
            return cell;
        }
        private UnitTypeTable UnitTypeTable
        {
            get
            {
                if (m_unitTypeTable == null)
                    m_unitTypeTable = (UnitTypeTable)((IServiceProvider)ServiceProvider).GetService(typeof(UnitTypeTable));
                return m_unitTypeTable;
            }
        }
    }
}
