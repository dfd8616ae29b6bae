/*
 * Column style that pairs a column header style with PreselectionCellStyle, so the column's cells
 * switch mapping and format with the row's step condition.
 */
#region Imports

using Zallevia.EditorSDK.Forms.Grid;

#endregion

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    public class PreselectionColumnStyle : AxisColumnStyle
    {
        #region Constructors

        public PreselectionColumnStyle() : base(new ColHeaderCellStyle(), new PreselectionCellStyle())
        {
        }

        public PreselectionColumnStyle(PreselectionColumnStyle source) : base(source)
        {
        }

        #endregion

        /// <summary>
        /// Uses the copy constructor, so a clone keeps the derived type.
        /// </summary>
        public override object Clone()
        {
            return new PreselectionColumnStyle(this);
        }
    }
}
