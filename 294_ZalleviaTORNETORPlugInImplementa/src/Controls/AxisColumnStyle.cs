using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms.Grid;
using System.ComponentModel;
using Zallevia.Common;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    /// <summary>
    /// Enables a specific kind of column inside the CPX grid
    /// </summary>
    public abstract class AxisColumnStyle : CMAXColumnStyle
    {
        /// <summary>
        /// Backing field for AxisIndex; starts at 0, which matches the DefaultValue declared on the
        /// property, so the designer does not serialize an unchanged index.
        /// </summary>
        private int m_axisIndex;

        /// <summary>
        /// Constructs the column style with the header- and valuecellstyles.
        /// </summary>
        /// <param name="headerStyle">headercell style</param>
        /// <param name="dataCellStyle">valuecell style</param>
        public AxisColumnStyle(HeaderCellStyle headerStyle, CellStyle dataCellStyle)
            : base(headerStyle, dataCellStyle)
        {
        }

        /// <summary>
        /// Constructs the column style with another (predefined) colstyle
        /// </summary>
        /// <param name="source">source columnstyle</param>
        public AxisColumnStyle(AxisColumnStyle source)
            : base(source)
        {
        }

        /// <summary>
        /// Sets or gets the index of the axis the variable belongs to
        /// </summary>
        [Category("Data"), DefaultValue(0)]
        public int AxisIndex
        {
            get { return m_axisIndex; }
            // No range check is made here; any int, including negative values, is stored as given.
            set { m_axisIndex = value; }
        }
    }
}
