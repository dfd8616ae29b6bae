/*
 * Turns one NotificationStatus dependency property into four bool dependency properties that XAML
 * can bind to directly. On each change of NotificationStatus, a static callback sets IsOk,
 * IsWarning and IsError so that at most one is true. IsDefined then tells whether any of them is.
 */
using System.Windows;
using System.Windows.Controls;
using Zallevia.ToolSuite.Core.Data;

namespace Zallevia.ToolSuite.TopologyEditor.Views
{
    public partial class NotificationStatusControlView
    {
        /// <summary>
        /// Only a callback is given, so the default is the enum's zero value, and setting that same
        /// value raises no callback. The four flags keep their false defaults until a different
        /// status arrives.
        /// </summary>
        public static readonly DependencyProperty NotificationStatusProperty = DependencyProperty.Register("NotificationStatus", typeof(NotificationStatus), typeof(NotificationStatusControlView), new PropertyMetadata(RecalculateStatusDependentProperties));

        public NotificationStatusControlView()
        {
            InitializeComponent();
        }

        public static readonly DependencyProperty IsOkProperty = DependencyProperty.Register("IsOk", typeof(bool), typeof(NotificationStatusControlView), new PropertyMetadata(false));

        public bool IsOk
        {
            get => (bool)GetValue(IsOkProperty);
            set => SetValue(IsOkProperty, value);
        }

        public static readonly DependencyProperty IsWarningProperty = DependencyProperty.Register("IsWarning", typeof(bool), typeof(NotificationStatusControlView), new PropertyMetadata(false));

        public bool IsWarning
        {
            get => (bool)GetValue(IsWarningProperty);
            set => SetValue(IsWarningProperty, value);
        }

        public static readonly DependencyProperty IsErrorProperty = DependencyProperty.Register("IsError", typeof(bool), typeof(NotificationStatusControlView), new PropertyMetadata(false));

        public bool IsError
        {
            get => (bool)GetValue(IsErrorProperty);
            set => SetValue(IsErrorProperty, value);
        }

        public static readonly DependencyProperty IsDefinedProperty = DependencyProperty.Register("IsDefined", typeof(bool), typeof(NotificationStatusControlView), new PropertyMetadata(false));

        public bool IsDefined
        {
            get => (bool)GetValue(IsDefinedProperty);
            set => SetValue(IsDefinedProperty, value);
        }

        public NotificationStatus NotificationStatus
        {
            get => (NotificationStatus)GetValue(NotificationStatusProperty);
            set => SetValue(NotificationStatusProperty, value);
        }

        private static void RecalculateStatusDependentProperties(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var userControl                                 = (NotificationStatusControlView)d;
            var notificationStatus = (NotificationStatus)e.NewValue;
            // Info maps to IsOk. Example: Warning sets IsWarning and IsDefined to true, while a
            // status other than Info, Warning or Error leaves all four false.
            userControl.IsOk       = notificationStatus == NotificationStatus.Info;
            userControl.IsWarning  = notificationStatus == NotificationStatus.Warning;
            userControl.IsError    = notificationStatus == NotificationStatus.Error;

            // This reads back the three flags just set, so it must come after them.
            userControl.IsDefined = userControl.IsOk || userControl.IsError || userControl.IsWarning;
        }
    }
}
