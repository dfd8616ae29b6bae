/*
 * Ribbon button that carries a toolbar status, a status tooltip, an optional issue count and an
 * animation switch as dependency properties for its style to bind to, and that suppresses its
 * context menu. The static constructor points the default style key at this type, so its look
 * comes from a style keyed to RibbonToolBarButton rather than from the inherited RibbonButton
 * style.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Ribbon;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.Base.Controls.Ribbon
{
    [ExcludeFromCodeCoverage]
    public class RibbonToolBarButton : RibbonButton
    {
        static RibbonToolBarButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RibbonToolBarButton), new FrameworkPropertyMetadata(typeof(RibbonToolBarButton)));
        }

        public RibbonToolBarButton()
        {
            ContextMenuOpening += RibbonToolBarButton_ContextMenuOpening;
        }

        /// <summary>
        /// Defaults to None, the enum's first member.
        /// </summary>
        public static readonly DependencyProperty ToolBarControlStatusProperty = DependencyProperty.Register(nameof(ToolBarControlStatus),
            typeof(ToolBarControlStatusEnum),
            typeof(RibbonToolBarButton),
            new PropertyMetadata(default(ToolBarControlStatusEnum)));

        public static readonly DependencyProperty ToolBarControlStatusToolTipProperty =
            DependencyProperty.Register(nameof(ToolBarControlStatusToolTip), typeof(string), typeof(RibbonToolBarButton), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty AnimationEnabledProperty = DependencyProperty.Register(nameof(AnimationEnabled),
            typeof(bool),
            typeof(RibbonToolBarButton),
            new PropertyMetadata(true));

        public bool AnimationEnabled
        {
            get => (bool)GetValue(AnimationEnabledProperty);
            set => SetValue(AnimationEnabledProperty, value);
        }

        /// <summary>
        /// Nullable so that no value, the default, can be told apart from a count of zero; the
        /// unsigned type rules out negative counts.
        /// </summary>
        public static readonly DependencyProperty IssueCountProperty = DependencyProperty.Register(nameof(IssueCount),
            typeof(uint?),
            typeof(RibbonToolBarButton),
            new PropertyMetadata(null));

        public uint? IssueCount
        {
            get => (uint?)GetValue(IssueCountProperty);
            set => SetValue(IssueCountProperty, value);
        }

        public ToolBarControlStatusEnum ToolBarControlStatus
        {
            get => (ToolBarControlStatusEnum)GetValue(ToolBarControlStatusProperty);
            set => SetValue(ToolBarControlStatusProperty, value);
        }

        public string ToolBarControlStatusToolTip
        {
            get => (string)GetValue(ToolBarControlStatusToolTipProperty);
            set => SetValue(ToolBarControlStatusToolTipProperty, value);
        }

        private void RibbonToolBarButton_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // Marking the event handled cancels the opening, so right-clicking shows no context
            // menu, including the one Ribbon controls offer by default.
            e.Handled = true;
        }
    }
}
