/*
 * An IPv4 address editor whose template shows four text boxes bound to the string properties
 * Octet0–Octet3, with IpAddress as the two-way result. Typing into an octet runs
 * PropertyChangedCallback. It reverts text that is not a byte, and otherwise rebuilds IpAddress
 * when all four octets parse, or sets it to null. Setting IpAddress from outside writes the four
 * octet strings back. The _settingOctets flag stops those writes from rebuilding IpAddress
 * part-way through. Handlers added on the control move focus between octet boxes on digits,
 * arrows, backspace and period. A pasting handler accepts a whole dotted address at once.
 */
using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace Zallevia.CustomControls
{
    public class ZalleviaIpBox : Control
    {
        public static readonly DependencyProperty IsValidProperty;
        public static readonly DependencyProperty IsCriticalProperty;
        public static readonly DependencyProperty Octet0Property;
        public static readonly DependencyProperty Octet1Property;
        public static readonly DependencyProperty Octet2Property;
        public static readonly DependencyProperty Octet3Property;
        public static readonly DependencyProperty IpAddressProperty;
        public static readonly DependencyProperty IsReadOnlyProperty;

        /// <summary>
        /// True only while IpAddressPropertyChangedCallback is writing the four octets, so partial
        /// octet sets are not turned back into an address.
        /// </summary>
        private bool _settingOctets;


        static ZalleviaIpBox()
        {
            // IsValid defaults to true and IsCritical to false. They are only carried for styling
            // and nothing in this class reads them.
            IsValidProperty = DependencyProperty.RegisterAttached("IsValid", typeof(bool), typeof(ZalleviaIpBox),
                new PropertyMetadata(true));
            IsCriticalProperty =
                DependencyProperty.RegisterAttached("IsCritical", typeof(bool), typeof(ZalleviaIpBox),
                    new PropertyMetadata(false));
            // All four octets share one change callback and start empty, which leaves IpAddress
            // null.
            Octet0Property = DependencyProperty.Register("Octet0", typeof(string), typeof(ZalleviaIpBox),
                new PropertyMetadata("", PropertyChangedCallback));
            Octet1Property = DependencyProperty.Register("Octet1", typeof(string), typeof(ZalleviaIpBox),
                new PropertyMetadata("", PropertyChangedCallback));
            Octet2Property = DependencyProperty.Register("Octet2", typeof(string), typeof(ZalleviaIpBox),
                new PropertyMetadata("", PropertyChangedCallback));
            Octet3Property = DependencyProperty.Register("Octet3", typeof(string), typeof(ZalleviaIpBox),
                new PropertyMetadata("", PropertyChangedCallback));
            // BindsTwoWayByDefault makes a plain binding on IpAddress write typed addresses back
            // to the source.
            IpAddressProperty = DependencyProperty.Register("IpAddress", typeof(IPAddress), typeof(ZalleviaIpBox),
                new FrameworkPropertyMetadata
                {
                    DefaultValue = null,
                    BindsTwoWayByDefault = true,
                    PropertyChangedCallback = IpAddressPropertyChangedCallback
                });
            IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(ZalleviaIpBox),
                new FrameworkPropertyMetadata
                {
                    DefaultValue = false,
                    BindsTwoWayByDefault = true,
                });

            DefaultStyleKeyProperty.OverrideMetadata(typeof(ZalleviaIpBox),
                new FrameworkPropertyMetadata(typeof(ZalleviaIpBox)));
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Removing before adding keeps a second template application from attaching each
            // handler twice.
            RemoveHandler(GotFocusEvent, new RoutedEventHandler(OctetGotFocusEvent));
            RemoveHandler(PreviewKeyDownEvent, new RoutedEventHandler(OctetPreviewKeyDownEvent));
            RemoveHandler(PreviewKeyUpEvent, new RoutedEventHandler(OctetPreviewKeyUpEvent));
            DataObject.RemovePastingHandler(this, OnPasteIp);
            AddHandler(GotFocusEvent, new RoutedEventHandler(OctetGotFocusEvent));
            AddHandler(PreviewKeyDownEvent, new RoutedEventHandler(OctetPreviewKeyDownEvent));
            AddHandler(PreviewKeyUpEvent, new RoutedEventHandler(OctetPreviewKeyUpEvent));
            DataObject.AddPastingHandler(this, OnPasteIp);
        }

        /// <summary>
        /// Auto-advance happens on key-up, after the digit has reached the box's text. A third
        /// digit moves focus to the next octet box.
        /// </summary>
        private void OctetPreviewKeyUpEvent(object sender, RoutedEventArgs e)
        {
            if (!(e is KeyEventArgs args))
                return;

            if (args.Key >= Key.D0 && args.Key <= Key.D9 || args.Key >= Key.NumPad0 && args.Key <= Key.NumPad9)
            {
                if (!(e.OriginalSource is TextBox textSource))
                    return;

                // Only a length of exactly 3 advances, so "19" stays put and waits for another
                // digit.
                if (textSource.Text.Length != 3)
                    return;

                if (!(Keyboard.FocusedElement is UIElement focus))
                    return;

                var nextRequest = new TraversalRequest(FocusNavigationDirection.Next);
                focus.MoveFocus(nextRequest);
            }
        }

        private void OctetPreviewKeyDownEvent(object sender, RoutedEventArgs e)
        {
            if (!(e.OriginalSource is TextBox textSource))
                return;

            if (!(e is KeyEventArgs args))
                return;

            if (!(Keyboard.FocusedElement is UIElement focus))
                return;

            // Left or Backspace with the caret at the very start and nothing selected goes to the
            // previous octet instead of doing nothing there.
            if (args.Key == Key.Left || args.Key == Key.Back)
            {
                if (textSource.SelectionStart == 0 && textSource.SelectionLength == 0)
                {
                    var previousRequest = new TraversalRequest(FocusNavigationDirection.Previous);
                    focus.MoveFocus(previousRequest);
                    e.Handled = true;
                    return;
                }
            }

            // Right with the caret at the end and nothing selected goes to the next octet.
            if (args.Key == Key.Right && textSource.SelectionStart == textSource.Text.Length &&
                textSource.SelectionLength == 0)
            {
                var nextRequest = new TraversalRequest(FocusNavigationDirection.Next);
                focus.MoveFocus(nextRequest);
                e.Handled = true;
            }

            // Period moves on only from a non-empty octet. It is always handled, so a '.' is never
            // typed into an octet box.
            if (args.Key == Key.OemPeriod)
            {
                if (textSource.Text.Length > 0)
                {
                    var nextRequest = new TraversalRequest(FocusNavigationDirection.Next);
                    focus.MoveFocus(nextRequest);
                }

                e.Handled = true;
            }
        }

        /// <summary>
        /// Selecting all on focus lets typing overwrite the octet, whether focus arrived by click,
        /// tab or the moves above.
        /// </summary>
        private static void OctetGotFocusEvent(object sender, RoutedEventArgs e)
        {
            if (e.OriginalSource is TextBox typtx)
            {
                typtx.SelectAll();
            }
        }

        public bool IsValid
        {
            get => (bool) GetValue(IsValidProperty);
            set => SetValue(IsValidProperty, value);
        }

        public bool IsCritical
        {
            get => (bool) GetValue(IsCriticalProperty);
            set => SetValue(IsCriticalProperty, value);
        }

        /// <summary>
        /// Octet0–Octet2 are private and Octet3 is protected, but all four are plain reads of their
        /// dependency properties.
        /// </summary>
        private string Octet0 => (string) GetValue(Octet0Property);

        private string Octet1 => (string) GetValue(Octet1Property);

        private string Octet2 => (string) GetValue(Octet2Property);

        protected string Octet3 => (string) GetValue(Octet3Property);

        public IPAddress IpAddress
        {
            get => (IPAddress) GetValue(IpAddressProperty);
            set => SetValue(IpAddressProperty, value);
        }

        public bool IsReadOnly
        {
            get => (bool)GetValue(IsReadOnlyProperty);
            set => SetValue(IsReadOnlyProperty, value);
        }

        private static void PropertyChangedCallback(DependencyObject dependencyObject,
            DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            if (!(dependencyObject is ZalleviaIpBox me))
                return;


            // Only string values are checked, so a null written to an octet passes through
            // untouched.
            if (!(dependencyPropertyChangedEventArgs.NewValue is string newtxt))
                return;

            var oldtxt = dependencyPropertyChangedEventArgs.OldValue as string;
            // Empty is allowed, as an octet still being typed. Otherwise the text must parse as a
            // byte and contain no space. For example "256" and "1 2" fail, while "25" passes.
            var isValid = string.IsNullOrEmpty(newtxt) || byte.TryParse(newtxt, out var res) && !newtxt.Contains(" ");

            if (!isValid)
            {
                // The revert is posted at idle priority instead of being done inside this
                // callback, so the rejected change finishes first. The old text is then written
                // back, and that write passes through this callback again as valid text.
                Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
                    {
                        me.SetValue(dependencyPropertyChangedEventArgs.Property, oldtxt);
                    }),
                    DispatcherPriority.ApplicationIdle);
                return;
            }

            if (!me._settingOctets)
                me.CheckAndSetIpAddress();
        }

        /// <summary>
        /// Rebuilds IpAddress from the four octets. Example: "192", "168", "0" and "1" give
        /// 192.168.0.1.
        /// </summary>
        private void CheckAndSetIpAddress()
        {
            // An empty octet fails to parse, so a partly filled box clears IpAddress.
            if (byte.TryParse(Octet0, NumberStyles.None, CultureInfo.InvariantCulture, out var b0) &&
                byte.TryParse(Octet1, NumberStyles.None, CultureInfo.InvariantCulture, out var b1) &&
                byte.TryParse(Octet2, NumberStyles.None, CultureInfo.InvariantCulture, out var b2) &&
                byte.TryParse(Octet3, NumberStyles.None, CultureInfo.InvariantCulture, out var b3))
            {
                var ip = new IPAddress(new[] { b0, b1, b2, b3 });
                // Assigning only when the address differs avoids firing
                // IpAddressPropertyChangedCallback again for the same value. When it does differ,
                // the octets are rewritten in canonical form, so "007" becomes "7".
                if (!ip.Equals(IpAddress))
                    IpAddress = ip;
            }
            else
            {
                // Setting null does not touch the octets, because IpAddressPropertyChangedCallback
                // returns early on null. A half-typed address stays on screen.
                IpAddress = null;
            }
        }

        private static void IpAddressPropertyChangedCallback(DependencyObject dependencyObject,
            DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            // Null and non-IPv4 addresses leave the octet boxes as they are.
            if (!(dependencyPropertyChangedEventArgs.NewValue is IPAddress ip))
                return;

            if (ip.AddressFamily != AddressFamily.InterNetwork)
                return;

            var bytes = ip.GetAddressBytes();

            var box = dependencyObject as ZalleviaIpBox;
            if (box != null)
                box._settingOctets = true;
            // The flag is cleared in finally, so a failure while setting an octet cannot leave
            // later typing unable to rebuild IpAddress.
            try
            {
                dependencyObject.SetValue(Octet0Property, bytes[0].ToString(CultureInfo.InvariantCulture));
                dependencyObject.SetValue(Octet1Property, bytes[1].ToString(CultureInfo.InvariantCulture));
                dependencyObject.SetValue(Octet2Property, bytes[2].ToString(CultureInfo.InvariantCulture));
                dependencyObject.SetValue(Octet3Property, bytes[3].ToString(CultureInfo.InvariantCulture));
            }
            finally
            {
                if (box != null)
                    box._settingOctets = false;
            }
        }

        private void OnPasteIp(object sender, DataObjectPastingEventArgs e)
        {
            // Only text pastes containing a dot are intercepted. Others fall through to the octet
            // box's normal paste, which the octet validation then checks.
            if (!e.SourceDataObject.GetDataPresent(DataFormats.Text, true))
                return;

            if (!(e.SourceDataObject.GetData(DataFormats.Text) is string pasteTxt))
                return;

            if (!pasteTxt.Contains("."))
                return;

            // Each part is read as a decimal byte, so leading zeros are not taken as octal.
            var parts = pasteTxt.Trim().Split('.');
            var bytes = new byte[4];
            // Exactly four parts, each a plain decimal byte, are required. TrueForAll stops at the
            // first part that fails. Surrounding whitespace of the whole string is trimmed, but
            // not whitespace inside a part.
            if (parts.Length == 4 && Array.TrueForAll(new[] { 0, 1, 2, 3 }, i => byte.TryParse(parts[i], NumberStyles.None, CultureInfo.InvariantCulture, out bytes[i])))
            {
                // Setting IpAddress fills all four octet boxes through its callback, and
                // cancelling the paste command keeps the text out of the focused box.
                IpAddress = new IPAddress(bytes);
                e.CancelCommand();
            }
        }
    }
}
