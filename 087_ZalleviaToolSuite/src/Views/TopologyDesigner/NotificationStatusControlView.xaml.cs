/*
 * Exposes a NotificationStatus dependency property and four boolean dependency properties derived
 * from it for bindings. Only NotificationStatus has a change callback. That callback maps the new
 * value onto IsOk, IsWarning and IsError, and sets IsDefined when any of the three is true. All
 * four flags default to false.
 */
using Zallevia.ToolSuite.Core.Data;
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.ToolSuite.Views.TopologyDesigner
{
    public partial class NotificationStatusControlView
    {
        /// <summary>
        /// The callback runs only when the value changes, so a status equal to the property's
        /// default leaves all four flags at false.
        /// </summary>
        public static readonly DependencyProperty NotificationStatusProperty
            = DependencyProperty.Register(nameof(NotificationStatus),
                typeof(NotificationStatus),
                typeof(NotificationStatusControlView),
                new PropertyMetadata(RecalculateStatusDependentProperties));

        public static readonly DependencyProperty IsOkProperty
            = DependencyProperty.Register(nameof(IsOk),
                typeof(bool),
                typeof(NotificationStatusControlView),
                new PropertyMetadata(false));

        public static readonly DependencyProperty IsWarningProperty
            = DependencyProperty.Register(nameof(IsWarning),
                typeof(bool),
                typeof(NotificationStatusControlView),
                new PropertyMetadata(false));

        public static readonly DependencyProperty IsErrorProperty
            = DependencyProperty.Register(nameof(IsError),
                typeof(bool),
                typeof(NotificationStatusControlView),
                new PropertyMetadata(false));

        public static readonly DependencyProperty IsDefinedProperty
            = DependencyProperty.Register(nameof(IsDefined),
                typeof(bool),
                typeof(NotificationStatusControlView),
                new PropertyMetadata(false));

        public NotificationStatusControlView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Like the other flags, this one can be set directly, but the next NotificationStatus
        /// change overwrites it.
        /// </summary>
        public bool IsOk
        {
            get => (bool)GetValue(IsOkProperty);
            set => SetValue(IsOkProperty, value);
        }

        public bool IsWarning
        {
            get => (bool)GetValue(IsWarningProperty);
            set => SetValue(IsWarningProperty, value);
        }

        public bool IsError
        {
            get => (bool)GetValue(IsErrorProperty);
            set => SetValue(IsErrorProperty, value);
        }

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
            // The cast holds because the callback is registered only for this control type.
            var statusControl = (NotificationStatusControlView)d;
            var newNotificationStatus = (NotificationStatus)e.NewValue;
            // Ok maps to IsOk, HasErrorsOrWarningsInFunctions to IsWarning and
            // HasErrorsOrWarningsInDevice to IsError; any other status clears all three.
            statusControl.IsOk = newNotificationStatus == NotificationStatus.Ok;
            statusControl.IsWarning = newNotificationStatus == NotificationStatus.HasErrorsOrWarningsInFunctions;
            statusControl.IsError = newNotificationStatus == NotificationStatus.HasErrorsOrWarningsInDevice;
            // IsDefined is computed from the three flags just assigned, so it must stay after
            // them; it is false exactly when the status is none of the three mapped values.
            statusControl.IsDefined = statusControl.IsOk || statusControl.IsError || statusControl.IsWarning;
        }
    }
}
