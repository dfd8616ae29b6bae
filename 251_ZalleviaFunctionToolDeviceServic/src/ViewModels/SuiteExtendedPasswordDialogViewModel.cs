/*
 * Supplies the data for a login dialog: message, caption, icon, editable username and password, a
 * hidden close button, and an optional product image as PNG bytes. One constructor takes every
 * value directly. The other builds the message from a device, using the NOC of a ScannedDevice in
 * place of its Type. Both constructors look the product image up by a type code only when that
 * code is not blank, then encode the image with ConvertBitmapImageToByteArray.
 */
using Zallevia.ComponentData.Contract;
using Zallevia.Connection.Contract.Device;
using Zallevia.DeviceServices;
using Zallevia.ProductImages;
using Zallevia.SuiteUI.Contract.Dialog;
using System;
using System.IO;
using System.Windows.Media.Imaging;

namespace Zallevia.FunctionTool.DeviceServices.ViewModels
{
    public class SuiteExtendedPasswordDialogViewModel : IExtendedPasswordDialog2
    {
        public SuiteExtendedPasswordDialogViewModel(string message, string caption, string username, string password, DialogIcon icon, string deviceType)
        {
            this.Message = message;
            this.Caption = caption;
            this.Icon = icon;
            this.Username = username;
            this.Password = password;
            this.IsCloseButtonVisible = false;
            var bitmapImage = !string.IsNullOrWhiteSpace(deviceType) ? ProductImageRepository.GetProductImageByIdentcode(deviceType) : null;
            this.ImageData = ConvertBitmapImageToByteArray(bitmapImage);
        }

        public SuiteExtendedPasswordDialogViewModel(IDevice device)
        {
            string deviceType = device.Type;

            // For a ScannedDevice only the message text uses the NOC; the image lookup below still
            // uses device.Type.
            if (device is ScannedDevice scannedDevice)
            {
                deviceType = scannedDevice.Device.NOC;
            }
            
            // The resource string receives the device type as argument 0 and the device name as
            // argument 1.
            this.Message = string.Format(Properties.Resources.DeviceServices_DeviceLoginMessage, deviceType, device.Name);
            this.Caption = Properties.Resources.DeviceServices_DeviceLogin;
            this.Icon = DialogIcon.Error;
            this.Username = string.Empty;
            this.Password = string.Empty;
            this.IsCloseButtonVisible = false;
            var bitmapImage = !string.IsNullOrWhiteSpace(device.Type) ? ProductImageRepository.GetProductImageByIdentcode(device.Type) : null;
            this.ImageData = ConvertBitmapImageToByteArray(bitmapImage);
        }

        /// <summary>
        /// Username and Password are the only settable properties; both start empty when the device
        /// constructor is used.
        /// </summary>
        public string Password { get; set; }

        public string Username { get; set; }

        public string Message { get; }

        public string Caption { get; }

        public DialogIcon? Icon { get; }

        public bool IsCloseButtonVisible { get; }

        public byte[] ImageData { get; }

        /// <summary>
        /// Holds no resources, so Dispose does nothing.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Re-encodes the image as a single PNG frame in memory. A missing image or any exception
        /// while encoding yields null, so the dialog simply shows no image.
        /// </summary>
        private static byte[] ConvertBitmapImageToByteArray(BitmapImage bitmapImage)
        {
            if (bitmapImage == null)
            {
                return null;
            }

            try
            {
                using (var memoryStream = new MemoryStream())
                {
                    var encoder = new PngBitmapEncoder();
                    encoder.Frames.Add(BitmapFrame.Create(bitmapImage));
                    encoder.Save(memoryStream);
                    return memoryStream.ToArray();
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
