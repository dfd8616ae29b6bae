/*
 * Builds the content of a warning dialog that compares a device from the project with the device
 * found online. A caller hands a DeviceMismatchData to InitializeData, which sets CanApply, picks
 * the button and description texts from it, and creates one MismatchItemData for each side, with
 * an image decoded from bytes or a bundled fallback icon. Both commands close the dialog through
 * InvokeFinished: Continue reports Yes or No depending on CanApply, and Stay Offline reports
 * Abort. Until InitializeData runs, CanApply is false, the texts and items are null, and Continue
 * reports No.
 */
using System;
using System.IO;
using System.Windows.Media.Imaging;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.Enumerations;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.Base;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.Base.CustomEventArgs;
using Zallevia.Plugin.IOLink.Interfaces.Messenger;
using Zallevia.Plugin.IOLink.Localization;

namespace Zallevia.Plugin.IOLink.UI.Dialogs.ViewModels
{
    public class DeviceMismatchDialogViewModel : DialogViewModelBase
    {
        #region Fields

        /// <summary>
        /// The project mismatch item
        /// </summary>
        private MismatchItemData _projectMismatchItem;
        private MismatchItemData _onlineMismatchItem;
        private string _descriptionText;
        private string _continueButtonText;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceMismatchDialogViewModel"/> class.
        /// </summary>
        public DeviceMismatchDialogViewModel()
        {
            // Continue reports Yes when the data can be applied, where the button offers to apply
            // and connect. It reports No for a plain connect, so the caller learns from the result
            // alone whether to apply.
            ContinueCommand = new RelayCommand(o =>
            {
                if (CanApply)
                    InvokeFinished(new ObjectEventArgs(ButtonState.Yes));
                else
                    InvokeFinished(new ObjectEventArgs(ButtonState.No));
            });
            StayOfflineCommand = new RelayCommand(o =>
            {
                // Abort is a separate result so callers can tell staying offline apart from
                // connecting without applying.
                InvokeFinished(new ObjectEventArgs(ButtonState.Abort));
            });
        }

        #endregion

        /// <summary>
        /// Only InitializeData sets this, and the Continue command reads it at execution time
        /// rather than when the command is created.
        /// </summary>
        public bool CanApply { get; private set; }
        public override string Title => LocalizedTexts.ConfigurationMismatchTitle;

        public override DialogIcon Icon => DialogIcon.Warning;

        public override DialogStyle DialogStyle => DialogStyle.Message;

        public RelayCommand ContinueCommand { get; set; }

        public RelayCommand StayOfflineCommand { get; }

        public MismatchItemData ProjectMismatchItem
        {
            get 
            { 
                return _projectMismatchItem; 
            }
       
            private set
            {
                // Assigning an item that Equals the current one raises no PropertyChanged, so the
                // view is not refreshed needlessly.
                if (Equals(value, _projectMismatchItem)) return;
                _projectMismatchItem = value;
                OnPropertyChanged();
            }
        }
        public MismatchItemData OnlineMismatchItem
        {
            get { return _onlineMismatchItem; }
            private set
            {
                if (Equals(value, _onlineMismatchItem)) return;
                _onlineMismatchItem = value;
                OnPropertyChanged();
            }
        }

        public string DescriptionText
        {
            get
            {
                return _descriptionText;
            }
            
            set
            {
                // String equality compares by value, so setting the same text again does not
                // notify bindings.
                if (value == _descriptionText) return;
                _descriptionText = value;
                OnPropertyChanged();
            }
        }

        public string ContinueButtonText
        {
            get
            {
                return _continueButtonText;
            }

            set
            {
                if (value == _continueButtonText) return;
                _continueButtonText = value;
                OnPropertyChanged();
            }
        }

        public void InitializeData(DeviceMismatchData deviceMismatchData)
        {
            // CanApply is stored first because the button text and the description below are both
            // chosen from it.
            CanApply = deviceMismatchData.CanApplyData;
            ContinueButtonText = CanApply ? LocalizedTexts.ApplyAndConnectText : LocalizedTexts.ConnectText;
            DescriptionText = CanApply ? LocalizedTexts.DeviceComparisonDialogVariantMismatchDescriptionText : LocalizedTexts.DeviceComparisonDialogDeviceMismatchDescriptionText;
            // Each side gets its own image. A side with null image bytes shows the bundled IO-Link
            // icon instead.
            ProjectMismatchItem = new MismatchItemData(deviceMismatchData.ProjectDeviceId, deviceMismatchData.ProjectDeviceName, deviceMismatchData.ProjectDeviceVendorName, deviceMismatchData.ProjectDeviceFamilyId, CreateImage(deviceMismatchData.ProjectImageBytes));
            OnlineMismatchItem = new MismatchItemData(deviceMismatchData.OnlineDeviceId, deviceMismatchData.OnlineDeviceName, deviceMismatchData.OnlineDeviceVendorName, deviceMismatchData.OnlineDeviceFamilyId, CreateImage(deviceMismatchData.OnlineImageBytes));
        }

        /// <summary>
        /// Despite the parameter name, this decodes the online device's bytes as well as the
        /// project's.
        /// </summary>
        private BitmapImage CreateImage(byte[] projectImageBytes)
        {
            if (projectImageBytes == null)
            {
                // The fallback icon is loaded from a pack URI and is not frozen, so it is created
                // on the dispatcher thread, directly when this thread has access and through
                // Invoke otherwise, which makes it usable by the UI.
                return ApplicationDispatcher.Current.CheckAccess() ? 
                    new BitmapImage(new Uri("pack://application:,,,/Zallevia.Plugin.IOLink.UI;component/Resources/io-link-24x24.png")) : 
                    ApplicationDispatcher.Current.Invoke(()=> new BitmapImage(new Uri("pack://application:,,,/Zallevia.Plugin.IOLink.UI;component/Resources/io-link-24x24.png")));
            }

            BitmapImage img = new BitmapImage();
            using (MemoryStream ms = new MemoryStream(projectImageBytes))
            {
                ms.Position = 0;
                img.BeginInit();
                img.CreateOptions = BitmapCreateOptions.PreservePixelFormat;
                // OnLoad reads the whole image during EndInit, which is what allows the stream to
                // be disposed when the using block ends.
                img.CacheOption = BitmapCacheOption.OnLoad;
                img.UriSource = null;
                img.StreamSource = ms;
                img.EndInit();
            }
            // Freezing makes the decoded image read-only and usable from any thread, so no
            // dispatcher marshalling is needed on this path.
            img.Freeze();
            return img;
        }
    }
}
