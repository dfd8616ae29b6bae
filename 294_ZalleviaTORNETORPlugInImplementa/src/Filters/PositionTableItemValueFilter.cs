using Zallevia.Common.Parameter;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using System.Diagnostics.CodeAnalysis;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Filters
{
    public abstract class PositionTableItemValueFilter : AxisComboBoxFilter
    {
        private int tableIndex;

        public PositionTableItemValueFilter(int axisIndex, int tableIndex)
            : base(axisIndex)
        {
            this.tableIndex = tableIndex;
        }

        #region TableIndex
        /// <summary>
        /// Gets the index of the table.
        /// </summary>
        /// <value>The index of the table.</value>
        protected int TableIndex
        {
            get { return tableIndex; }
        } 
        #endregion

        #region PositionTableItem
        /// <summary>
        /// Gets the position table item.
        /// </summary>
        /// <value>The position table item.</value>
        protected virtual CMAXVarsT.ITypePositionTableItemT PositionTableItem
        {
            get { return Params.CMAX.Axis[AxisIndex].PositionTable[TableIndex]; }
        } 
        #endregion
    }
}
