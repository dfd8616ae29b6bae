/*
 * Items control for a sub-section of parameters, with a Header and three flags whose defaults are
 * IsExpanded true, IsOptional false and IsActive true. Its ValueWidth and UnitWidth are the
 * inherited column-width properties of ParameterViewer, so setting them here sizes the value and
 * unit columns of every viewer nested inside that has no width of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.Parameter.Views
{
    public class ParameterSubGroup : ItemsControl
    {
        public static readonly DependencyProperty HeaderProperty;
        public static readonly DependencyProperty IsExpandedProperty;
        public static readonly DependencyProperty IsOptionalProperty;
        public static readonly DependencyProperty IsActiveProperty;
        public static readonly DependencyProperty ValueWidthProperty;
        public static readonly DependencyProperty UnitWidthProperty;

        static ParameterSubGroup()
        {
            HeaderProperty = DependencyProperty.Register("Header", typeof(object), typeof(ParameterSubGroup), null);
            IsExpandedProperty = DependencyProperty.Register("IsExpanded", typeof(bool), typeof(ParameterSubGroup), new UIPropertyMetadata(true));
            IsOptionalProperty = DependencyProperty.Register("IsOptional", typeof(bool), typeof(ParameterSubGroup), new UIPropertyMetadata(false));
            IsActiveProperty = DependencyProperty.Register("IsActive", typeof(bool), typeof(ParameterSubGroup), new UIPropertyMetadata(true));
            // AddOwner shares ParameterViewer's attached width properties, keeping their defaults
            // of 120 and 40 pixels and their inheritance.
            ValueWidthProperty = ParameterViewer.ValueWidthProperty.AddOwner(typeof (ParameterSubGroup));
            UnitWidthProperty = ParameterViewer.UnitWidthProperty.AddOwner(typeof (ParameterSubGroup));

            DefaultStyleKeyProperty.OverrideMetadata(typeof(ParameterSubGroup), new FrameworkPropertyMetadata(typeof(ParameterSubGroup)));
        }

        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public bool IsExpanded
        {
            get { return (bool)GetValue(IsExpandedProperty); }
            set { SetValue(IsExpandedProperty, value); }
        }

        public bool IsOptional
        {
            get { return (bool)GetValue(IsOptionalProperty); }
            set { SetValue(IsOptionalProperty, value); }
        }

        public bool IsActive
        {
            get { return (bool)GetValue(IsActiveProperty); }
            set { SetValue(IsActiveProperty, value); }
        }

        /// <summary>
        /// With nothing set here, this returns the inherited width, so a sub group inside another
        /// reports the outer group's width.
        /// </summary>
        public GridLength ValueWidth
        {
            get { return (GridLength) GetValue(ValueWidthProperty); }
            set { SetValue(ValueWidthProperty, value); }
        }

        public GridLength UnitWidth
        {
            get { return (GridLength) GetValue(UnitWidthProperty); }
            set { SetValue(UnitWidthProperty, value); }
        }
    }
}
