using System;
using Zallevia.EditorSDK.Forms.Grid;
using SourceGrid2.Cells.Real;
using SourceGrid2.VisualModels;
using SourceGrid2.DataModels;
using SourceGrid2;
using System.Data;
using SourceGrid2.BehaviorModels;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using Zallevia.EditorSDK.Unit;
using System.Windows.Forms;
using SourceGrid2.Cells.Virtual;
using ColumnStyle = Zallevia.EditorSDK.Forms.Grid.ColumnStyle;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    public class VelocityCellStyle : CellStyle
    {
        /// <summary>
        /// Constructor for <see cref="VelocityCellStyle"/> objects.
        /// Initializes an instance of the <see cref="VelocityCellStyle"/> class with the specified visual model and data model type.
        /// </summary>
        /// <param name="vModelText">The visual model.</param>
        /// <param name="dataModelType">Type of the data model.</param>
        public VelocityCellStyle(VModelText vModelText, Type dataModelType)
            : base(vModelText, dataModelType)
        {
        }

        /// <summary>
        /// Constructor for <see cref="VelocityCellStyle"/> objects.
        /// Initializes an instance of the <see cref="VelocityCellStyle"/> class using the properties of the <see cref="VelocityCellStyle"/> class.
        /// </summary>
        public VelocityCellStyle()
            : base(new VModelText(), typeof(CustomDModelTextBox))
        {
        }

        /// <summary>
        /// Creates the cell.
        /// </summary>
        /// <param name="dataRow">The data row.</param>
        /// <param name="dataColumn">The data column.</param>
        /// <param name="dataModel">The data model.</param>
        /// <param name="colStyle">The col style.</param>
        /// <returns></returns>
        public override Cell CreateCell(DataRow dataRow, DataColumn dataColumn, IDataModel dataModel, ColumnStyle colStyle)
        {
            VelocityCell cell = new VelocityCell(dataRow, dataColumn, colStyle,UnitTypeTable);
            cell.DataModel = dataModel;
            VelocityColumnStyle columnStyle = (VelocityColumnStyle)colStyle;
            VelocityVModel vModel = new VelocityVModel(ServiceProvider,columnStyle.AxisIndex,new PositionTableParameterManager(ServiceProvider,columnStyle.AxisIndex),(VModelText)VisualModel.Clone(false));
            cell.VisualModel = vModel;
            cell.Behaviors[0] = BModelDataCommon.Default;
            // behavior
            SetBehaviors(cell, false);
            // 更新cell的VariableBinder
            cell.UpdateVariable();

            return cell;
        }
        private UnitTypeTable UnitTypeTable
        {
            get
            {
                if (m_unitTypeTable == null)
                {
                    m_unitTypeTable =(UnitTypeTable)ServiceProvider.GetService(typeof(UnitTypeTable));
                }
                return m_unitTypeTable;
            }
        }

        private UnitTypeTable m_unitTypeTable;
    }

}
