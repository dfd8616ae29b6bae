using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.DeviceServices;
using Zallevia.ToolSuite.Utilities;
using Zallevia.ToolSuite.ViewModels.SuiteWorkspace;
using Zallevia.ToolSuite.ViewModels.SuiteWorkspace.Messaging;

namespace Zallevia.ToolSuite.ViewModels.SuiteWorkspace
{
    /// <summary>
    /// View model for the device detail page; keeps the device and the page it was opened from so
    /// navigation can return to it.
    /// </summary>
    public class ScanDeviceDetailsViewModel : IFunctionViewModel, INotifyPropertyChanged
    {
        private bool _isIdentifying;

        public ICommand SayHello { get; }

        public bool IsIdentifying
        {
            get { return _isIdentifying; }
            set
            {
                _isIdentifying = value;
                OnPropertyChanged(nameof(IsIdentifying));
            }
        }

        public ScanDeviceDetailsViewModel(DeviceWrapper device, IFunctionViewModel previousFunctionViewModel)
        {
            Device = device;
            PreviousFunctionViewModel = previousFunctionViewModel;

            IsIdentifying = false;
            Title = "devicedetailtitel";
            SayHello = new RelayCommand(SayHelloAction);
        }

        /// <summary>
        /// async void because it is bound to a command; IsIdentifying stays true while the device
        /// is asked to identify itself.
        /// </summary>
        private async void SayHelloAction(object o)
        {
            IsIdentifying = true;
            try
            {
                // IsIdentifying is reset in finally, also when this call throws.
                await Device.DeviceIdentifyFunction.SayHelloAsync();
            }
            catch (Exception)
            {
                // The device could not be asked to identify itself; nothing more to do here.
            }
            finally
            {
                IsIdentifying = false;
            }
        }

        public DeviceWrapper Device { get; private set; }

        public string Title { get; }

        public bool IsActive { get; set; } = false;

        public IFunctionViewModel PreviousFunctionViewModel { get; }

        /// <summary>
        /// Destroys this instance.
        /// </summary>
        public void Destroy()
        {
            Device = null;
        }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Called when [property changed].
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected virtual void OnPropertyChanged(string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
