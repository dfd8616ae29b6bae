using System.Linq;
using System.Windows.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using SourceGrid2.VisualModels;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    /// <summary>
    /// ColumnStyle for Setpoints.
    /// </summary>
    public class SetpointColumnStyle : AxisColumnStyle
    {
        /// <summary>
        /// Standard Konstructor
        /// </summary>
        public SetpointColumnStyle()
            :base( new ColHeaderCellStyle(), new SetpointCellStyle() )
        {
        }

        /// <summary>
        /// Konstructor
        /// </summary>
        /// <param name="source">SetpointColumnStyle that derive from this class</param>
        public SetpointColumnStyle(SetpointColumnStyle source)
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
            return new SetpointColumnStyle(this);
        }
        #endregion
    }
}
