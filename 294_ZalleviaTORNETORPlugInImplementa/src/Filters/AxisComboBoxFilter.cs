namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Filters
{
    public abstract class AxisComboBoxFilter : CMAXComboBoxFilter
    {
        #region Construction and Disposing

        #region protected AxisComboBoxFilter(int axisIndex)
        /// <summary>
        /// Creates a new instance of the <see cref="AxisComboBoxFilter"/> class.
        /// </summary>
        /// <param name="axisIndex">The axis index.</param>
        protected AxisComboBoxFilter(int axisIndex)
        {
            AxisIndex = axisIndex;
        }
        #endregion
        #endregion

        #region Properties

        #region protected int AxisIndex
        /// <summary>
        /// Gets or sets the index of the axis.
        /// </summary>
        /// <value>The index of the axis.</value>
        protected int AxisIndex
        {
            get;
            private set;
        }

        #endregion


        #endregion
    }
}
