/*
 * Builds a grid cell whose value mapping and number format follow the row's StepCondition
 * variable. When the cell is built on a VarDataTable it listens to that row's StepCondition, and
 * each change reruns UpdateVariable. That method maps the condition to a Time, Position or Force
 * mapping and picks the matching unit type, using the axis index for position and force. It then
 * moves the UnitChanged subscription to that unit type, and unit changes rewrite the text visual
 * model's display and edit formats. Dispose removes both subscriptions.
 */
#region Imports

using System;
using System.Data;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.Unit;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;

#endregion


namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    public class PreselectionCell : DataCell, IDisposable
    {
        #region Constructors and Destructors

        /// <summary>
        /// The two short constructors attach no StepCondition variable, so UpdateVariable does
        /// nothing on such cells.
        /// </summary>
        public PreselectionCell(DataCell baseCell) : base(baseCell)
        {
        }

        public PreselectionCell(DataRow row, DataColumn column) : base(row, column)
        {
        }

        public PreselectionCell(DataRow row, DataColumn column, IMapping mapping, UnitTypeTable unitTypeTable)
            : base(row, column, mapping)
        {
            m_unitTypeTable = unitTypeTable;
            if (column != null && column.Table != null)
            {
                var varDataTable = column.Table as VarDataTable;
                if (varDataTable != null)
                {
                    m_stepConditionVariable = varDataTable.GetVariable(row)["StepCondition"];
                    m_stepConditionVariable.ValueChanged += OnStepConditionChanged;
                }
                // The axis index stays 0 unless the mapping is a SetpointColumnStyle.
                var axisColumnStyle = mapping as SetpointColumnStyle;
                if (axisColumnStyle != null)
                {
                    m_axisIndex = axisColumnStyle.AxisIndex;
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The old unit type is unhooked before the switch picks the new one, so a cell never keeps
        /// listening to a unit it no longer shows. If the condition matches no case, the mapping
        /// name and unit type stay as they were, and the same unit type is hooked again.
        /// </summary>
        public void UpdateVariable()
        {
            if (m_stepConditionVariable == null) return;
            var stepConditionIndex = (CMAXVarsT.StepConditionEnum)m_stepConditionVariable.Value.IntValue;
            UnlinkUnitType();
            switch (stepConditionIndex)
            {
                case CMAXVarsT.StepConditionEnum.Stop:
                case CMAXVarsT.StepConditionEnum.Time:
                case CMAXVarsT.StepConditionEnum.MC:
                    VarMappingName = "Time";
                    m_unitType = m_unitTypeTable["Time"];
                    break;
                case CMAXVarsT.StepConditionEnum.Position:
                case CMAXVarsT.StepConditionEnum.Stroke:
                case CMAXVarsT.StepConditionEnum.StrokeAfterForce:
                case CMAXVarsT.StepConditionEnum.PositionAtForce:
                    VarMappingName = "Position";
                    m_unitType = m_unitTypeTable[UnitTypeManager.GetPositionUnitType(m_axisIndex)];
                    break;
                case CMAXVarsT.StepConditionEnum.Force:
                    VarMappingName = "Force";
                    m_unitType = m_unitTypeTable[UnitTypeManager.GetForceUnitType(m_axisIndex)];
                    break;
            }
            LinkUnitType();
        }

        #endregion

        #region Methods

        private void OnStepConditionChanged(object sender, EventArgs e)
        {
            UpdateVariable();
        }

        private void UnitType_UnitChanged(object sender, EventArgs e)
        {
            UpdateUnit();
        }

        private void UnlinkUnitType()
        {
            if(m_unitType != null) m_unitType.UnitChanged -= UnitType_UnitChanged;
        }

        /// <summary>
        /// Only a text visual model gets the formats; other visual models are left untouched.
        /// </summary>
        private void UpdateUnit()
        {
            if (VisualModel is VModelText)
            {
                ((VModelText) VisualModel).DisplayFormat = m_unitType.DisplayFormat;
                ((VModelText) VisualModel).EditFormat = m_unitType.EditFormat;
            }
        }

        /// <summary>
        /// The formats are applied at once, so the cell shows the new unit without waiting for a
        /// UnitChanged event.
        /// </summary>
        private void LinkUnitType()
        {
            if (m_unitType != null)
            {
                m_unitType.UnitChanged += UnitType_UnitChanged;
                UpdateUnit();
            }
        }

        #endregion

        #region Fields

        private Variable m_stepConditionVariable;
        private UnitTypeTable m_unitTypeTable;
        private UnitType m_unitType;
        private int m_axisIndex;

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Both handlers are removed before base disposal, so the shared variable and unit type
        /// stop calling into a disposed cell.
        /// </summary>
        public void Dispose()
        {
            UnlinkUnitType();

            if (m_stepConditionVariable != null) m_stepConditionVariable.ValueChanged -= OnStepConditionChanged;
            base.Dispose();
        }

        #endregion
    }
}
