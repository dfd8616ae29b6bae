using System.Linq;
using System.Windows.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using SourceGrid2.VisualModels;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    /// <summary>
    /// ColumnStyle for Tolerance.
    /// </summary>
    public class ToleranceColumnStyle : AxisColumnStyle
    {
        /// <summary>
        /// Standard Konstructor
        /// </summary>
        public ToleranceColumnStyle()
            :base( new ColHeaderCellStyle(), new ToleranceCellStyle() )
        {
        }

        /// <summary>
        /// Konstructor
        /// </summary>
        /// <param name="source">ToleranceColumnStyle that derive from this class</param>
        public ToleranceColumnStyle(ToleranceColumnStyle source)
            : base(source)
        {
        }

        #region Public Methods
        /// <summary>
        /// Creates a clone of this instance.
        /// </summary>
        /// <returns>a clone of this instance</returns>
        public override object Clone()
        {
            return new ToleranceColumnStyle(this);
        }
        #endregion
    }
}
