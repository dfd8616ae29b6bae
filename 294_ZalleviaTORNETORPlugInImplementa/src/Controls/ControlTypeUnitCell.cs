/*
 * Unit column cell that follows the row's ControlType like ControlTypeCell, but only swaps the
 * mapping name and the unit type name returned by UnitType. It starts with the position unit type
 * for its AxisIndex and switches on each ControlType change; it does not subscribe to unit
 * changes, and Dispose removes the one ValueChanged subscription.
 */
using System;
using System.Data;

using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInImplementation.CMAX;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    public class ControlTypeUnitCell : UnitCell, IDisposable
    {
        private Variable m_controlTypeVariable = null;
        /// <summary>
        /// Holds a unit type name from UnitTypeManager, not a UnitType object.
        /// </summary>
        private string m_unitType;

        public ControlTypeUnitCell(DataCell baseCell)
            : base(baseCell)
        {
        }
        public ControlTypeUnitCell(DataRow row, DataColumn column)
            : base(row, column)
        {
        }
        public ControlTypeUnitCell(DataRow row, DataColumn column, IMapping mapping)
            : base(row, column, mapping)
        {
            if (column != null && column.Table != null)
            {
                VarDataTable varDataTable = column.Table as VarDataTable;
                if (varDataTable != null)
                {
                    m_controlTypeVariable = varDataTable.GetVariable(row)["ControlType"];
                    m_controlTypeVariable.ValueChanged += new EventHandler(OnControlTypeChanged);

                    // Initial value only; the cell style calls UpdateVariable right after
                    // construction so a row already set to Force gets the force unit type.
                    m_unitType = UnitTypeManager.GetPositionUnitType(AxisIndex);
                }
            }
        }
        public override string UnitType
        {
            get
            {
                return m_unitType;
            }
        }
        /// <summary>
        /// Same switch as ControlTypeCell.UpdateVariable; for other control types the mapping name
        /// and unit type name keep their previous values.
        /// </summary>
        public void UpdateVariable()
        {
            if (m_controlTypeVariable == null) return;

            CMAXVarsT.ControlTypeEnum controlType = (CMAXVarsT.ControlTypeEnum)m_controlTypeVariable.Value.IntValue;

            switch (controlType)
            {
                case CMAXVarsT.ControlTypeEnum.Position:
                    VarMappingName = "Position";
                    m_unitType = UnitTypeManager.GetPositionUnitType(AxisIndex);
                    break;

                case CMAXVarsT.ControlTypeEnum.Force:
                    VarMappingName = "Force";
                    m_unitType = UnitTypeManager.GetForceUnitType(AxisIndex);
                    break;

            }


        }
        private void OnControlTypeChanged(object sender, EventArgs e)
        {
            UpdateVariable();
        }
        public void Dispose()
        {
            if (m_controlTypeVariable != null) m_controlTypeVariable.ValueChanged -= new EventHandler(OnControlTypeChanged);
            base.Dispose();
        }
    }
}
