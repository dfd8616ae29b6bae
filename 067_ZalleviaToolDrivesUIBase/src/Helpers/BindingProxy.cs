/*
 * Stores any object, null by default, in the Data dependency property of a Freezable, so that XAML
 * bindings can read and write it through this proxy.
 */
using System.Windows;

namespace Zallevia.Tool.Drives.UIBase.Helpers
{
    public class BindingProxy : Freezable
    {
        public static readonly DependencyProperty DataProperty =
            DependencyProperty.Register("Data", typeof(object), typeof(BindingProxy), new UIPropertyMetadata(null));

        public object Data
        {
            get => GetValue(DataProperty);
            set => SetValue(DataProperty, value);
        }

        /// <summary>
        /// Freezable cloning starts from the instance returned here, so it must be a new
        /// BindingProxy.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new BindingProxy();
        }
    }
}
