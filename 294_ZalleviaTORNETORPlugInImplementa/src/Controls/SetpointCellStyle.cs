// The setpoint column of the position table grids creates its cells with it, as with its sibling ToleranceCellStyle.
// The setpoint follows the record's control type (position or force) like the tolerance; it has no default value of its
// own.
using System;
using System.Data;
using SourceGrid2.BehaviorModels;
using SourceGrid2.Cells.Real;
using SourceGrid2.DataModels;
using SourceGrid2.VisualModels;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    /// <summary>CellStyle for the setpoint of a position table record.</summary>
    public class SetpointCellStyle : CellStyle
    {
        private UnitTypeTable m_unitTypeTable;

        public SetpointCellStyle()
            : base((SourceGrid2.VisualModels.Common)new VModelText(), typeof(CustomDModelTextBox))
        {
        }

        public override Cell CreateCell(DataRow dataRow, DataColumn dataColumn, IDataModel dataModel, Zallevia.EditorSDK.Forms.Grid.ColumnStyle colStyle)
        {
            ControlTypeCell cell = new ControlTypeCell(dataRow, dataColumn, (IMapping)colStyle, UnitTypeTable);
            cell.DataModel = dataModel;
            SetpointColumnStyle cs = (SetpointColumnStyle)colStyle;
            cell.VisualModel = new CustomVModel(ServiceProvider, cs.AxisIndex, new PositionTableParameterManager(ServiceProvider, cs.AxisIndex), (VModelText)VisualModel.Clone(false));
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
