/*
 * Items control with no behaviour of its own; it only points its default style key at its own
 * theme style.
 */
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.Parameter.Views
{
    public class ParameterList : ItemsControl
    {
        static ParameterList()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ParameterList), 
                new FrameworkPropertyMetadata(typeof(ParameterList)));
        }
    }
}
