using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Zallevia.Common.AboutSupport.Scroller
{
    /// <summary>
    /// Custom designer to hide properties to external callers.
    /// </summary>
    internal class ScrollerControlDesigner : ScrollableControlDesigner
    {
        /// <summary>
        /// Adjusts the set of properties the component exposes through a <see cref="T:System.ComponentModel.PropertyDescriptor"/>.
        /// </summary>
        /// <param name="properties">An <see cref="T:System.Collections.IDictionary"/> containing the properties for the class of the component.</param>
        protected override void PreFilterProperties(System.Collections.IDictionary properties)
        {
            base.PreFilterProperties(properties);
            properties.Remove("AllowDrop");
            properties.Remove("AutoScroll");
            properties.Remove("AutoScrollMargin");
            properties.Remove("AutoScrollMinSize");
            properties.Remove("AutoSize");
            properties.Remove("AutoSizeMode");
            properties.Remove("AutoValidate");
            properties.Remove("BackgroundImageLayout");
            properties.Remove("CausesValidation");
            properties.Remove("Font");
            properties.Remove("FontColor");
            properties.Remove("ForeColor");
            properties.Remove("IsScrolling");
            properties.Remove("Margin");
            properties.Remove("MaximumSize");
            properties.Remove("MinimumSize");
            properties.Remove("Padding");
            properties.Remove("TabIndex");
            properties.Remove("TabStop");
        }
    }
}
