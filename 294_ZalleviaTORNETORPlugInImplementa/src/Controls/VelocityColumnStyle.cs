using System;
using Zallevia.EditorSDK.Forms.Grid;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    public class VelocityColumnStyle : AxisColumnStyle
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VelocityColumnStyle"/> class using 
        /// the properties of the <see cref="VelocityColumnStyle"/> class.
        /// </summary>
        public VelocityColumnStyle()
            : base(new ColHeaderCellStyle(), new VelocityCellStyle())
        {
        }

        /// <summary>
        /// Constructor for <see cref="VelocityColumnStyle"/> objects.
        /// Initializes an instance of the <see cref="VelocityColumnStyle"/> class with the specified source.
        /// </summary>
        /// <param name="source">The source.</param>
        public VelocityColumnStyle(VelocityColumnStyle source)
            : base(source)
        {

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
            return new VelocityColumnStyle(this);
        }

        #endregion
    }
}
