/*
 * Edits an IPv4 address as four separate text fields and keeps it in step with a ParameterWrapper
 * that stores the address as one uint. Each octet string property checks itself on change and
 * records its last good text. CheckAndSetIpAddress runs on Enter or whenever an inner field loses
 * focus: it packs the four bytes into a uint, falling back to the last good text or 0, and writes
 * it with SetAs. Changes from the wrapper flow back through IpAddressOnPropertyChanged, which
 * splits the uint and rewrites all four octet properties, with Octet0 as the most significant
 * byte. Keyboard handlers move focus between fields, and a paste handler accepts a whole dotted
 * address at once.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;

namespace Zallevia.Tool.Drives.UIBase.Controls
{
    /// <summary>
    /// Templated control; its handlers are attached to the control itself and mostly react to
    /// routed events whose OriginalSource is a TextBox inside its template.
    /// </summary>
    public class PlugInIpBox : Control
    {
        #region Properties

        #region IsValid

        /// <summary>
        /// Registered as attached with default true; nothing in this class reads or writes it.
        /// </summary>
        public static readonly DependencyProperty IsValidProperty =
            DependencyProperty.RegisterAttached(nameof(IsValid), typeof(bool), typeof(PlugInIpBox), new PropertyMetadata(true));
        public bool IsValid
        {
            get => (bool)GetValue(IsValidProperty);
            set => SetValue(IsValidProperty, value);
        }

        #endregion

        #region IsCritical

        /// <summary>
        /// Registered as attached with default false; like IsValid, it is only stored here.
        /// </summary>
        public static readonly DependencyProperty IsCriticalProperty =
            DependencyProperty.RegisterAttached(nameof(IsCritical), typeof(bool), typeof(PlugInIpBox), new PropertyMetadata(false));
        public bool IsCritical
        {
            get => (bool)GetValue(IsCriticalProperty);
            set => SetValue(IsCriticalProperty, value);
        }

        #endregion

        #region Octet0

        /// <summary>
        /// Text of the first, most significant octet; its default is empty, so Octet0Valid starts
        /// false. The getter is private, so the value changes only through SetValue or a binding.
        /// </summary>
        public static readonly DependencyProperty Octet0Property =
            DependencyProperty.Register(nameof(Octet0), typeof(string), typeof(PlugInIpBox), new PropertyMetadata("", PropertyChangedOctet0Callback));

        private string Octet0 => (string)GetValue(Octet0Property);

        /// <summary>
        /// Classifies the new text: text that is non-numeric, outside 0–255, contains a space or is
        /// empty sets Octet0Valid false; otherwise the text is remembered in octet0OldTxt and the
        /// flag is set true. A null new value returns and leaves the flag as it was. For example
        /// "256" and "1 2" are invalid, while "25" is valid and becomes the fallback.
        /// </summary>
        private static void PropertyChangedOctet0Callback(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            var me = dependencyObject as PlugInIpBox;
            if (me == null)
            {
                return;
            }
            var s = dependencyPropertyChangedEventArgs.NewValue as string;
            if (s == null)
            {
                return;
            }
            var empty = string.IsNullOrEmpty(s);
            // byte.TryParse tolerates leading and trailing whitespace, so the explicit space check
            // is what rejects text like " 12".
            if (!(byte.TryParse(s, out var _) && !s.Contains(" ")) && !empty)
            {
                // The flag is not set directly but queued at ApplicationIdle on the current
                // thread's dispatcher, so code that reads Octet0Valid right after the text changes
                // still sees the previous value.
                Dispatcher.CurrentDispatcher.BeginInvoke((Action)(() =>
                {
                    me.SetValue(Octet0ValidProperty, false);
                }), System.Windows.Threading.DispatcherPriority.ApplicationIdle, new object[] { });
                return;
            }
            if (empty)
            {
                Dispatcher.CurrentDispatcher.BeginInvoke((Action)(() =>
                {
                    me.SetValue(Octet0ValidProperty, false);
                }), System.Windows.Threading.DispatcherPriority.ApplicationIdle, new object[] { });
                return;
            }
            // Only text that passed the checks is remembered; CheckAndSetIpAddress falls back to
            // it when the field holds something unparsable.
            me.octet0OldTxt = dependencyPropertyChangedEventArgs.NewValue as string;
            Dispatcher.CurrentDispatcher.BeginInvoke((Action)(() =>
            {
                me.SetValue(Octet0ValidProperty, true);
            }), System.Windows.Threading.DispatcherPriority.ApplicationIdle, new object[] { });

        }

        #endregion

        #region Octet0Valid
        /// <summary>
        /// Default false; only the octet callbacks and CheckAndSetIpAddress change it, the latter
        /// through the private setter.
        /// </summary>
        public static readonly DependencyProperty Octet0ValidProperty =
         DependencyProperty.Register(nameof(Octet0Valid), typeof(bool), typeof(PlugInIpBox), new PropertyMetadata(false));

        public bool Octet0Valid
        {
            get => (bool)GetValue(Octet0ValidProperty);
            private set => SetValue(Octet0ValidProperty, value);
        }
        #endregion

        #region Octet1

        public static readonly DependencyProperty Octet1Property =
            DependencyProperty.Register(nameof(Octet1), typeof(string), typeof(PlugInIpBox), new PropertyMetadata("", PropertyChangedOctet1Callback));

        private string Octet1 => (string)GetValue(Octet1Property);
        /// <summary>
        /// Same rules as the Octet0 callback, applied to the second octet and its fallback
        /// octet1OldTxt.
        /// </summary>
        private static void PropertyChangedOctet1Callback(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            var me = dependencyObject as PlugInIpBox;
            if (me == null)
            {
                return;
            }
            var s = dependencyPropertyChangedEventArgs.NewValue as string;
            if (s == null)
            {
                return;
            }
            var empty = string.IsNullOrEmpty(s);
            if (!(byte.TryParse(s, out var _) && !s.Contains(" ")) && !empty)
            {
                Dispatcher.CurrentDispatcher.BeginInvoke((Action)(() =>
                {
                    me.SetValue(Octet1ValidProperty, false);
                }), System.Windows.Threading.DispatcherPriority.ApplicationIdle, new object[] { });
                return;
            }
            if (empty)
            {
                Dispatcher.CurrentDispatcher.BeginInvoke((Action)(() =>
                {
                    me.SetValue(Octet1ValidProperty, false);
                }), System.Windows.Threading.DispatcherPriority.ApplicationIdle, new object[] { });
                return;
            }
            me.octet1OldTxt = dependencyPropertyChangedEventArgs.NewValue as string;
            Dispatcher.CurrentDispatcher.BeginInvoke((Action)(() =>
            {
                me.SetValue(Octet1ValidProperty, true);
            }), System.Windows.Threading.DispatcherPriority.ApplicationIdle, new object[] { });

        }

        #endregion

        #region Octet1Valid

        public static readonly DependencyProperty Octet1ValidProperty =
             DependencyProperty.Register(nameof(Octet1Valid), typeof(bool), typeof(PlugInIpBox), new PropertyMetadata(false));

        public bool Octet1Valid
        {
            get => (bool)GetValue(Octet1ValidProperty);
            private set => SetValue(Octet1ValidProperty, value);
        }
        #endregion

        #region Octet2

        public static readonly DependencyProperty Octet2Property =
            DependencyProperty.Register(nameof(Octet2), typeof(string), typeof(PlugInIpBox), new PropertyMetadata("", PropertyChangedOctet2Callback));

        private string Octet2 => (string)GetValue(Octet2Property);

        /// <summary>
        /// Same rules as the Octet0 callback, applied to the third octet and octet2OldTxt.
        /// </summary>
        private static void PropertyChangedOctet2Callback(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            var me = dependencyObject as PlugInIpBox;
            if (me == null)
            {
                return;
            }
            var s = dependencyPropertyChangedEventArgs.NewValue as string;
            if (s == null)
            {
                return;
            }
            var empty = string.IsNullOrEmpty(s);
            if (!(byte.TryParse(s, out var _) && !s.Contains(" ")) && !empty)
            {
                Dispatcher.CurrentDispatcher.BeginInvoke((Action)(() =>
                {
                    me.SetValue(Octet2ValidProperty, false);
                }), System.Windows.Threading.DispatcherPriority.ApplicationIdle, new object[] { });
                return;
            }
            if (empty)
            {
                Dispatcher.CurrentDispatcher.BeginInvoke((Action)(() =>
                {
                    me.SetValue(Octet2ValidProperty, false);
                }), System.Windows.Threading.DispatcherPriority.ApplicationIdle, new object[] { });
                return;
            }
            me.octet2OldTxt = dependencyPropertyChangedEventArgs.NewValue as string;
            Dispatcher.CurrentDispatcher.BeginInvoke((Action)(() =>
            {
                me.SetValue(Octet2ValidProperty, true);
            }), System.Windows.Threading.DispatcherPriority.ApplicationIdle, new object[] { });

        }

        #endregion

        #region Octet2Valid
        public static readonly DependencyProperty Octet2ValidProperty =
             DependencyProperty.Register(nameof(Octet2Valid), typeof(bool), typeof(PlugInIpBox), new PropertyMetadata(false));

        public bool Octet2Valid
        {
            get => (bool)GetValue(Octet2ValidProperty);
            private set => SetValue(Octet2ValidProperty, value);

        }
        #endregion

        #region Octet3

        public static readonly DependencyProperty Octet3Property =
            DependencyProperty.Register(nameof(Octet3), typeof(string), typeof(PlugInIpBox), new PropertyMetadata("", PropertyChangedOctet3Callback));

        /// <summary>
        /// Unlike the other three octet getters this one is protected, so derived classes can read
        /// the least significant octet's text.
        /// </summary>
        protected string Octet3 => (string)GetValue(Octet3Property);

        /// <summary>
        /// Same rules as the Octet0 callback, applied to the fourth, least significant octet and
        /// octet3OldTxt.
        /// </summary>
        private static void PropertyChangedOctet3Callback(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            var me = dependencyObject as PlugInIpBox;
            if (me == null)
            {
                return;
            }
            var s = dependencyPropertyChangedEventArgs.NewValue as string;
            if (s == null)
            {
                return;
            }
            var empty = string.IsNullOrEmpty(s);
            if (!(byte.TryParse(s, out var _) && !s.Contains(" ")) && !empty)
            {
                Dispatcher.CurrentDispatcher.BeginInvoke((Action)(() =>
                {
                    me.SetValue(Octet3ValidProperty, false);
                }), System.Windows.Threading.DispatcherPriority.ApplicationIdle, new object[] { });
                return;
            }
            if (empty)
            {
                Dispatcher.CurrentDispatcher.BeginInvoke((Action)(() =>
                {
                    me.SetValue(Octet3ValidProperty, false);
                }), System.Windows.Threading.DispatcherPriority.ApplicationIdle, new object[] { });
                return;
            }
            me.octet3OldTxt = dependencyPropertyChangedEventArgs.NewValue as string;
            Dispatcher.CurrentDispatcher.BeginInvoke((Action)(() =>
            {
                me.SetValue(Octet3ValidProperty, true);
            }), System.Windows.Threading.DispatcherPriority.ApplicationIdle, new object[] { });

        }

        #endregion

        #region Octet3Valid

        public static readonly DependencyProperty Octet3ValidProperty =
           DependencyProperty.Register(nameof(Octet3Valid), typeof(bool), typeof(PlugInIpBox), new PropertyMetadata(false));

        public bool Octet3Valid
        {
            get => (bool)GetValue(Octet3ValidProperty);
            private set => SetValue(Octet3ValidProperty, value);
        }
        #endregion

        #region ParameterWrapper

        /// <summary>
        /// Holds the address as a uint, read with GetAs&lt;uint&gt;() and written with SetAs. It is
        /// not two-way by default, and its callback rewires change notification whenever the
        /// wrapper instance is replaced.
        /// </summary>
        public static readonly DependencyProperty ParameterWrapperProperty =
                DependencyProperty.Register(nameof(ParameterWrapper), typeof(ICalculatable), typeof(PlugInIpBox),
                    new FrameworkPropertyMetadata
                    {
                        DefaultValue = null,
                        BindsTwoWayByDefault = false,
                        PropertyChangedCallback = IpAddressPropertyChangedCallback
                    });

        public ICalculatable ParameterWrapper
        {
            get => (ICalculatable)GetValue(ParameterWrapperProperty);
            set => SetValue(ParameterWrapperProperty, value);
        }
        #endregion

        #region IsReadOnly
        /// <summary>
        /// Two-way by default with default false; this class never checks it, so key, focus and
        /// paste handling run whatever its value.
        /// </summary>
        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register(
                    nameof(IsReadOnly), typeof(bool), typeof(PlugInIpBox),
                    new FrameworkPropertyMetadata { DefaultValue = false, BindsTwoWayByDefault = true });

        public bool IsReadOnly
        {
            get => (bool)GetValue(IsReadOnlyProperty);
            set => SetValue(IsReadOnlyProperty, value);
        }
        #endregion

        #endregion

        #region Static Constructor

        /// <summary>
        /// Points the default style key at this type, so the control's look and inner fields come
        /// from a theme style keyed on PlugInIpBox.
        /// </summary>
        static PlugInIpBox()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(PlugInIpBox), new FrameworkPropertyMetadata(typeof(PlugInIpBox)));
        }

        #endregion

        #region Overrides of Control

        /// <summary>
        /// Handlers are removed before being added, so applying the template more than once still
        /// leaves exactly one subscription of each. Removal works with fresh delegate instances
        /// because delegates compare by target and method. The key handlers are registered as
        /// RoutedEventHandler, so they cast the arguments to KeyEventArgs themselves.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            this.RemoveHandler(GotFocusEvent, new RoutedEventHandler(OctetGotFocusEvent));
            this.RemoveHandler(LostFocusEvent, new RoutedEventHandler(OctetLostFocusEvent));
            this.RemoveHandler(PreviewKeyDownEvent, new RoutedEventHandler(OctetPreviewKeyDownEvent));
            this.RemoveHandler(PreviewKeyUpEvent, new RoutedEventHandler(OctetPreviewKeyUpEvent));
            DataObject.RemovePastingHandler(this, OnPasteIp);
            this.AddHandler(GotFocusEvent, new RoutedEventHandler(OctetGotFocusEvent));
            this.AddHandler(LostFocusEvent, new RoutedEventHandler(OctetLostFocusEvent));
            this.AddHandler(PreviewKeyDownEvent, new RoutedEventHandler(OctetPreviewKeyDownEvent));
            this.AddHandler(PreviewKeyUpEvent, new RoutedEventHandler(OctetPreviewKeyUpEvent));
            DataObject.AddPastingHandler(this, OnPasteIp);
        }

        #region Validation
        /// <summary>
        /// LostFocus bubbles, so this runs each time any inner field loses focus, including moves
        /// from one octet to the next, and commits the current address every time.
        /// </summary>
        private void OctetLostFocusEvent(object sender, RoutedEventArgs e)
        {
            CheckAndSetIpAddress();
        }

        /// <summary>
        /// After a digit key is released, a field that now holds three characters hands focus to
        /// the next element. For example, typing 1, 9, 2 moves on after the 2; other keys and
        /// shorter texts leave focus alone.
        /// </summary>
        private void OctetPreviewKeyUpEvent(object sender, RoutedEventArgs e)
        {
            KeyEventArgs keyArgs = e as KeyEventArgs;
            if (keyArgs == null)
            {
                return;
            }

            if (keyArgs.Key >= Key.D0 && keyArgs.Key <= Key.D9 || keyArgs.Key >= Key.NumPad0 && keyArgs.Key <= Key.NumPad9)
            {
                var selectedTextBox = e.OriginalSource as TextBox;
                if (selectedTextBox == null)
                {
                    return;
                }

                if (selectedTextBox.Text.Length != 3)
                {
                    return;
                }

                if (Keyboard.FocusedElement is UIElement keyboardFocus)
                {
                    TraversalRequest focusDirection = new TraversalRequest(FocusNavigationDirection.Next);
                    keyboardFocus.MoveFocus(focusDirection);
                }
            }
        }

        /// <summary>
        /// Handles caret-driven moves before the TextBox sees the key. Left or Backspace with the
        /// caret at position 0 and no selection go to the previous element, Right at the end of the
        /// text goes to the next, a period advances only from a non-empty field, and Enter commits
        /// the address. Each of these cases marks the key handled, so the TextBox does not also act
        /// on it.
        /// </summary>
        private void OctetPreviewKeyDownEvent(object sender, RoutedEventArgs e)
        {
            TextBox selectedTextBox = e.OriginalSource as TextBox;
            if (selectedTextBox == null)
            {
                return;
            }

            KeyEventArgs keyArgs = e as KeyEventArgs;
            if (keyArgs == null)
            {
                return;
            }

            if (!(Keyboard.FocusedElement is UIElement keyboardFocus))
            {
                return;
            }

            if (keyArgs.Key == Key.Left || keyArgs.Key == Key.Back)
            {
                if (selectedTextBox.SelectionStart == 0 && selectedTextBox.SelectionLength == 0)
                {
                    TraversalRequest focusDirection = new TraversalRequest(FocusNavigationDirection.Previous);
                    keyboardFocus.MoveFocus(focusDirection);
                    e.Handled = true;
                    return;
                }
            }

            if (keyArgs.Key == Key.Right && selectedTextBox.SelectionStart == selectedTextBox.Text.Length &&
                selectedTextBox.SelectionLength == 0)
            {
                TraversalRequest focusDirection = new TraversalRequest(FocusNavigationDirection.Next);
                keyboardFocus.MoveFocus(focusDirection);
                e.Handled = true;
            }

            if (keyArgs.Key == Key.OemPeriod)
            {
                if (selectedTextBox.Text.Length > 0)
                {
                    TraversalRequest focusDirection = new TraversalRequest(FocusNavigationDirection.Next);
                    keyboardFocus.MoveFocus(focusDirection);

                }

                // Handled even when the field is empty, so a period is never typed into an octet.
                e.Handled = true;
            }

            if (keyArgs.Key == Key.Enter)
            {
                CheckAndSetIpAddress();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Selecting all on focus lets the next typed digits replace the whole octet instead of
        /// being appended to it.
        /// </summary>
        private static void OctetGotFocusEvent(object sender, RoutedEventArgs e)
        {
            TextBox selectedTextBox = e.OriginalSource as TextBox;
            selectedTextBox?.SelectAll();
        }

        /// <summary>
        /// Last text of each octet that passed its callback's checks or was written from the
        /// wrapper. While one is still null, CheckAndSetIpAddress uses 0 for that octet if its
        /// field does not parse.
        /// </summary>
        private string octet0OldTxt;
        private string octet1OldTxt;
        private string octet2OldTxt;
        private string octet3OldTxt;

        /// <summary>
        /// Builds the uint from the four fields, writes it to the wrapper, then asks for the fields
        /// to be rewritten from the wrapper. Each octet uses its current text if that parses as a
        /// byte, else its last good text, else 0. Example: fields "192", "168", "abc", "010" with
        /// octet2OldTxt "5" give bytes 192, 168, 5 and 10. Here the valid flags come from
        /// byte.TryParse alone, without the callbacks' space check.
        /// </summary>
        private void CheckAndSetIpAddress()
        {
            Octet0Valid = byte.TryParse(Octet0, out var octet0Val);
            Octet1Valid = byte.TryParse(Octet1, out var octet1Val);
            Octet2Valid = byte.TryParse(Octet2, out var octet2Val);
            Octet3Valid = byte.TryParse(Octet3, out var octet3Val);

            if (!Octet0Valid && !byte.TryParse(octet0OldTxt, out octet0Val))
            {
                octet0Val = 0;
            }
            if (!Octet1Valid && !byte.TryParse(octet1OldTxt, out octet1Val))
            {
                octet1Val = 0;
            }
            if (!Octet2Valid && !byte.TryParse(octet2OldTxt, out octet2Val))
            {
                octet2Val = 0;
            }
            if (!Octet3Valid && !byte.TryParse(octet3OldTxt, out octet3Val))
            {
                octet3Val = 0;
            }

            // The array lists the least significant byte first, which matches BitConverter on a
            // little-endian host. Octet0 "192", Octet1 "168", Octet2 "1" and Octet3 "10" give {10,
            // 1, 168, 192}, which is 0xC0A8010A.
            var completeIp = BitConverter.ToUInt32(new[] { octet3Val, octet2Val, octet1Val, octet0Val }, 0);
            ParameterWrapper.SetAs(completeIp);
            // An empty property name passes the filter in IpAddressOnPropertyChanged, so this
            // queues a rewrite of all four fields from the stored value.
            IpAddressOnPropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
        #endregion

        #region Ip Changed

        /// <summary>
        /// Moves the PropertyChanged subscription from the old wrapper to the new one and pulls the
        /// new value into the fields at once. A new value that does not implement
        /// INotifyPropertyChanged is read once without a subscription. A null new value only
        /// unsubscribes and leaves the fields as they are.
        /// </summary>
        private static void IpAddressPropertyChangedCallback(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            var me = dependencyObject as PlugInIpBox;

            if (dependencyPropertyChangedEventArgs.OldValue is INotifyPropertyChanged old && me != null)
            {
                old.PropertyChanged -= me.IpAddressOnPropertyChanged;
            }
            if (!(dependencyPropertyChangedEventArgs.NewValue is INotifyPropertyChanged newV))
            {
                if (me != null && dependencyPropertyChangedEventArgs.NewValue != null)
                {
                    me.IpAddressOnPropertyChanged(me, new PropertyChangedEventArgs(string.Empty));
                }
                return;
            }

            if (me != null)
            {
                newV.PropertyChanged += me.IpAddressOnPropertyChanged;
                me.IpAddressOnPropertyChanged(newV, new PropertyChangedEventArgs(string.Empty));
            }

        }

        /// <summary>
        /// Reacts only to an empty property name or "ObjectValue"; null arguments and other names
        /// are ignored. The work is queued at ApplicationIdle and reads ParameterWrapper when it
        /// runs, not when it was queued, so several notifications in a row all show the latest
        /// value.
        /// </summary>
        private void IpAddressOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e?.PropertyName != string.Empty && e?.PropertyName != "ObjectValue")
            {
                return;
            }
            Dispatcher.CurrentDispatcher.BeginInvoke((Action)(() =>
            {
                // BitConverter yields the bytes least significant first, so bytes[0] feeds Octet3
                // and bytes[3] feeds Octet0. For 0xC0A8010A that gives 10, 1, 168 and 192, and the
                // fields read 192.168.1.10.
                var bytes = BitConverter.GetBytes(ParameterWrapper.GetAs<uint>());

                if (bytes.Length != 0)
                {
                    octet3OldTxt = bytes[0].ToString(CultureInfo.InvariantCulture);
                    // When the text differs from the current value, setting the octet property
                    // also runs its change callback, which stores the text again and queues the
                    // valid flag.
                    SetValue(Octet3Property, octet3OldTxt);
                }
                else
                {
                    SetValue(Octet3Property, "0");
                }
                if (bytes.Length > 1)
                {
                    octet2OldTxt = bytes[1].ToString(CultureInfo.InvariantCulture);
                    SetValue(Octet2Property, octet2OldTxt);
                }
                else
                {
                    SetValue(Octet2Property, "0");
                }
                if (bytes.Length > 2)
                {
                    octet1OldTxt = bytes[2].ToString(CultureInfo.InvariantCulture);
                    SetValue(Octet1Property, octet1OldTxt);
                }
                else
                {
                    SetValue(Octet1Property, "0");
                }
                if (bytes.Length > 3)
                {
                    octet0OldTxt = bytes[3].ToString(CultureInfo.InvariantCulture);
                    SetValue(Octet0Property, octet0OldTxt);
                }
                else
                {
                    SetValue(Octet0Property, "0");
                }
            }), System.Windows.Threading.DispatcherPriority.ApplicationIdle, new object[] { });
        }
        #endregion

        #region Paste 

        private void OnPasteIp(object sender, DataObjectPastingEventArgs e)
        {
            if (!e.SourceDataObject.GetDataPresent(DataFormats.Text, true))
            {
                return;
            }

            if (!(e.SourceDataObject.GetData(DataFormats.Text) is string text))
            {
                return;
            }

            if (!text.Contains("."))
            {
                return;
            }

            string[] splitStrings = text.Split('.');
            if (splitStrings.Length != 4)
            {
                return;
            }
            // The local names run opposite to the Octet properties: octet0 holds the last dotted
            // field and octet3 the first. The array below is therefore still least significant
            // first.
            byte octet0 = 0;
            bool valid3 = byte.TryParse(splitStrings[3], out octet0);
            byte octet1 = 0;
            bool valid2 = byte.TryParse(splitStrings[2], out octet1);
            byte octet2 = 0;
            bool valid1 = byte.TryParse(splitStrings[1], out octet2);
            byte octet3 = 0;
            bool valid0 = byte.TryParse(splitStrings[0], out octet3);

            if (valid3 && valid2 && valid1 && valid0)
            {
                var completeIp = BitConverter.ToUInt32(new[] { octet0, octet1, octet2, octet3 }, 0);
                // The fields are not written here; they change only if the wrapper raises a
                // PropertyChanged that IpAddressOnPropertyChanged accepts.
                ParameterWrapper.SetAs(completeIp);
                // Cancelling stops the dotted text from also being inserted into the focused
                // field.
                e.CancelCommand();
            }
        }
        #endregion
        #endregion
    }
}
