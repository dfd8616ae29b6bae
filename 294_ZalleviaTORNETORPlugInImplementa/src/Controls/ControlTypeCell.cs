/*
 * Grid cell whose bound variable switches between "Position" and "Force" according to the row's
 * ControlType variable, and whose display and edit formats follow the matching axis unit type. The
 * mapping constructor subscribes to ControlType changes and takes the axis index from a
 * SetpointColumnStyle. Each change re-runs UpdateVariable, which unhooks the old unit type, picks
 * the new mapping name and unit type, then links the new one so later unit changes refresh the
 * formats. Dispose removes both subscriptions.
 */
using System;
using Zallevia.EditorSDK.Forms.Grid;
using System.Data;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.PlugInImplementation.CMAX;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    public class ControlTypeCell : DataCell, IDisposable
    {
        private Variable m_controlTypeVariable = null;
        private UnitTypeTable m_unitTypeTable = null;
        private UnitType m_unitType = null;
        /// <summary>
        /// Stays 0 when the mapping is not a SetpointColumnStyle, so axis 0's unit types are used.
        /// </summary>
        private int m_axisIndex;

        public ControlTypeCell(DataCell baseCell)
            : base(baseCell)
        {
        }
        public ControlTypeCell(DataRow row, DataColumn column)
            : base(row, column)
        {
        }
        /// <summary>
        /// Only this constructor sets up ControlType tracking; the other two leave the variable
        /// null, which makes UpdateVariable return at once.
        /// </summary>
        public ControlTypeCell(DataRow row, DataColumn column, IMapping mapping, UnitTypeTable unitTypeTable)
            : base(row, column, mapping)
        {
            m_unitTypeTable = unitTypeTable;
            if (column != null && column.Table != null)
            {
                VarDataTable varDataTable = column.Table as VarDataTable;
                if (varDataTable != null)
                {
                    // Looks up the ControlType member of the variable behind this data row; the
                    // subscription below keeps the cell in step with later edits to it.
                    m_controlTypeVariable = varDataTable.GetVariable(row)["ControlType"];
                    m_controlTypeVariable.ValueChanged += new EventHandler(OnControlTypeChanged);
                }
                SetpointColumnStyle mapping2 = mapping as SetpointColumnStyle;
                if (mapping2 != null)
                {
                    m_axisIndex = mapping2.AxisIndex;
                }
            }
        }
        protected Variable ControlTypeVariable
        {
            get
            {
                return m_controlTypeVariable;
            }
        }
        protected UnitTypeTable UnitTypeTable
        {
            get
            {
                return m_unitTypeTable;
            }
        }
        protected UnitType UnitType
        {
            get
            {
                return m_unitType;
            }
            set
            {
                m_unitType = value;
            }
        }
        protected int AxisIndex
        {
            get
            {
                return m_axisIndex;
            }
        }
        /// <summary>
        /// Unlinking first means the outgoing unit type no longer calls back into this cell.
        /// Example: ControlType Force on axis 1 sets the mapping to "Force" and takes the unit type
        /// named by GetForceUnitType(1). A value other than Position or Force leaves the mapping
        /// and the previous unit type unchanged, and that previous unit type is linked again.
        /// </summary>
        public virtual void UpdateVariable()
        {
            if (m_controlTypeVariable == null)return;

            CMAXVarsT.ControlTypeEnum controlType = (CMAXVarsT.ControlTypeEnum)m_controlTypeVariable.Value.IntValue;
            
            UnlinkUnitType();
            switch (controlType)
            {
                case CMAXVarsT.ControlTypeEnum.Position:
                    VarMappingName = "Position";
                    m_unitType = m_unitTypeTable[UnitTypeManager.GetPositionUnitType(m_axisIndex)];
                    break;

                case CMAXVarsT.ControlTypeEnum.Force:
                    VarMappingName = "Force";
                    m_unitType = m_unitTypeTable[UnitTypeManager.GetForceUnitType(m_axisIndex)];
                    break;
            }
            LinkUnitType();
            
        }
        private void OnControlTypeChanged(object sender, EventArgs e)
        {
            UpdateVariable();
        }
        private void UnitType_UnitChanged(object sender, EventArgs e)
        {
            UpdateUnit();
        }
        protected void UnlinkUnitType()
        {
            // Unsubscribing with a new delegate works because delegates compare equal by target
            // and method.
            if (m_unitType != null) m_unitType.UnitChanged -= new EventHandler(UnitType_UnitChanged); 
        }
        /// <summary>
        /// Only text visual models get the formats; any other visual model is left as it is.
        /// </summary>
        private void UpdateUnit()
        {
            if (VisualModel is VModelText)
            {
                ((VModelText)VisualModel).DisplayFormat = m_unitType.DisplayFormat;
                ((VModelText)VisualModel).EditFormat = m_unitType.EditFormat;
            }
        }
        protected void LinkUnitType()
        {
            if (m_unitType != null)
            {
                m_unitType.UnitChanged += new EventHandler(UnitType_UnitChanged);
                UpdateUnit();
            }
        }
        /// <summary>
        /// Drops both event subscriptions before base disposal so the unit type and the ControlType
        /// variable stop calling into this cell.
        /// </summary>
        public void Dispose()
        {
            UnlinkUnitType();
            if (m_controlTypeVariable != null) m_controlTypeVariable.ValueChanged -= new EventHandler(OnControlTypeChanged);
            base.Dispose();
        }
    }
}
