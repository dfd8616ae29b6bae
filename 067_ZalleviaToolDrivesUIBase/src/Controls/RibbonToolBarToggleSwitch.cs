/*
 * A ribbon check box that never opens a context menu and carries four extra dependency properties:
 * a status value, a tooltip text for that status, and texts for the off and on states. This class
 * only stores those values and reads none of them.
 */
using System;
using System.Windows;
using System.Windows.Controls.Ribbon;
using Zallevia.Tool.Drives.UIBase.Helpers;


namespace Zallevia.Tool.Drives.UIBase.Controls
{
    public class RibbonToolBarToggleSwitch : RibbonCheckBox
    {
        /// <summary>
        /// Subscribes in the constructor, so every instance suppresses its context menu from the
        /// start.
        /// </summary>
        public RibbonToolBarToggleSwitch()
        {
            ContextMenuOpening += RibbonToolBarToggleSwitch_ContextMenuOpening;
        }

        /// <summary>
        /// Marking the event handled stops the context menu from opening for this control.
        /// </summary>
        private void RibbonToolBarToggleSwitch_ContextMenuOpening(object sender, System.Windows.Controls.ContextMenuEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Defaults to the enum's zero value; the three text properties below default to an empty
        /// string.
        /// </summary>
        public static readonly DependencyProperty ToolBarControlStatusProperty =
            DependencyProperty.Register("ToolBarControlStatus", typeof(ToolBarControlStatusEnum), typeof(RibbonToolBarToggleSwitch),
                new PropertyMetadata(default(ToolBarControlStatusEnum)));

        public ToolBarControlStatusEnum ToolBarControlStatus
        {
            get => (ToolBarControlStatusEnum)GetValue(ToolBarControlStatusProperty);
            set => SetValue(ToolBarControlStatusProperty, value);
        }

        public static readonly DependencyProperty ToolBarControlStatusToolTipProperty =
            DependencyProperty.Register("ToolBarControlStatusToolTip", typeof(String), typeof(RibbonToolBarToggleSwitch),
                new PropertyMetadata(String.Empty));

        public String ToolBarControlStatusToolTip
        {
            get => (String)GetValue(ToolBarControlStatusToolTipProperty);
            set => SetValue(ToolBarControlStatusToolTipProperty, value);
        }

        public static readonly DependencyProperty TextOffProperty =
            DependencyProperty.Register("TextOff", typeof(String), typeof(RibbonToolBarToggleSwitch),
                new PropertyMetadata(String.Empty));

        public String TextOff
        {
            get => (String)GetValue(TextOffProperty);
            set => SetValue(TextOffProperty, value);
        }

        public static readonly DependencyProperty TextOnProperty =
            DependencyProperty.Register("TextOn", typeof(String), typeof(RibbonToolBarToggleSwitch),
                new PropertyMetadata(String.Empty));

        public String TextOn
        {
            get => (String)GetValue(TextOnProperty);
            set => SetValue(TextOnProperty, value);
        }
    }
}
