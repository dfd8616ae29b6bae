using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Zallevia.EditorSDK.Forms.Grid;

namespace Zallevia.Scan.Forms.Options
{
    /// <summary>
    /// Offers an opportunity to edit in PropertyGrid using Events.
    /// The Class UICustomEventEditor must be set to one property parameter as an attribute.
    /// The event function can use parameter CustomPropertyDescriptor like that:
    /// [Editor(typeof(UICustomEventEditor), typeof(UITypeEditor))]
    /// [UICustomEventEditor.Delegate(path2)]
    /// public object path2(object sender, EventArgs e){ ... }
    /// </summary>
    public class UICustomEventEditor : UITypeEditor
    {
        public delegate object OnClick(object sender, EventArgs e);
        private OnClick m_MethodDelegate;
        private CustomPropertyDescriptor m_sender;

        /// <summary>
        /// Modal shows the ellipsis button; read-only properties and calls without an instance get
        /// no button.
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            //is method for button shown in propertygrid
            if (context != null && context.Instance != null)
                if (context.PropertyDescriptor.IsReadOnly == false) //show the button only when it is enabled
                    return UITypeEditorEditStyle.Modal;
            return UITypeEditorEditStyle.None;
        }

        [RefreshProperties(RefreshProperties.All)]
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Without a context, provider or instance, the base editor returns the value
            // unchanged.
            if ((context == null) || (provider == null) || (context.Instance == null))
                return base.EditValue(provider, value);
            // Delegate and sender are resolved on the first edit, and this editor instance reuses
            // them afterwards.
            if (m_MethodDelegate == null)
            {
                // The property must carry a DelegateAttribute; otherwise attr is null and the next
                // line throws.
                DelegateAttribute attr = (DelegateAttribute)context.PropertyDescriptor.Attributes[typeof(DelegateAttribute)];
                m_MethodDelegate = attr.GetMethod;
            }
            if (m_sender == null)
            {
                // Sender stays null if the descriptor is not a CustomPropertyDescriptor.
                m_sender = context.PropertyDescriptor as CustomPropertyDescriptor;
            }
            // Whatever the delegate returns becomes the new property value; EventArgs is always
            // null.
            return m_MethodDelegate(m_sender, null);
        }

        [AttributeUsage(AttributeTargets.Property)]
        public class DelegateAttribute : Attribute
        {
            private readonly OnClick m_MethodDelegate;
            public OnClick GetMethod { get { return m_MethodDelegate; } }

            public DelegateAttribute(OnClick MethodDelegate)
            {
                m_MethodDelegate = MethodDelegate;
            }
        }
    }
}
