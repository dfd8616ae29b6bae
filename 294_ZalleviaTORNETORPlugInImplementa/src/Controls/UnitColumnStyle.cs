using System;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK;
using System.ComponentModel;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    public class UnitColumnStyle : AxisColumnStyle
    {
        private string m_unitType;

        /// <summary>
        /// Initializes a new instance of the <see cref="UnitColumnStyle"/> class using 
        /// the properties of the <see cref="UnitColumnStyle"/> class.
        /// </summary>
        public UnitColumnStyle()
            : base(new ColHeaderCellStyle(), new UnitCellStyle())
        {
        }


        /// <summary>
        /// Constructor for <see cref="UnitColumnStyle"/> objects.
        /// Initializes an instance of the <see cref="UnitColumnStyle"/> class with the specified source.
        /// </summary>
        /// <param name="source">The source.</param>
        public UnitColumnStyle(UnitColumnStyle source)
            : base(source)
        {
            m_unitType = source.m_unitType;
        }
        
        /// <summary>
        /// Gets or sets the type of the unit.
        /// </summary>
        /// <value>The type of the unit.</value>
        [Category("Appearance")]
        [DefaultValue("UnitType")]
        public string UnitType
        {
            get { return m_unitType; }
            set { m_unitType = value; }
        }

        #region Clone

        /// <summary>
        /// When overridden in a derived class, creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new Object that is a copy of this instance.
        /// </returns>
        public override object Clone()
        {
            return new UnitColumnStyle(this);
        }

        #endregion
    }

}
