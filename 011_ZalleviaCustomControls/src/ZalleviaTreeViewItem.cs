/*
 * A TreeViewItem whose generated child containers are of the same type and are marked as
 * generated. GetItemFromContainer can then hand back either the data item or the item itself.
 * OnApplyTemplate links the template's PART_Expander button to PART_ItemsHost. A separately
 * registered IsSelected property is exposed through static Get/Set accessors.
 */
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.CustomControls
{
    public class ZalleviaTreeViewItem : TreeViewItem
    {
        private ExpanderToggleButton _expander;
        private FrameworkElement _itemsHost;

        /// <summary>
        /// GetIsSelected and SetIsSelected use this property, registered on this type with a false
        /// default, not the IsSelected property inherited from TreeViewItem.
        /// </summary>
        public static readonly DependencyProperty IsSelectedProperty;


        static ZalleviaTreeViewItem()
        {
            IsSelectedProperty = DependencyProperty.Register("IsSelected", typeof(bool), typeof(ZalleviaTreeViewItem),
                new PropertyMetadata(false));

            DefaultStyleKeyProperty.OverrideMetadata(typeof(ZalleviaTreeViewItem),
                new FrameworkPropertyMetadata(typeof(ZalleviaTreeViewItem)));
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            if (Template != null)
            {
                _expander = Template.FindName("PART_Expander", this) as ExpanderToggleButton;
                _itemsHost = Template.FindName("PART_ItemsHost", this) as FrameworkElement;

                // The two parts are linked only when the template supplies both with the expected
                // types. Otherwise the expander is left unlinked.
                if (_expander != null && _itemsHost != null)
                {
                    _expander.Target = _itemsHost;
                }
            }
        }

        /// <summary>
        /// True only for containers made by GetContainerForItemOverride, never for items declared
        /// directly as ZalleviaTreeViewItem.
        /// </summary>
        internal bool IsHostingContainer { get; set; }

        public object GetItemFromContainer()
        {
            // An item that is its own container is returned as is. A generated container returns
            // its DataContext instead.
            if (!IsHostingContainer)
                return this;

            return DataContext;
        }

        public static bool GetIsSelected(DependencyObject obj)
        {
            return (bool) obj.GetValue(IsSelectedProperty);
        }

        public static void SetIsSelected(DependencyObject obj, bool value)
        {
            obj.SetValue(IsSelectedProperty, value);
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            // Every nested level generates the same type, so the flag and template hookup apply at
            // any depth.
            return new ZalleviaTreeViewItem {IsHostingContainer = true};
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            // Items that already are ZalleviaTreeViewItem are used directly, keep
            // IsHostingContainer false and so return themselves.
            return item is ZalleviaTreeViewItem;
        }
    }
}
