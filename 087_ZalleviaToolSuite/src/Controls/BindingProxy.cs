/*
 * Holds one arbitrary object in its Data dependency property. Because the class is a Freezable, it
 * can be declared as a resource and still take a binding on Data.
 */
namespace Zallevia.ToolSuite.Controls
{
    using System.Windows;

    public class BindingProxy : Freezable
    {
        /// <summary>
        /// Freezable needs this factory to build clones, so copies stay BindingProxy instances.
        /// </summary>
        protected override Freezable CreateInstanceCore() 
        {
            return new BindingProxy();
        }

        public object Data
        {
            get { return (object)this.GetValue(DataProperty); }
            set { this.SetValue(DataProperty, value); }
        }

        /// <summary>
        /// Data defaults to null until it is bound or set.
        /// </summary>
        public static readonly DependencyProperty DataProperty =
            DependencyProperty.Register("Data", typeof(object), typeof(BindingProxy), new UIPropertyMetadata(null));
    }
}
