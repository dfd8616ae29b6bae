/*
 * Column style that pairs a column header style with PreselectionUnitCellStyle, giving a column of
 * unit labels.
 */
#region Imports

using Zallevia.EditorSDK.Forms.Grid;

#endregion

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    public class PreselectionUnitColumnStyle : CMAXColumnStyle
    {
        #region Constructors

        public PreselectionUnitColumnStyle()
            : base(new ColHeaderCellStyle(), new PreselectionUnitCellStyle())
        {
        }

        public PreselectionUnitColumnStyle(PreselectionUnitColumnStyle source)
            : base(source)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Uses the copy constructor, so a clone stays a PreselectionUnitColumnStyle.
        /// </summary>
        public override object Clone()
        {
            return new PreselectionUnitColumnStyle(this);
        }

        #endregion
    }
}
