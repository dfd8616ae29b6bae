using SourceGrid2.DataModels;
using SourceGrid2.VisualModels;
using Zallevia.EditorSDK;
using SourceGrid2.Cells.Real;
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Unit;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms.Grid;
using System.Data;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;



namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    public class VelocityCell : ControlTypeCell
    {
        /// <summary>
        /// Constructor for <see cref="VelocityCell"/> objects.
        /// Initializes an instance of the <see cref="VelocityCell"/> class with the specified base cell.
        /// </summary>
        /// <param name="baseCell">The base cell.</param>
        public VelocityCell(DataCell baseCell)
            : base(baseCell)
        {
        }

        /// <summary>
        /// Constructor for <see cref="VelocityCell"/> objects.
        /// Initializes an instance of the <see cref="VelocityCell"/> class with the specified DataRow and DataColumn.
        /// </summary>
        /// <param name="row">The DataRow.</param>
        /// <param name="column">The DataColumn.</param>
        public VelocityCell(DataRow row, DataColumn column)
            : base(row, column)
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VelocityCell"/> class.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="column">The column.</param>
        /// <param name="mapping">The mapping.</param>
        /// <param name="unitTypeTable">The unit type table.</param>
        public VelocityCell(DataRow row, DataColumn column, IMapping mapping,UnitTypeTable unitTypeTable)
            : base(row, column, mapping,unitTypeTable)
        {          
        }

        #region UpdateVariable
        /// <summary>
        /// Updates the variable.
        /// </summary>
        public override void UpdateVariable()
        {
            if (ControlTypeVariable == null)
                return;
            CMAXVarsT.ControlTypeEnum controlType = (CMAXVarsT.ControlTypeEnum)ControlTypeVariable.Value.IntValue;
            UnlinkUnitType();
            switch(controlType)
            {
                case CMAXVarsT.ControlTypeEnum.Position:
                    VarMappingName = "Position";
                    UnitType = UnitTypeTable[UnitTypeManager.GetVelocityUnitType(AxisIndex)];
                    break;
                case CMAXVarsT.ControlTypeEnum.Force:
                    VarMappingName = "Force";
                    UnitType = UnitTypeTable[UnitTypeManager.GetVelocityUnitType(AxisIndex)];
                    break;
            }
            LinkUnitType();
        }

        #endregion
    }
}
