/*
 * Edits an IPv4-style address as four octet strings held in dependency properties and keeps them
 * in step with a UInt32 stored in an ICalculable value container. Each octet change is checked as
 * a byte, its valid flag is set later at ApplicationIdle, and the last accepted text is remembered
 * per octet. Losing focus or pressing Return packs the four bytes into a UInt32 and writes it to
 * the container. Container changes flow back by splitting the UInt32 into the four octet texts.
 * Keyboard handlers move focus between the octet TextBoxes, and pasting dotted text replaces the
 * whole address at once.
 */
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Controls.IpValueControl
{
    public class IpValueControl : Control
    {
        #region DependencyProperty

        /// <summary>
        /// IsValid and IsCritical are registered as attached properties but are used here only
        /// through the instance wrappers, and nothing in this class changes their values.
        /// </summary>
        public static readonly DependencyProperty IsValidProperty =
            DependencyProperty.RegisterAttached("IsValid", typeof (bool), typeof (IpValueControl), new PropertyMetadata(true));

        public static readonly DependencyProperty IsCriticalProperty =
            DependencyProperty.RegisterAttached("IsCritical", typeof (bool), typeof (IpValueControl), new PropertyMetadata(false));

        /// <summary>
        /// Text of the first dotted part of the address. It defaults to an empty string, so
        /// Octet0Valid stays false until a value arrives, and every change runs
        /// PropertyChangedOctet0Callback.
        /// </summary>
        public static readonly DependencyProperty Octet0Property =
            DependencyProperty.Register("Octet0", typeof (string), typeof (IpValueControl),
                new PropertyMetadata("", PropertyChangedOctet0Callback));

        /// <summary>
        /// Starts false and is written both synchronously by CheckAndSetIpAddress and later, at
        /// ApplicationIdle, by the octet change callback.
        /// </summary>
        public static readonly DependencyProperty Octet0ValidProperty =
            DependencyProperty.Register("Octet0Valid", typeof (bool), typeof (IpValueControl), new PropertyMetadata(false));

        public static readonly DependencyProperty Octet1Property =
            DependencyProperty.Register("Octet1", typeof (string), typeof (IpValueControl),
                new PropertyMetadata("", PropertyChangedOctet1Callback));

        public static readonly DependencyProperty Octet1ValidProperty =
            DependencyProperty.Register("Octet1Valid", typeof (bool), typeof (IpValueControl), new PropertyMetadata(false));

        public static readonly DependencyProperty Octet2Property =
            DependencyProperty.Register("Octet2", typeof (string), typeof (IpValueControl),
                new PropertyMetadata("", PropertyChangedOctet2Callback));

        public static readonly DependencyProperty Octet2ValidProperty =
            DependencyProperty.Register("Octet2Valid", typeof (bool), typeof (IpValueControl), new PropertyMetadata(false));

        public static readonly DependencyProperty Octet3Property =
            DependencyProperty.Register("Octet3", typeof (string), typeof (IpValueControl),
                new PropertyMetadata("", PropertyChangedOctet3Callback));

        public static readonly DependencyProperty Octet3ValidProperty =
            DependencyProperty.Register("Octet3Valid", typeof (bool), typeof (IpValueControl), new PropertyMetadata(false));

        /// <summary>
        /// Typed as IParameterViewerTemplateUser, but every read and write in this class casts it
        /// to ICalculable. A container that is not ICalculable receives no edits and never
        /// refreshes the octets.
        /// </summary>
        public static readonly DependencyProperty ValueContainerProperty =
            DependencyProperty.Register("ValueContainer", typeof (IParameterViewerTemplateUser), typeof (IpValueControl),
                new FrameworkPropertyMetadata
                {
                    DefaultValue = null,
                    BindsTwoWayByDefault = false,
                    PropertyChangedCallback = IpAddressPropertyChangedCallback,
                });

        /// <summary>
        /// Binds two-way by default, so a plain binding carries changes back to the source; no
        /// logic in this class reads it.
        /// </summary>
        public new static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.Register("IsReadOnly", typeof (bool), typeof (IpValueControl), new FrameworkPropertyMetadata
            {
                DefaultValue = false,
                BindsTwoWayByDefault = true,
            });

        #endregion

        #region Properties

        public bool IsCritical
        {
            get { return (bool)GetValue(IsCriticalProperty); }
            set { SetValue(IsCriticalProperty, value); }
        }

        public new bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

        public bool IsValid
        {
            get { return (bool) GetValue(IsValidProperty); }
            set { SetValue(IsValidProperty, value); }
        }

        /// <summary>
        /// The getter only reads the value; inside this class the octets are written through
        /// SetValue in IpAddressOnPropertyChanged, and other code can write them through the public
        /// DependencyProperty field.
        /// </summary>
        private string Octet0
        {
            get { return (string) GetValue(Octet0Property); }
        }

        /// <summary>
        /// The private setter serves CheckAndSetIpAddress; the change callback writes the same
        /// property through SetValue from a queued dispatcher call.
        /// </summary>
        public bool Octet0Valid
        {
            get { return (bool)GetValue(Octet0ValidProperty); }
            private set { SetValue(Octet0ValidProperty, value); }
        }

        private string Octet1
        {
            get { return (string) GetValue(Octet1Property); }
        }

        public bool Octet1Valid
        {
            get { return (bool)GetValue(Octet1ValidProperty); }
            private set { SetValue(Octet1ValidProperty, value); }
        }

        private string Octet2
        {
            get { return (string) GetValue(Octet2Property); }
        }

        public bool Octet2Valid
        {
            get { return (bool)GetValue(Octet2ValidProperty); }
            private set { SetValue(Octet2ValidProperty, value); }
        }

        protected string Octet3
        {
            get { return (string) GetValue(Octet3Property); }
        }

        public bool Octet3Valid
        {
            get { return (bool)GetValue(Octet3ValidProperty); }
            private set { SetValue(Octet3ValidProperty, value); }
        }

        public IParameterViewerTemplateUser ValueContainer
        {
            get { return (IParameterViewerTemplateUser)GetValue(ValueContainerProperty); }
            set { SetValue(ValueContainerProperty, value); }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Pointing DefaultStyleKey at this type makes WPF look up the style keyed by
        /// IpValueControl, which supplies the template holding the octet TextBoxes.
        /// </summary>
        static IpValueControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(IpValueControl), new FrameworkPropertyMetadata(typeof(IpValueControl)));
        }

        #endregion

        #region Control methods

        /// <summary>
        /// The handlers sit on the control itself and receive the routed events that the inner
        /// TextBoxes raise, with OriginalSource set to the TextBox. Removing before adding keeps a
        /// re-applied template from attaching each handler twice; removal works with new delegate
        /// instances because delegates compare by target and method.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            RemoveHandler(GotFocusEvent, new RoutedEventHandler(OctetGotFocusEvent));
            RemoveHandler(LostFocusEvent, new RoutedEventHandler(OctetLostFocusEvent));
            RemoveHandler(PreviewKeyDownEvent, new RoutedEventHandler(OctetPreviewKeyDownEvent));
            RemoveHandler(PreviewKeyUpEvent, new RoutedEventHandler(OctetPreviewKeyUpEvent));
            DataObject.RemovePastingHandler(this, OnPasteIp);
            AddHandler(GotFocusEvent, new RoutedEventHandler(OctetGotFocusEvent));
            AddHandler(LostFocusEvent, new RoutedEventHandler(OctetLostFocusEvent));
            AddHandler(PreviewKeyDownEvent, new RoutedEventHandler(OctetPreviewKeyDownEvent));
            AddHandler(PreviewKeyUpEvent, new RoutedEventHandler(OctetPreviewKeyUpEvent));
            DataObject.AddPastingHandler(this, OnPasteIp);
        }

        #endregion

        #region Control events

        /// <summary>
        /// LostFocus bubbles up from each inner TextBox, so moving from one octet to the next also
        /// commits the address, not only leaving the whole control.
        /// </summary>
        private void OctetLostFocusEvent(object sender, RoutedEventArgs e)
        {
            CheckAndSetIpAddress();
        }

        /// <summary>
        /// Auto-advance runs on key up, when the TextBox text already contains the typed digit.
        /// Typing "192" moves focus on as soon as the 2 is released.
        /// </summary>
        private void OctetPreviewKeyUpEvent(object sender, RoutedEventArgs e)
        {
            var eventArgs = e as KeyEventArgs;

            if (eventArgs == null)
            {
                return;
            }

            // Only the top-row digits and the numpad digits count; Tab, Backspace, arrows and
            // other keys never trigger the jump.
            if ((((((eventArgs.Key >= Key.D0) && (eventArgs.Key <= Key.D9)) || ((eventArgs.Key >= Key.NumPad0) && (eventArgs.Key <= Key.NumPad9)))))) 
            {
                var textBox = e.OriginalSource as TextBox;

                if (textBox == null)
                {
                    return;
                }

                if (textBox.Text.Length != 3)
                {
                    return;
                }

                // Next follows the tab order starting at the focused TextBox, so the template's
                // tab order decides which octet comes next.
                var focusedElement = Keyboard.FocusedElement as UIElement;

                if (focusedElement != null)
                {
                    TraversalRequest traversalRequest = new TraversalRequest(FocusNavigationDirection.Next);
                    focusedElement.MoveFocus(traversalRequest);
                }
            }
        }
        
        /// <summary>
        /// Preview key-down runs before the TextBox handles the key, so marking a key handled here
        /// keeps the TextBox from acting on it.
        /// </summary>
        private void OctetPreviewKeyDownEvent(object sender, RoutedEventArgs e)
        {
            var textBox = e.OriginalSource as TextBox;

            if (textBox == null)
            {
                return;
            }

            var eventArgs = e as KeyEventArgs;

            if (eventArgs == null)
            {
                return;
            }

            var focusedElement = Keyboard.FocusedElement as UIElement;

            if (focusedElement == null)
            {
                return;
            }

            // Left or Backspace with the caret at position 0 and nothing selected jumps to the
            // previous octet. Returning at once skips the later key checks.
            if ((eventArgs.Key == Key.Left) || (eventArgs.Key == Key.Back))
            {
                if ((textBox.SelectionStart == 0) && (textBox.SelectionLength == 0))
                {
                    TraversalRequest traversalRequest = new TraversalRequest(FocusNavigationDirection.Previous);
                    focusedElement.MoveFocus(traversalRequest);
                    e.Handled = true;

                    return;
                }
            }

            // Right with the caret after the last character and no selection jumps to the next
            // octet.
            if ((eventArgs.Key == Key.Right) && ((textBox.SelectionStart == textBox.Text.Length) && (textBox.SelectionLength == 0)))
            {
                TraversalRequest traversalRequest = new TraversalRequest(FocusNavigationDirection.Next);
                focusedElement.MoveFocus(traversalRequest);
                e.Handled = true;
            }

            // A period is always consumed, so '.' never enters an octet. It advances only when the
            // current box has text, so pressing it on an empty box leaves focus in place.
            if (eventArgs.Key == Key.OemPeriod)
            {
                if (textBox.Text.Length > 0)
                {
                    TraversalRequest traversalRequest = new TraversalRequest(FocusNavigationDirection.Next);
                    focusedElement.MoveFocus(traversalRequest);
                }

                e.Handled = true;
            }

            // Return commits the address without leaving the box.
            if (eventArgs.Key == Key.Return)
            {
                CheckAndSetIpAddress();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Selecting all on focus lets typing replace the octet, which with auto-advance lets a
        /// full address be typed straight through.
        /// </summary>
        private static void OctetGotFocusEvent(object sender, RoutedEventArgs e)
        {
            var textBox = e.OriginalSource as TextBox;

            textBox?.SelectAll();
        }

        #endregion

        #region Control callbacks

        /// <summary>
        /// A non-null value is valid only if byte.TryParse accepts it and it has no space: "12"
        /// gives true, "256" and "" give false. A null value leaves the flag unchanged. The flag is
        /// queued at ApplicationIdle, so right after a change it still shows the previous state.
        /// </summary>
        private static void PropertyChangedOctet0Callback(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            var me = dependencyObject as IpValueControl;

            if (me == null)
            {
                return;
            }

            var text = dependencyPropertyChangedEventArgs.NewValue as string;

            if (text == null)
            {
                return;
            }

            bool empty = string.IsNullOrEmpty(text);

            byte result;

            // byte.TryParse with the default number style accepts leading and trailing whitespace,
            // so " 12" would parse; the Contains check rejects it.
            var isValid = byte.TryParse(text, out result) && !text.Contains(" ");

            if (!isValid && !empty)
            {
                ApplicationDispatcher.Current.InvokeAsync(() =>
                {
                    me.SetValue(Octet0ValidProperty, false);
                }, DispatcherPriority.ApplicationIdle);

                return;
            }

            if (empty)
            {
                ApplicationDispatcher.Current.InvokeAsync(() =>
                {
                    me.SetValue(Octet0ValidProperty, false);
                }, DispatcherPriority.ApplicationIdle);

                return;
            }

            // Only accepted text becomes the fallback that CheckAndSetIpAddress uses when the
            // current text does not parse.
            me._octet0OldText = text;

            ApplicationDispatcher.Current.InvokeAsync(() =>
            {
                me.SetValue(Octet0ValidProperty, true);
            }, DispatcherPriority.ApplicationIdle);
        }

        /// <summary>
        /// Same rules as PropertyChangedOctet0Callback, applied to Octet1, Octet1Valid and
        /// _octet1OldText.
        /// </summary>
        private static void PropertyChangedOctet1Callback(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            var me = dependencyObject as IpValueControl;

            if (me == null)
            {
                return;
            }

            var text = dependencyPropertyChangedEventArgs.NewValue as string;

            if (text == null)
            {
                return;
            }

            bool empty = string.IsNullOrEmpty(text);

            byte result;

            var isValid = byte.TryParse(text, out result) && !text.Contains(" ");

            if (!isValid && !empty)
            {
                ApplicationDispatcher.Current.InvokeAsync(() =>
                {
                    me.SetValue(Octet1ValidProperty, false);
                }, DispatcherPriority.ApplicationIdle);

                return;
            }

            if (empty)
            {
                ApplicationDispatcher.Current.InvokeAsync(() =>
                {
                    me.SetValue(Octet1ValidProperty, false);
                }, DispatcherPriority.ApplicationIdle);

                return;
            }

            me._octet1OldText = text;


            ApplicationDispatcher.Current.InvokeAsync(() =>
            {
                me.SetValue(Octet1ValidProperty, true);
            }, DispatcherPriority.ApplicationIdle);
        }

        /// <summary>
        /// Same rules as PropertyChangedOctet0Callback, applied to Octet2, Octet2Valid and
        /// _octet2OldText.
        /// </summary>
        private static void PropertyChangedOctet2Callback(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            var me = dependencyObject as IpValueControl;

            if (me == null)
            {
                return;
            }

            var text = dependencyPropertyChangedEventArgs.NewValue as string;

            if (text == null)
            {
                return;
            }

            bool empty = string.IsNullOrEmpty(text);

            byte result;

            var isValid = byte.TryParse(text, out result) && !text.Contains(" ");

            if (!isValid && !empty)
            {
                ApplicationDispatcher.Current.InvokeAsync(() =>
                {
                    me.SetValue(Octet2ValidProperty, false);
                }, DispatcherPriority.ApplicationIdle);

                return;
            }

            if (empty)
            {
                ApplicationDispatcher.Current.InvokeAsync(() =>
                {
                    me.SetValue(Octet2ValidProperty, false);
                }, DispatcherPriority.ApplicationIdle);

                return;
            }

            me._octet2OldText = text;


            ApplicationDispatcher.Current.InvokeAsync(() =>
            {
                me.SetValue(Octet2ValidProperty, true);
            }, DispatcherPriority.ApplicationIdle);
        }

        /// <summary>
        /// Same rules as PropertyChangedOctet0Callback, applied to Octet3, Octet3Valid and
        /// _octet3OldText.
        /// </summary>
        private static void PropertyChangedOctet3Callback(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            var me = dependencyObject as IpValueControl;

            if (me == null)
            {
                return;
            }

            var text = dependencyPropertyChangedEventArgs.NewValue as string;

            if (text == null)
            {
                return;
            }

            bool empty = string.IsNullOrEmpty(text);

            byte result;

            var isValid = byte.TryParse(text, out result) && !text.Contains(" ");

            if (!isValid && !empty)
            {
                ApplicationDispatcher.Current.InvokeAsync(() =>
                {
                    me.SetValue(Octet3ValidProperty, false);
                }, DispatcherPriority.ApplicationIdle);

                return;
            }

            if (empty)
            {
                ApplicationDispatcher.Current.InvokeAsync(() =>
                {
                    me.SetValue(Octet3ValidProperty, false);
                }, DispatcherPriority.ApplicationIdle);

                return;
            }

            me._octet3OldText = text;

            ApplicationDispatcher.Current.InvokeAsync(() =>
            {
                me.SetValue(Octet3ValidProperty, true);
            }, DispatcherPriority.ApplicationIdle);
        }

        #endregion

        #region Ip address methods

        /// <summary>
        /// Re-parses every octet and sets the valid flags at once rather than at idle. An octet
        /// that fails falls back to its last accepted text, or to 0 if that fails too. For example,
        /// octets "10", "0", "abc", "5" with _octet2OldText "7" produce 10.0.7.5.
        /// </summary>
        private void CheckAndSetIpAddress()
        {
            byte octet0;
            Octet0Valid = byte.TryParse(Octet0, out octet0);

            byte octet1;
            Octet1Valid = byte.TryParse(Octet1, out octet1);

            byte octet2;
            Octet2Valid = byte.TryParse(Octet2, out octet2);

            byte octet3;
            Octet3Valid = byte.TryParse(Octet3, out octet3);

            if (!Octet0Valid && !byte.TryParse(_octet0OldText, out octet0))
            {
                octet0 = 0;
            }

            if (!Octet1Valid && !byte.TryParse(_octet1OldText, out octet1))
            {
                octet1 = 0;
            }

            if (!Octet2Valid && !byte.TryParse(_octet2OldText, out octet2))
            {
                octet2 = 0;
            }

            if (!Octet3Valid && !byte.TryParse(_octet3OldText, out octet3))
            {
                octet3 = 0;
            }

            UInt32 ipAddress = BitConverter.ToUInt32(new [] { octet3, octet2, octet1, octet0}, 0);

            (ValueContainer as ICalculable)?.SetAs(ipAddress);

            // An empty property name makes the refresh rewrite all four octets from the value read
            // back from the container, so rejected text is replaced and text such as "007" comes
            // back as "7".
            IpAddressOnPropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }

        /// <summary>
        /// When ValueContainer changes, the control unsubscribes from the old container before
        /// anything else, so the old one no longer drives it. It then subscribes to the new one and
        /// refreshes at once. If the new value is null or not ICalculable, the octets keep whatever
        /// text they had.
        /// </summary>
        private static void IpAddressPropertyChangedCallback(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            var me = dependencyObject as IpValueControl;

            var oldValueContainer = dependencyPropertyChangedEventArgs.OldValue as ICalculable;

            if (oldValueContainer != null && me != null)
            {
                oldValueContainer.PropertyChanged -= me.IpAddressOnPropertyChanged;
            }

            var newValueContainer = dependencyPropertyChangedEventArgs.NewValue as ICalculable;

            if (newValueContainer == null)
            {
                return;
            }

            if (me == null)
            {
                return;
            }

            newValueContainer.PropertyChanged += me.IpAddressOnPropertyChanged;
            me.IpAddressOnPropertyChanged(newValueContainer, new PropertyChangedEventArgs(string.Empty));
        }

        /// <summary>
        /// A null or empty property name means all properties changed and passes the filter; among
        /// named changes, only ObjectValue passes. The read is deferred to ApplicationIdle and uses
        /// ValueContainer as it is then, not the sender.
        /// </summary>
        private void IpAddressOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!string.IsNullOrEmpty(e?.PropertyName) && (e.PropertyName != "ObjectValue"))
            {
                return;
            }

            ApplicationDispatcher.Current.InvokeAsync(() =>
            {
                var calculable = ValueContainer as ICalculable;

                if (calculable == null)
                {
                    return;
                }

                // The bytes come out in the machine's order. On little-endian, 0xC0A8010A gives
                // [10, 1, 168, 192], so Octet3 becomes "10", Octet2 "1", Octet1 "168" and Octet0
                // "192".
                var value = BitConverter.GetBytes(calculable.GetAs<UInt32>());

                if (value.Length > 0)
                {
                    // The fallback text is updated before SetValue, so it matches the shown text.
                    // SetValue then runs the octet callback, which queues the valid flag.
                    _octet3OldText = value[0].ToString(System.Globalization.CultureInfo.InvariantCulture);
                    SetValue(Octet3Property, _octet3OldText);
                }
                else
                {
                    SetValue(Octet3Property, "0");
                }

                if (value.Length > 1)
                {
                    _octet2OldText = value[1].ToString(System.Globalization.CultureInfo.InvariantCulture);
                    SetValue(Octet2Property, _octet2OldText);
                }
                else
                {
                    SetValue(Octet2Property, "0");
                }

                if (value.Length > 2)
                {
                    _octet1OldText = value[2].ToString(System.Globalization.CultureInfo.InvariantCulture);
                    SetValue(Octet1Property, _octet1OldText);
                }
                else
                {
                    SetValue(Octet1Property, "0");
                }

                if (value.Length > 3)
                {
                    _octet0OldText = value[3].ToString(System.Globalization.CultureInfo.InvariantCulture);
                    SetValue(Octet0Property, _octet0OldText);
                }
                else
                {
                    SetValue(Octet0Property, "0");
                }
            }, DispatcherPriority.ApplicationIdle);
        }

        private void OnPasteIp(object sender, DataObjectPastingEventArgs e)
        {
            if (!e.SourceDataObject.GetDataPresent(DataFormats.Text, true))
            {
                return;
            }

            var text = e.SourceDataObject.GetData(DataFormats.Text) as string;

            if (text == null)
            {
                return;
            }

            if (!text.Contains("."))
            {
                return;
            }

            var values = text.Split('.');

            if (values.Length != 4)
            {
                return;
            }

            byte octet3;
            var isValid3 = byte.TryParse(values[3], out octet3);

            byte octet2;
            var isValid2 = byte.TryParse(values[2], out octet2);

            byte octet1;
            var isValid1 = byte.TryParse(values[1], out octet1);

            byte octet0;
            // The first dotted part becomes octet0, matching the packing order in
            // CheckAndSetIpAddress.
            var isValid0 = byte.TryParse(values[0], out octet0);

            if (!isValid3 || !isValid2 || !isValid1 || !isValid0)
            {
                return;
            }

            UInt32 ipAddress = BitConverter.ToUInt32(new [] { octet3, octet2, octet1, octet0 }, 0);

            (ValueContainer as ICalculable)?.SetAs(ipAddress);

            // Cancelling stops the TextBox from inserting the raw dotted text. The octets show the
            // pasted address only if the container then raises PropertyChanged for ObjectValue or
            // with an empty name.
            e.CancelCommand();
        }

        #endregion

        #region Object

        /// <summary>
        /// The last accepted text per octet, set by the change callbacks and by the refresh. While
        /// null, its byte.TryParse fails and CheckAndSetIpAddress uses 0 for that octet.
        /// </summary>
        private string _octet0OldText;
        private string _octet1OldText;
        private string _octet2OldText;
        private string _octet3OldText;

        #endregion
    }
}
