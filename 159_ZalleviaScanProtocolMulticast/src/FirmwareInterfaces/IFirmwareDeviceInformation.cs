using System;
using System.Windows.Forms;

namespace Zallevia.Scan.Protocol.Multicast.FirmwareInterfaces
{
    #region IFirmwareDeviceInformation
    /// <summary>
    /// General interface for the device information, which contain also some generic informations, like the operation mode (backup, normal), the identified device family or the mac address, availabe protocols, etc. This base interface can be used to show this generic information.
    /// </summary>
   public interface IFirmwareDeviceInformation : IDisposable
   {
        #region public properties
        /// <summary>
        /// Gets UserControl to be shown within a GUI or DialogBox, which contain specific information data for the device's family, e.g. for spi a Baseunit, input/output AF-modules can be set in this UserControl. If no specific information is there, then simple a UserControl is used to show generic data, such as Operation Mode (backup mode or not), which is returned by <see cref="DeviceInformation.UserControl"/> and FPGA device type (outdated).
        /// </summary>
        /// <remarks>Some UserControls might have have different constructor. For example to list modules in a SPI baseunit, <see cref="FirmwareComponents.ModuleListControl"/> offers a constructor with DropDown Lists instead of simple lists. All these UserControls could be used seperatly but best use them through the IHostCommunicator interface.</remarks>
        UserControl UserControl { get; }

        /// <summary>
        /// Gets and sets the displayname. This name can be used to find devices in lists within a GUI.
        /// </summary>
        string DisplayName { get; set; }
    #endregion

       #region public methods
       /// <summary>
       /// Updates this instance. In specific this is the refresh process of the connected device (the device with the last connection successfully made), e.g. for the <see cref="DeviceInformation.UserControl"/> of the baseunit.
       /// </summary>
       /// <param name="clear">if <c>true</c> the <see cref="UserControl"/> is save.</param>
       /// <exception cref="FirmwareExceptions.DeviceNotConnectedException">If the connection is not established.</exception>
       /// <remarks>Notes a bug in the old implementation, which reads length instead of steps with ETHERNETIP, when a CPX-AP module or CPX-FB11, which module data model is not fully supported, is installed. If this module is connected the length filed has 1, or such, instead 65 which are supported by CMIP_G2.
       /// </remarks>
       void Update(bool clear); 
       #endregion
   }
    #endregion

}
