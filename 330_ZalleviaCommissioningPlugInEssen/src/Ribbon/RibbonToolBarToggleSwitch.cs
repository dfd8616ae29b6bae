/*
 * Ribbon checkbox used as a toggle switch, with off and on labels, a toolbar status and a status
 * tooltip as dependency properties, and with its context menu suppressed as in
 * RibbonToolBarButton. No default style key is overridden, so the key stays that of RibbonCheckBox
 * and any switch look has to come from an explicitly applied or implicit style.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Ribbon;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.Base.Controls.Ribbon
{
    [ExcludeFromCodeCoverage]
    public class RibbonToolBarToggleSwitch : RibbonCheckBox
    {
        public RibbonToolBarToggleSwitch()
        {
            ContextMenuOpening += RibbonToolBarToggleSwitch_ContextMenuOpening;
        }

        private void RibbonToolBarToggleSwitch_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // Cancels every context menu opening on the switch by marking the event handled.
            e.Handled = true;
        }

        /// <summary>
        /// Unlike RibbonToolBarButton this type has no IssueCount or AnimationEnabled properties;
        /// the status defaults to None.
        /// </summary>
        public static readonly DependencyProperty ToolBarControlStatusProperty = DependencyProperty.Register(nameof(ToolBarControlStatus),
            typeof(ToolBarControlStatusEnum),
            typeof(RibbonToolBarToggleSwitch),
            new PropertyMetadata(default(ToolBarControlStatusEnum)));

        public ToolBarControlStatusEnum ToolBarControlStatus
        {
            get => (ToolBarControlStatusEnum)GetValue(ToolBarControlStatusProperty);
            set => SetValue(ToolBarControlStatusProperty, value);
        }

        public static readonly DependencyProperty ToolBarControlStatusToolTipProperty = DependencyProperty.Register(nameof(ToolBarControlStatusToolTip),
            typeof(string),
            typeof(RibbonToolBarToggleSwitch),
            new PropertyMetadata(string.Empty));

        public string ToolBarControlStatusToolTip
        {
            get => (string)GetValue(ToolBarControlStatusToolTipProperty);
            set => SetValue(ToolBarControlStatusToolTipProperty, value);
        }

        /// <summary>
        /// Both labels default to an empty string rather than null, so bindings that display them
        /// show nothing until they are set.
        /// </summary>
        public static readonly DependencyProperty TextOffProperty = DependencyProperty.Register(nameof(TextOff), typeof(string), typeof(RibbonToolBarToggleSwitch),
            new PropertyMetadata(string.Empty));

        public string TextOff
        {
            get => (string)GetValue(TextOffProperty);
            set => SetValue(TextOffProperty, value);
        }

        public static readonly DependencyProperty TextOnProperty = DependencyProperty.Register(nameof(TextOn), typeof(string), typeof(RibbonToolBarToggleSwitch),
            new PropertyMetadata(string.Empty));

        public string TextOn
        {
            get => (string)GetValue(TextOnProperty);
            set => SetValue(TextOnProperty, value);
        }
    }
}
