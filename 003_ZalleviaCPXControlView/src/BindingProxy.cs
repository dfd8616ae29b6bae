/*
 * Gives a bindable Data value to markup that cannot reach a DataContext, because a Freezable
 * placed in resources can still take part in bindings.
 */
using System.Windows;

namespace Zallevia.CPX.Control.View
{
    public class BindingProxy : Freezable
    {

        protected override Freezable CreateInstanceCore()
        {
            return new BindingProxy();
        }

        public object Data
        {
            get { return this.GetValue(DataProperty); }
            set { this.SetValue(DataProperty, value); }
        }

        public static readonly DependencyProperty DataProperty =
            DependencyProperty.Register("Data", typeof(object), typeof(BindingProxy));
    }
}
