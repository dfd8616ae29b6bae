/*
 * A WPF user control that exposes a device's OnlineStatus as a dependency property and mirrors it
 * into three boolean dependency properties for the XAML to bind to. Setting OnlineStatus, directly
 * or through a binding, runs the change callback. The callback sets at most one flag to true and
 * the others to false. The flags can also be set on their own, and then they disagree with
 * OnlineStatus until it changes again.
 */
using System.Windows;
using System.Windows.Controls;
using Zallevia.ToolSuite.Core.Data;


namespace Zallevia.ToolSuite.Views.TopologyDesigner
{
    /// <summary>
    /// Interaction logic for DeviceStatusControlView.xaml
    /// </summary>
    public partial class DeviceStatusControlView : UserControl
    {

        /// <summary>
        /// No default value is given, so OnlineStatus starts at the enum's default and the callback
        /// runs only once a different value is set. Until then all three flags keep their false
        /// defaults, even if that starting value is a connected state.
        /// </summary>
        public static readonly DependencyProperty OnlineStatusProperty
            = DependencyProperty.Register("OnlineStatus", typeof(DeviceOnlineStatus), 
            typeof(DeviceStatusControlView), new PropertyMetadata(RecalculateStatusDependentProperties));

        public static readonly DependencyProperty IsConnectedProperty
            = DependencyProperty.Register("IsConnected", typeof(bool),
            typeof(DeviceStatusControlView), new PropertyMetadata(false));

        public static readonly DependencyProperty IsConnectedWithFailuresProperty
            = DependencyProperty.Register("IsConnectedWithFailures", typeof(bool),
                typeof(DeviceStatusControlView), new PropertyMetadata(false));

        public static readonly DependencyProperty IsConnectedWithWarningsProperty
            = DependencyProperty.Register("IsConnectedWithWarnings", typeof(bool),
                typeof(DeviceStatusControlView), new PropertyMetadata(false));

        public DeviceStatusControlView()
        {
            InitializeComponent();
        }

        public bool IsConnected
        {
            get
            {
                return (bool)GetValue(IsConnectedProperty);
            }
            set
            {
                SetValue(IsConnectedProperty, value);
            }
        }

        public bool IsConnectedWithFailures
        {
            get { return (bool)GetValue(IsConnectedWithFailuresProperty); }
            set { SetValue(IsConnectedWithFailuresProperty, value); }
        }

        public bool IsConnectedWithWarnings
        {
            get { return (bool)GetValue(IsConnectedWithWarningsProperty); }
            set { SetValue(IsConnectedWithWarningsProperty, value); }
        }
        public DeviceOnlineStatus OnlineStatus
        {
            get
            {
                return (DeviceOnlineStatus)GetValue(OnlineStatusProperty);
            }
            set
            {
                SetValue(OnlineStatusProperty, value);
            }
        }

        /// <summary>
        /// Compares e.NewValue with each connected state. For example, ConnectedWithWarnings yields
        /// false, false, true, and any other status clears all three flags.
        /// </summary>
        private static void RecalculateStatusDependentProperties(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The cast holds because the property is registered with this control type as its
            // owner.
            var device = (DeviceStatusControlView)d;
            device.IsConnected = (DeviceOnlineStatus)e.NewValue == DeviceOnlineStatus.Connected;
            device.IsConnectedWithFailures = (DeviceOnlineStatus)e.NewValue == DeviceOnlineStatus.ConnectedWithFailures;
            device.IsConnectedWithWarnings = (DeviceOnlineStatus)e.NewValue == DeviceOnlineStatus.ConnectedWithWarnings;
        }
    }
}
