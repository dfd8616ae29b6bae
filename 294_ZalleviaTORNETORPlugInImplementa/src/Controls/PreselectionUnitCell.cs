/*
 * Builds a grid cell that shows the unit name for the row's value instead of the value itself.
 * When built on a VarDataTable, it follows the row's StepCondition variable: each change reruns
 * UpdateVariable, which picks the Time, Position or Force mapping and the matching unit type name.
 * For position and force, the name comes from UnitTypeManager using the base AxisIndex. UnitType
 * returns that name, and Dispose removes the StepCondition subscription.
 */
#region

using System;
using System.Data;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using SourceGrid2;

#endregion

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    public class PreselectionUnitCell : UnitCell, IDisposable
    {
        #region Constructors and Destructors

        public PreselectionUnitCell(DataCell baseCell) : base(baseCell)
        {
        }

        public PreselectionUnitCell(DataRow row, DataColumn column) : base(row, column)
        {
        }

        /// <summary>
        /// Time is the starting unit until UpdateVariable runs. Cells not built on a VarDataTable
        /// keep a null unit type.
        /// </summary>
        public PreselectionUnitCell(DataRow row, DataColumn column, IMapping mapping) : base(row, column, mapping)
        {
            if (column != null && column.Table != null)
            {
                var varDataTable = column.Table as VarDataTable;
                if (varDataTable != null)
                {
                    m_stepConditionVariable = varDataTable.GetVariable(row)["StepCondition"];
                    m_stepConditionVariable.ValueChanged += OnStepConditionChanged;
                    m_unitType = "Time";
                }
            }
        }

        #endregion

        #region Properties

        public override string UnitType
        {
            get { return m_unitType; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// If the condition matches no case, the previous mapping name and unit name stay in place.
        /// </summary>
        public void UpdateVariable()
        {
            if (m_stepConditionVariable == null) return;

            var stepConditionIndex = (CMAXVarsT.StepConditionEnum)m_stepConditionVariable.Value.IntValue;
            switch (stepConditionIndex)
            {
                case CMAXVarsT.StepConditionEnum.Stop:
                case CMAXVarsT.StepConditionEnum.Time:
                case CMAXVarsT.StepConditionEnum.MC:
                    VarMappingName = "Time";
                    m_unitType = "Time";
                    break;
                case CMAXVarsT.StepConditionEnum.Position:
                case CMAXVarsT.StepConditionEnum.Stroke:
                case CMAXVarsT.StepConditionEnum.StrokeAfterForce:
                case CMAXVarsT.StepConditionEnum.PositionAtForce:
                    VarMappingName = "Position";
                    m_unitType = UnitTypeManager.GetPositionUnitType(AxisIndex);
                    break;
                case CMAXVarsT.StepConditionEnum.Force:
                    VarMappingName = "Force";
                    m_unitType = UnitTypeManager.GetForceUnitType(AxisIndex);
                    break;
            }
        }

        #endregion

        #region Methods

        private void OnStepConditionChanged(object sender, EventArgs e)
        {
            UpdateVariable();
        }

        #endregion

        #region Fields

        private Variable m_stepConditionVariable;
        private string m_unitType;

        #endregion

        #region IDisposable Members

        /// <summary>
        /// The handler comes off the row variable before base disposal, so later StepCondition
        /// changes no longer reach this cell.
        /// </summary>
        public void Dispose()
        {
            if (m_stepConditionVariable != null) m_stepConditionVariable.ValueChanged -= OnStepConditionChanged;
            base.Dispose();
        }

        #endregion
    }
}
