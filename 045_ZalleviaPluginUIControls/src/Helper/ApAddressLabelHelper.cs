using System.Linq;
using Zallevia.Common.Contract;
using System.Windows;
using System.Windows.Controls;
using System;

namespace Zallevia.Plugin.UI.Controls.Helper
{
    public static class ApAddressLabelHelper
    {
        const string IsApAddressPlaceHolderName = "IsApAddressPlaceHolder";

        /// <summary>
        /// A null address clears the label to an empty string, so a stale number never stays
        /// visible.
        /// </summary>
        private static void SetApAddressLabel(Label apAddressLabel, ushort? apAddress)
        {
            if (apAddress.HasValue)
            {
                apAddressLabel.Content = apAddress.Value;
            }
            else
            {
                apAddressLabel.Content = "";
            }
        }

        /// <summary>
        /// Places AP address text on a device image. With a slot-in, the image must hold exactly
        /// two placeholder labels; otherwise it falls through to the single-placeholder path below.
        /// </summary>
        public static void SetApAddressLabel(FrameworkElement deviceImageElement, ushort? apAddress, bool hasSlotIn = false)
        {
            if (hasSlotIn)
            {
                var apAdressLabels = ImageHelper.FindVisualChildren<Label>(deviceImageElement).Where(x => x.Name == IsApAddressPlaceHolderName).ToList();

                // The first label found in visual-tree order gets the lower address. For example,
                // address 5 shows 4 on the left and 5 on the right.
                if (apAdressLabels.Count == 2)
                {
                    ushort? leftAddress = null;
                    if (apAddress != null)
                    {
                        // The ushort cast wraps, so address 0 shows 65535 on the left.
                        leftAddress = (ushort)(apAddress.Value - 1);
                    }

                    SetApAddressLabel(apAdressLabels[0], leftAddress);
                    SetApAddressLabel(apAdressLabels[1], apAddress);
                    return;
                }
            }

            FrameworkElement replacementDevice = FindIsApAddressPlaceHolder(deviceImageElement);
            if (replacementDevice != null)
            {
                Label label = replacementDevice as Label;

                // A placeholder that is already a Label is reused. Any other element is swapped
                // once for a new named Label, and later calls find that Label and just update it.
                if (label != null)
                {
                    SetApAddressLabel(label, apAddress);
                }
                else
                {
                    // The Name is set to the marker string so the value check in
                    // GetIsApAddressPlaceHolder recognises this label on later calls.
                    Label newLabel = new Label { FontSize = 10, Width = 20, Padding = new Thickness(0), HorizontalContentAlignment = HorizontalAlignment.Right, Name = IsApAddressPlaceHolderName };

                    SetApAddressLabel(newLabel, apAddress);

                    ImageHelper.ReplacePlaceHolder(replacementDevice, newLabel);
                }
            }
        }

        /// <summary>
        /// Returns the first element (FrameworkElement) in the row visual tree, where GetIsApAddressPlaceHolder returns true.
        /// </summary>
        /// <param name="element">Any visual element.</param>
        /// <returns>First matching element or null.</returns>
        private static FrameworkElement FindIsApAddressPlaceHolder(FrameworkElement element)
        {
            return element.FindFrameworkElement(GetIsApAddressPlaceHolder);            
        }

        /// <summary>
        /// Returns whether the element is marked as AP address placeholder.
        /// </summary>
        /// <param name="frameworkElement">Any framework element.</param>
        /// <returns>True if the element is an AP address placeholder, else false.</returns>
        private static bool GetIsApAddressPlaceHolder(FrameworkElement frameworkElement)
        {
            if (frameworkElement == null)
            {
                return false;
            }

            // Only locally set values are visited. A marker coming from a style or template is not
            // seen here.
            LocalValueEnumerator locVals = frameworkElement.GetLocalValueEnumerator();

            while (locVals.MoveNext())
            {
                // this method doesn't work when a base style is used
                if (object.Equals(locVals.Current.Property.Name, IsApAddressPlaceHolderName))
                {
                    // The value is cast to bool, so a property with this name must hold a bool or
                    // this throws.
                    return (bool)locVals.Current.Value;
                }

                // this is the workaround when a base style is used
                if (object.Equals(locVals.Current.Value, IsApAddressPlaceHolderName))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
