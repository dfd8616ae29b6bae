/*
 * Backs a device wizard that lists device type names and types, and tracks the selected device
 * type, devices, interface type and interface. It exposes the scan handler container and whether a
 * scan is running.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Zallevia.Scan.Communication;
using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan.Wizard
{
    public interface IDeviceWizard : IWizardModel, IModel, INotifyPropertyChanged
    {
        ScanHandlerContainer ScanContainer { get; }

        IEnumerable<string> GetDeviceTypeNames();

        IList<IDeviceType> GetDeviceTypes(string name);

        IList<IDeviceType> GetDeviceTypes();

        DeviceImage GetSelectedDeviceTypeImage();

        IList<IDeviceType> SelectedDeviceTypes { get; }

        /// <summary>
        /// Selection takes a single name, while SelectedDeviceTypes is a list.
        /// </summary>
        void SetSelectedDeviceType(string deviceTypeName);

        IList<ScanInformationVar> SelectedDevices { get; set; }

        InterfaceType SelectedInterfaceType { get; set; }

        Interface SelectedInterface { get; set; }

        bool Scanning { get; }
    }
}
