/*
 * Declares attached dependency properties that tag WPF elements with connector data, translate
 * offsets, a UI type, a module text and several placeholder flags. Each property has a static
 * get/set pair over GetValue and SetValue. None passes metadata, so an unset string reads null, a
 * double reads 0.0 and a bool reads false. FilterNotAvailableAttachedPropsFromXAML finds the same
 * public static DependencyProperty fields by reflection. It strips from XAML text every SuiteProps
 * declaration whose name is not among them, so registering a new field here is all it takes for
 * its declarations to survive the filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Text.RegularExpressions;

namespace Zallevia.Suite.Design.AttachedProperties
{
    /// <summary>
    /// Static only and never instantiated; its type is the owner under which every property here is
    /// registered, which is what the XAML prefix SuiteProps refers to.
    /// </summary>
    public static class SuiteProps
    {
        /// <summary>
        /// The registered name "ConnectorId", not the field name, is what the XAML filter matches
        /// against, so renaming it here causes existing XAML declarations of the old name to be
        /// removed.
        /// </summary>
        public static readonly DependencyProperty ConnectorIdProperty =
                DependencyProperty.RegisterAttached("ConnectorId", typeof(string), typeof(SuiteProps));

        /// <summary>
        /// Registered as string, so setting a value of another type through SetValue is rejected by
        /// WPF's type check with an ArgumentException.
        /// </summary>
        public static readonly DependencyProperty ConnectorNameProperty =
                DependencyProperty.RegisterAttached("ConnectorName", typeof(string), typeof(SuiteProps));

        /// <summary>
        /// Being a double with default 0.0, an element that never had this set still reads 0.0, so
        /// the unboxing cast in the getter cannot fail on an unset value.
        /// </summary>
        public static readonly DependencyProperty TranslateTransformXProperty =
                DependencyProperty.RegisterAttached("TranslateTransformX", typeof(double), typeof(SuiteProps));

        public static readonly DependencyProperty TranslateTransformYProperty =
                DependencyProperty.RegisterAttached("TranslateTransformY", typeof(double), typeof(SuiteProps));

        public static readonly DependencyProperty UITypeProperty =
                DependencyProperty.RegisterAttached("UIType", typeof(string), typeof(SuiteProps));

        public static readonly DependencyProperty ConnectorOutDirectionProperty =
                DependencyProperty.RegisterAttached("ConnectorOutDirection", typeof(string), typeof(SuiteProps));

        #region IsStatusIconPlaceHolder
        //P0974750: ComboBox Status Icon place holder
        public static readonly DependencyProperty IsStatusIconPlaceHolderProperty =
            DependencyProperty.RegisterAttached("IsStatusIconPlaceHolder", typeof(bool), typeof(SuiteProps));

        #endregion

        #region IsCodesysDeviceStatusIconPlaceHolder

        /// <summary>
        /// Like the other bool flags, unset reads false, which is also what its getter returns for
        /// a null element.
        /// </summary>
        public static readonly DependencyProperty IsCodesysDeviceStatusIconPlaceHolderProperty =
            DependencyProperty.RegisterAttached("IsCodesysDeviceStatusIconPlaceHolder", typeof(bool), typeof(SuiteProps));

        #endregion

        #region IsCodesysFieldbusSlaveStatusIconPlaceHolder

        public static readonly DependencyProperty IsCodesysFieldbusSlaveStatusIconPlaceHolderProperty =
            DependencyProperty.RegisterAttached("IsCodesysFieldbusSlaveStatusIconPlaceHolder", typeof(bool), typeof(SuiteProps));

        #endregion

        #region IsCodesysFieldbusMasterStatusIconPlaceHolder

        public static readonly DependencyProperty IsCodesysFieldbusMasterStatusIconPlaceHolderProperty =
            DependencyProperty.RegisterAttached("IsCodesysFieldbusMasterStatusIconPlaceHolder", typeof(bool), typeof(SuiteProps));

        #endregion

        #region IsApAddressPlaceHolder
        // B1-12239; CodesysFieldbusSlave
        public static readonly DependencyProperty IsApAddressPlaceHolderProperty =
            DependencyProperty.RegisterAttached("IsApAddressPlaceHolder", typeof(bool), typeof(SuiteProps));

        #endregion

        // B1-12320: CodesysFieldbusSlave - module present
        public static readonly DependencyProperty ModulePlaceHolderProperty =
                DependencyProperty.RegisterAttached("ModulePlaceHolder", typeof(string), typeof(SuiteProps));


        /// <summary>
        /// Unlike the string and bool getters, this does not guard against a null element and
        /// throws NullReferenceException; every setter in the class behaves the same way.
        /// </summary>
        public static double GetTranslateTransformX(FrameworkElement frameworkElement)
        {
            return (double)frameworkElement.GetValue(TranslateTransformXProperty);
        }
        public static void SetTranslateTransformX(FrameworkElement frameworkElement, double x)
        {
            frameworkElement.SetValue(TranslateTransformXProperty, x);
        }

        public static double GetTranslateTransformY(FrameworkElement frameworkElement)
        {
            return (double)frameworkElement.GetValue(TranslateTransformYProperty);
        }
        public static void SetTranslateTransformY(FrameworkElement frameworkElement, double y)
        {
            frameworkElement.SetValue(TranslateTransformYProperty, y);
        }

        public static string GetConnectorId(FrameworkElement frameworkElement)
        {
            // The null-conditional call makes a null element read as null, the same as an element
            // where the property was never set.
            return (string)frameworkElement?.GetValue(ConnectorIdProperty);
        }
        /// <summary>
        /// Stores the value locally on the element; a null connectorId is accepted and reads back
        /// as null.
        /// </summary>
        public static void SetConnectorId(FrameworkElement frameworkElement, string connectorId)
        {
            frameworkElement.SetValue(ConnectorIdProperty, connectorId);
        }

        public static string GetConnectorName(FrameworkElement frameworkElement)
        {
            return (string)frameworkElement?.GetValue(ConnectorNameProperty);
        }
        public static void SetConnectorName(FrameworkElement frameworkElement, string connectorName)
        {
            frameworkElement.SetValue(ConnectorNameProperty, connectorName);
        }

        public static string GetUIType(FrameworkElement frameworkElement)
        {
            return (string)frameworkElement?.GetValue(UITypeProperty);
        }
        public static void SetUIType(FrameworkElement frameworkElement, string uiType)
        {
            frameworkElement.SetValue(UITypeProperty, uiType);
        }

        public static string GetConnectorOutDirection(FrameworkElement frameworkElement)
        {
            return (string)frameworkElement?.GetValue(ConnectorOutDirectionProperty);
        }
        public static void SetConnectorOutDirection(FrameworkElement frameworkElement, string connectorOutDirection)
        {
            frameworkElement.SetValue(ConnectorOutDirectionProperty, connectorOutDirection);
        }

        public static bool GetIsStatusIconPlaceHolder(FrameworkElement frameworkElement)
        {
            // Returning false for a null element keeps this consistent with an unset flag, so
            // callers need no separate null check.
            if (frameworkElement == null)
            {
                return false;
            }

            return (bool)frameworkElement.GetValue(IsStatusIconPlaceHolderProperty);
        }
        public static void SetIsStatusIconPlaceHolder(FrameworkElement frameworkElement, bool isStatusIconPlaceHolder)
        {
            frameworkElement.SetValue(IsStatusIconPlaceHolderProperty, isStatusIconPlaceHolder);
        }

        public static bool GetIsCodesysDeviceStatusIconPlaceHolder(FrameworkElement frameworkElement)
        {
            if (frameworkElement == null)
            {
                return false;
            }

            return (bool)frameworkElement.GetValue(IsCodesysDeviceStatusIconPlaceHolderProperty);
        }
        public static void SetIsCodesysDeviceStatusIconPlaceHolder(FrameworkElement frameworkElement, bool isStatusIconPlaceHolder)
        {
            frameworkElement.SetValue(IsCodesysDeviceStatusIconPlaceHolderProperty, isStatusIconPlaceHolder);
        }

        public static bool GetIsCodesysFieldbusSlaveStatusIconPlaceHolder(FrameworkElement frameworkElement)
        {
            if (frameworkElement == null)
            {
                return false;
            }

            return (bool)frameworkElement.GetValue(IsCodesysFieldbusSlaveStatusIconPlaceHolderProperty);
        }

        public static void SetIsCodesysFieldbusSlaveStatusIconPlaceHolder(FrameworkElement frameworkElement, bool isStatusIconPlaceHolder)
        {
            frameworkElement.SetValue(IsCodesysFieldbusSlaveStatusIconPlaceHolderProperty, isStatusIconPlaceHolder);
        }

        public static bool GetIsCodesysFieldbusMasterStatusIconPlaceHolder(FrameworkElement frameworkElement)
        {
            if (frameworkElement == null)
            {
                return false;
            }

            return (bool)frameworkElement.GetValue(IsCodesysFieldbusMasterStatusIconPlaceHolderProperty);
        }

        public static void SetIsCodesysFieldbusMasterStatusIconPlaceHolder(FrameworkElement frameworkElement, bool isStatusIconPlaceHolder)
        {
            frameworkElement.SetValue(IsCodesysFieldbusMasterStatusIconPlaceHolderProperty, isStatusIconPlaceHolder);
        }

        public static bool GetIsApAddressPlaceHolder(FrameworkElement frameworkElement)
        {
            if (frameworkElement == null)
            {
                return false;
            }

            return (bool)frameworkElement.GetValue(IsApAddressPlaceHolderProperty);
        }
        public static void SetIsApAddressPlaceHolder(FrameworkElement frameworkElement, bool isApAddressPlaceHolder)
        {
            frameworkElement.SetValue(IsApAddressPlaceHolderProperty, isApAddressPlaceHolder);
        }

        public static string GetModulePlaceHolder(FrameworkElement frameworkElement)
        {
            return (string)frameworkElement?.GetValue(ModulePlaceHolderProperty);
        }
        public static void SetModulePlaceHolder(FrameworkElement frameworkElement, string modulePlaceHolder)
        {
            frameworkElement.SetValue(ModulePlaceHolderProperty, modulePlaceHolder);
        }

        /// <summary>
        /// Clears every "Suite" XAML attachedProperties declaration that is not defined in this class (=are not supported anymore).
        /// </summary>
        /// <param name="input">The input XAML.</param>
        /// <returns>The cleared output XAML</returns>
        public static string FilterNotAvailableAttachedPropsFromXAML(string input, out MatchCollection matches)
        {
            // A null input is handled as empty, so the method then returns an empty string with an
            // empty match collection.
            if (input == null)
            {
                input = string.Empty;
            }

            // List every attached dependency property SuiteProps offers
            var availableSuiteProps = typeof(SuiteProps)
                .GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public).Where(p => p.FieldType.Equals(typeof(DependencyProperty)))
                .Select(p => ((DependencyProperty)p.GetValue(null)).Name);
            // With the registered names this yields an alternation such as
            // "ConnectorId|ConnectorName|TranslateTransformX|...", twelve names in all; the lazy
            // reflection query actually runs here.
            var validPropertyList = string.Join("|", availableSuiteProps);
            // The lookahead checks that the whole name equals a supported name, so an unknown
            // name with a supported prefix, such as "ConnectorIdOld", is cleared. Only values of word
            // characters inside literal quotes are matched; a value with a space, dot or minus is
            // left in place.
            var propertyToClear = $"attachedProperties:SuiteProps.(?!(?:{validPropertyList})=)([A-Za-z0-9]+)=\\\"\\w+\\\"";

            // The match scan and the replace are each limited to 300 ms; exceeding it throws
            // RegexMatchTimeoutException out of this method, for the scan when Count is read,
            // rather than returning partial output.
            var timeout = TimeSpan.FromMilliseconds(300);
            // The out collection holds the removed declarations, e.g. for
            // attachedProperties:SuiteProps.OldFlag="True" one match whose group 1 is "OldFlag",
            // while SuiteProps.UIType="Button" is skipped by the lookahead. Reading Count below
            // forces the full lazy scan.
            matches = Regex.Matches(input, propertyToClear, RegexOptions.None, timeout);
            if (matches?.Count > 0)
            {
                // Replace runs the pattern again rather than reusing the collection and removes
                // only the matched text; the whitespace that separated the declaration from the
                // next attribute stays.
                return Regex.Replace(input, propertyToClear, string.Empty, RegexOptions.None, timeout);
            }

            // Without a match the original string is returned unchanged.
            return input;
        }
    }
}
