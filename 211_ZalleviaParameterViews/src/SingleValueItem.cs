/*
 * Control that shows one named value with a unit and an icon, all for its style to display. Name,
 * value and unit are plain properties of this control that default to null and are not inherited,
 * unlike the ParameterProperties set used by the viewer controls.
 */
using System.Windows;
using System.Windows.Controls;
using Zallevia.Theme;

namespace Zallevia.Parameter.Views
{
    public class SingleValueItem : Control
    {
        public static readonly DependencyProperty ItemNameProperty;
        public static readonly DependencyProperty ItemValueProperty;
        public static readonly DependencyProperty ItemUnitProperty;
        public static readonly DependencyProperty IconProperty;

        static SingleValueItem()
        {
            // Registered with plain Register, so a value must be set on this control itself and
            // never flows in from an ancestor.
            ItemNameProperty = DependencyProperty.Register("ItemName", typeof(object), typeof(SingleValueItem), new PropertyMetadata(null));
            ItemValueProperty = DependencyProperty.Register("ItemValue", typeof(object), typeof(SingleValueItem), new PropertyMetadata(null));
            ItemUnitProperty = DependencyProperty.Register("ItemUnit", typeof(object), typeof(SingleValueItem), new PropertyMetadata(null));
            // The icon comes from the ZalleviaProperties owner, not ParameterProperties, so an Icon
            // set through ParameterProperties is not read here.
            IconProperty = ZalleviaProperties.IconProperty.AddOwner(typeof(SingleValueItem));

            DefaultStyleKeyProperty.OverrideMetadata(typeof(SingleValueItem), new FrameworkPropertyMetadata(typeof(SingleValueItem)));
        }

        /// <summary>
        /// ItemName, ItemValue and ItemUnit are typed object, so strings, numbers or elements are
        /// accepted without conversion.
        /// </summary>
        public object ItemName
        {
            get { return GetValue(ItemNameProperty); }
            set { SetValue(ItemNameProperty, value); }
        }

        public object ItemValue
        {
            get { return GetValue(ItemValueProperty); }
            set { SetValue(ItemValueProperty, value); }
        }

        public object ItemUnit
        {
            get { return GetValue(ItemUnitProperty); }
            set { SetValue(ItemUnitProperty, value); }
        }

        public object Icon
        {
            get { return GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }
    }
}
