/*
 * Items control for a group of parameters that adds a Header and an InformationBar for its style
 * to show; both take any object, default to null and are not inherited.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.Parameter.Views
{
    public class ParameterGroup : ItemsControl
    {
        public static readonly DependencyProperty HeaderProperty;
        public static readonly DependencyProperty InformationBarProperty;

        static ParameterGroup()
        {
            // Null metadata leaves the default at null, the same as the explicit null metadata of
            // InformationBar.
            HeaderProperty = DependencyProperty.Register("Header", typeof(Object), typeof(ParameterGroup), null);
            InformationBarProperty = DependencyProperty.Register("InformationBar", typeof(Object), typeof(ParameterGroup), new PropertyMetadata(null));
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ParameterGroup),
                new FrameworkPropertyMetadata(typeof(ParameterGroup)));
        }

        public Object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public Object InformationBar
        {
            get { return GetValue(InformationBarProperty); }
            set { SetValue(InformationBarProperty, value); }
        }
    }
}
