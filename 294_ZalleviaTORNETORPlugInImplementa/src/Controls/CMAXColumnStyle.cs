using System.ComponentModel;
using Zallevia.EditorSDK.Forms.Grid;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    /// <summary>
    /// Enables a specific kind of column inside the CPX grid
    /// </summary>
    public abstract class CMAXColumnStyle : ColumnStyle
    {
        /// <summary>
        /// Constructs the column style with the header- and valuecellstyles.
        /// </summary>
        /// <param name="headerStyle">headercell style</param>
        /// <param name="dataCellStyle">valuecell style</param>
        public CMAXColumnStyle(HeaderCellStyle headerStyle, CellStyle dataCellStyle)
            : base(headerStyle, dataCellStyle)
        {
            // Init overwrites caption, mapping name and width after the base constructor, so the
            // values passed in through the cell styles are replaced by these defaults.
            Init();
        }

        /// <summary>
        /// Constructs the column style with another (predefined) colstyle
        /// </summary>
        /// <param name="source">source columnstyle</param>
        public CMAXColumnStyle(CMAXColumnStyle source)
            : base(source)
        {
            // The copy constructor also calls Init, then restores caption, mapping name and width
            // from source so the copy matches its source.
            Init();
            base.Caption = source.Caption;
            base.MappingName = source.MappingName;
            base.Width = source.Width;
        }

        /// <summary>
        /// Initializes the "custom" default values for a newly created csponfigcolumnstyle
        /// </summary>
        private void Init()
        {
            // These values must match the DefaultValue attributes on Caption, MappingName and
            // Width, or the designer will serialize or reset them wrongly.
            base.Caption = "Parameter";
            base.MappingName = "Parameter";
            base.Width = 100;
        }

        #region --> Accessors

        /// <summary>
        /// Gets the header style of the column
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Category("Appearance")]
        public new ColHeaderCellStyle HeaderStyle
        {
            // Cast fails with InvalidCastException if the base header style is not a
            // ColHeaderCellStyle.
            get { return (ColHeaderCellStyle)base.HeaderStyle; }
        }

        /// <summary>
        /// Sets or gets the caption of the HeaderCellStyle
        /// </summary>
        [Category("Appearance"), DefaultValue("Parameter")]
        public new string Caption
        {
            // Redeclared with new only to attach designer attributes; calls through a ColumnStyle
            // reference bypass these members.
            get { return base.Caption; }
            set { base.Caption = value; }
        }

        /// <summary>
        /// Sets or gets the mappingname of the datacellstyle
        /// </summary>
        [Category("Data"), DefaultValue("Parameter")]
        public new string MappingName
        {
            get { return base.MappingName; }
            set
            {
                base.MappingName = value;
            }
        }

        /// <summary>
        /// Sets or gets the width of the column
        /// </summary>
        [DefaultValue(100)]
        public new int Width
        {
            set { base.Width = value; }
            get { return base.Width; }
        }

        #endregion
    }
}
