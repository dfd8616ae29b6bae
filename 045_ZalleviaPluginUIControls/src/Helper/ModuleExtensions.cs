/*
 * Attaches or removes a slot-in module's image beside a placeholder module's placeholder element.
 * SetSlot labels the host AP address, builds the image from the slot-in's XAML bytes, inserts it
 * before the placeholder, labels it, copies the placeholder's translate transform and records the
 * slot-in. ClearSlot undoes the insert and the module state.
 */
using Zallevia.Plugin.UI.Controls.Terminal;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.Plugin.UI.Controls.Helper
{
    public static class ModuleExtensions
    {
        public static void SetSlot(this Module placeholder, Module slotIn)
        {
            //SlotIn is not placed or SlotIn is invalid in terminal
            if (placeholder?.Placeholder == null)
            {
                // Without a placeholder element there is nowhere to insert, so nothing changes.
                return;
            }

            if (slotIn == null)
            {
                throw new ArgumentNullException(nameof(slotIn));
            }

            ApAddressLabelHelper.SetApAddressLabel(placeholder.DeviceImage as FrameworkElement, placeholder.ApAddress);

            FrameworkElement newElement = ImageHelper.CreateImageObject(slotIn.ImageBytes, ImageType.XamlMarkup);
            ImageHelper.AddWithInVisualTree(placeholder.Placeholder, newElement);

            ApAddressLabelHelper.SetApAddressLabel(newElement, slotIn.ApAddress);

            try
            {
                newElement.RenderTransform = placeholder.Placeholder.GetTranslateTransform();
            }
            catch (Exception)
            {
                // We should not do anything at this point
            }

            placeholder.SetSlotIn(slotIn);
        }

        public static void ClearSlot(this Module placeholder)
        {
            //SlotIn is not placed or SlotIn is invalid in terminal
            if (placeholder?.Placeholder == null)
            {
                return;
            }

            // With a Panel parent, null only removes the tagged slot-in elements and inserts
            // nothing.
            ImageHelper.AddWithInVisualTree(placeholder.Placeholder, null);
            placeholder.ClearSlotIn();
            placeholder.SignalReplaceDrop = false;
        }
    }
}
