/*
 * Column style whose data cells are created by ErrorProviderDataCellStyle, so each cell in the
 * column is an ErrorProviderDataCell that explains validation failures in its tooltip. HeaderStyle
 * and DataStyle only cast the base styles to the concrete types that the default constructor
 * supplies, and expose them to the designer as expandable appearance properties.
 */
using System.ComponentModel;
using Zallevia.EditorSDK.Forms.Grid;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid
{
    public class ErrorProviderColumnStyle : ColumnStyle
    {
        public ErrorProviderColumnStyle() : base(new ColHeaderCellStyle(), new ErrorProviderDataCellStyle())
        {

        }

        public ErrorProviderColumnStyle(ColumnStyle source) : base(source)
        {

        }

        [
            DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
            TypeConverter(typeof(ExpandableObjectConverter)),
            Category("Appearance")
        ]
        public ColHeaderCellStyle HeaderStyle
        {
            get { return (ColHeaderCellStyle) base.HeaderStyle; }
        }

        [
            DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
            TypeConverter(typeof(ExpandableObjectConverter)),
            Category("Appearance")
        ]
        public new ErrorProviderDataCellStyle DataStyle
        {
            get { return (ErrorProviderDataCellStyle) base.DataStyle; }
        }

        public override object Clone()
        {
            // Clone is built through the copy constructor, so it is again an
            // ErrorProviderColumnStyle.
            return new ErrorProviderColumnStyle(this);
        }
    }
}
