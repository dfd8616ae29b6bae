/*
 * Column style whose data cells are built by EnhancedEnumDataCellStyle, so each cell in the column
 * is an EnhancedEnumDataCell that shows enum additional text as its tooltip. HeaderStyle and
 * DataStyle only cast the base styles to the concrete types that the default constructor supplies,
 * and expose them to the designer as expandable appearance properties.
 */
using System.ComponentModel;
using Zallevia.EditorSDK.Forms.Grid;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid
{
    public class EnhancedEnumColumnStyle: ColumnStyle
    {
        public EnhancedEnumColumnStyle() : base(new ColHeaderCellStyle(), new EnhancedEnumDataCellStyle())
        {

        }

        public EnhancedEnumColumnStyle(ColumnStyle source) : base(source)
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
        public new EnhancedEnumDataCellStyle DataStyle
        {
            get { return (EnhancedEnumDataCellStyle) base.DataStyle; }
        }

        public override object Clone()
        {
            // Cloning goes through the copy constructor, so the clone is again an
            // EnhancedEnumColumnStyle.
            return new EnhancedEnumColumnStyle(this);
        }
    }
}
