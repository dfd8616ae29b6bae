/*
 * Content control that carries the same status, issue count and animation flag as
 * RibbonToolBarButton, so a template can show status information around arbitrary content; it has
 * no logic of its own and no default style key override.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.Base.Controls.Ribbon
{
    [ExcludeFromCodeCoverage]
    public class ToolBarElementInfoControl : ContentControl
    {
        /// <summary>
        /// Status defaults to None, the first enum member.
        /// </summary>
        public static readonly DependencyProperty ToolBarControlStatusProperty = DependencyProperty.Register(nameof(ToolBarControlStatus),
            typeof(ToolBarControlStatusEnum),
            typeof(ToolBarElementInfoControl),
            new PropertyMetadata(default(ToolBarControlStatusEnum)));

        /// <summary>
        /// Null by default, which keeps no count distinct from a count of zero.
        /// </summary>
        public static readonly DependencyProperty IssueCountProperty = DependencyProperty.Register(nameof(IssueCount),
            typeof(uint?),
            typeof(ToolBarElementInfoControl),
            new PropertyMetadata(null));

        /// <summary>
        /// Starts true, so the flag reads true unless a binding or setter turns it off.
        /// </summary>
        public static readonly DependencyProperty AnimationEnabledProperty = DependencyProperty.Register(nameof(AnimationEnabled),
            typeof(bool),
            typeof(ToolBarElementInfoControl),
            new PropertyMetadata(true));

        public bool AnimationEnabled
        {
            get => (bool)GetValue(AnimationEnabledProperty);
            set => SetValue(AnimationEnabledProperty, value);
        }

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
    }
}
