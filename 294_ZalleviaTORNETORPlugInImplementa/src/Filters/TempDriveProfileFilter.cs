namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Filters
{
    public class TempDriveProfileFilter : DriveProfileFilter
    {
        public TempDriveProfileFilter(int axisIndex, int tableIndex)
            : base(axisIndex, tableIndex)
        { }

        #region PSP

        /// <summary>
        /// Gets the correct PositionTableItem owning and providing the control type.
        /// </summary>
        /// <value>The position table item.</value>
        protected override CMAXVarsT.ITypePositionTableItemT PositionTableItem
        {
            get { return Params.CMAX.Axis[AxisIndex].TempPositionTableItem; }
        }

        #endregion
    }
}
