/*
 * Property-grid editor that hands editing to a callback named on the property itself. A
 * DelegateAttribute on the property supplies an OnClick delegate, and EditValue calls it with the
 * property's descriptor as sender and returns whatever it yields as the new value.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace Zallevia.Scan.Forms.Options
{
    public class UICustomEventEditor : UITypeEditor
    {
        [AttributeUsage(AttributeTargets.Property)]
        public class DelegateAttribute : Attribute
        {
            private readonly OnClick m_MethodDelegate;

            public OnClick GetMethod
            {
                get { return m_MethodDelegate; }
            }

            public DelegateAttribute(OnClick MethodDelegate)
            {
                m_MethodDelegate = MethodDelegate;
            }
        }

        public delegate object OnClick(object sender, EventArgs e);

        /// <summary>
        /// Filled on the first EditValue call and reused by later calls on this editor instance.
        /// </summary>
        private OnClick m_MethodDelegate;
        private CustomPropertyDescriptor m_sender;

        /// <summary>
        /// Modal only for a writable property with a live instance; otherwise None.
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            if ((context != null) && (context.Instance != null))
            {
                if (!context.PropertyDescriptor.IsReadOnly)
                {
                    return UITypeEditorEditStyle.Modal;
                }
            }

            return UITypeEditorEditStyle.None;
        }

        [RefreshProperties(RefreshProperties.All)]
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if ((context == null) || (provider == null) || context.Instance == null)
            {
                return base.EditValue(provider, value);
            }

            if (m_MethodDelegate == null)
            {
                // The property must carry a DelegateAttribute; without one the cast gives null and
                // reading GetMethod throws.
                DelegateAttribute t_Attribute = ((DelegateAttribute) (context.PropertyDescriptor.Attributes[typeof(DelegateAttribute)]));
                m_MethodDelegate = t_Attribute.GetMethod;
            }

            if (m_sender == null)
            {
                // Null when the descriptor is not a CustomPropertyDescriptor.
                m_sender = context.PropertyDescriptor as CustomPropertyDescriptor;
            }

            return m_MethodDelegate(m_sender, null);
        }
    }
}
