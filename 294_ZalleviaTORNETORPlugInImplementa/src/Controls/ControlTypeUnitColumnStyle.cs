/*
 * Column style pairing a column header cell style with ControlTypeUnitCellStyle for the unit
 * column. Clone goes through the copy constructor, so cloned columns keep this concrete type and
 * its cell style.
 */
using Zallevia.EditorSDK.Unit;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CMAX;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    public class ControlTypeUnitColumnStyle : CMAXColumnStyle
    {
        public ControlTypeUnitColumnStyle()
            : base(new ColHeaderCellStyle(), new ControlTypeUnitCellStyle())
        {
        }
        public ControlTypeUnitColumnStyle(ControlTypeUnitColumnStyle source)
            : base(source)
        {
        }
        public override object Clone()
        {
            return new ControlTypeUnitColumnStyle(this);
        }
    }
}
