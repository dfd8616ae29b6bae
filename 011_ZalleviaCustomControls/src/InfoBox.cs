/*
 * A headered message box with an InfoType for styling that can be dismissed by a close button
 * inside it. A click bubbling up as CloseButton.CloseButtonClickEvent sets IsCollapsed. Each
 * change to IsCollapsed then runs ExpandCollapseAnimation on the template root border named
 * PART_templateRoot. OnApplyTemplate finds that border and applies a collapsed state that was set
 * before the template existed.
 */
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.CustomControls
{
    public class InfoBox : HeaderedContentControl
    {
        public static readonly DependencyProperty InfoTypeProperty;
        public static readonly DependencyProperty IsCollapsedProperty;

        static InfoBox()
        {
            InfoTypeProperty = DependencyProperty.Register("InfoType", typeof(InfoType), typeof(InfoBox),
                new PropertyMetadata(InfoType.Info));
            IsCollapsedProperty = DependencyProperty.Register("IsCollapsed", typeof(bool), typeof(InfoBox),
                new PropertyMetadata(false, IsCollapsedChanged));

            DefaultStyleKeyProperty.OverrideMetadata(typeof(InfoBox),
                new FrameworkPropertyMetadata(typeof(InfoBox)));
        }

        /// <summary>
        /// Stays null until a template with a Border named PART_templateRoot is applied, and
        /// IsCollapsedChanged does nothing while it is null.
        /// </summary>
        private Border _templateRoot;

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            AddHandler(CloseButton.CloseButtonClickEvent, new RoutedEventHandler(CloseButtonClick));

            if (Template != null)
            {
                _templateRoot = Template.FindName("PART_templateRoot", this) as Border;
            }

            // Only the collapsed state is replayed here, because a freshly built template starts
            // expanded.
            if (_templateRoot != null && IsCollapsed)
            {
                ExpandCollapseAnimation.Collapse(_templateRoot);
            }
        }

        void CloseButtonClick(object sender, RoutedEventArgs e)
        {
            // Only events whose reported Source is an InfoBox are acted on. Close clicks that
            // report some other element as source pass on unhandled.
            if (!(e.Source is InfoBox))
                return;

            // Marking the event handled stops it from also dismissing an enclosing InfoBox further
            // up the tree.
            e.Handled = true;
            SetValue(IsCollapsedProperty, true);
        }

        public InfoType InfoType
        {
            get => (InfoType) GetValue(InfoTypeProperty);
            set => SetValue(InfoTypeProperty, value);
        }

        public bool IsCollapsed
        {
            get => (bool) GetValue(IsCollapsedProperty);
            set => SetValue(IsCollapsedProperty, value);
        }

        private static void IsCollapsedChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            if (!(source is InfoBox infoBox))
                return;

            // Changes before the template is applied are picked up in OnApplyTemplate.
            if (infoBox._templateRoot == null)
                return;


            if ((bool)args.NewValue)
            {
                // True collapses the root and false expands it again, so setting IsCollapsed back
                // to false from code brings a dismissed box back.
                ExpandCollapseAnimation.Collapse(infoBox._templateRoot);
            }
            else
            {
                ExpandCollapseAnimation.Expand(infoBox._templateRoot);
            }
        }
    }
}
