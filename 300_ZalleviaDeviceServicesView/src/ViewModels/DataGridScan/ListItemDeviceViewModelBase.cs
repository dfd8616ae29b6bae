/*
 * Holds the display fields of one device row in the scan grid, each set through SetProperty so
 * bound views are told of changes, together with the Device model object the row stands for.
 * AddrSort turns the Address text into a numeric key for ordering rows: it takes the first
 * comma-separated entry after RemoveWhitespace, reads an IP address as a number, falls back to a
 * plain unsigned number, and gives 0 in every other case.
 */
using System;
using System.Linq;
using Zallevia.DeviceServices.Model;

namespace Zallevia.DeviceServices.View.ViewModels.DataGridScan
{
    public class ListItemDeviceViewModelBase : ListItemViewModel
    {
        private string _deviceDescription;
        private string _deviceName;
        private string _parentDeviceName;
        private string _deviceType;
        private string _address;
        private string _firmware;
        private Device _device;
        private string _automationId;

        public string DeviceName
        {
            get { return _deviceName; }
            set { SetProperty(ref _deviceName, value); }
        }

        public string ParentDeviceName
        {
            get { return _parentDeviceName; }
            set { SetProperty(ref _parentDeviceName, value); }
        }

        public string DeviceDescription
        {
            get { return _deviceDescription; }
            set { SetProperty(ref _deviceDescription, value); }
        }
        
        public string DeviceType
        {
            get { return _deviceType; }
            set { SetProperty(ref _deviceType, value); }
        }
        
        public string Address
        {
            get { return _address; }
            set { SetProperty(ref _address, value); }
        }

        public string AutomationId
        {
            get { return _automationId; }
            set { SetProperty(ref _automationId, value); }
        }

        public uint  AddrSort
        {
            get
            {
               if (Address!=null)
               {
                    string address = Address.RemoveWhitespace().Split(',')[0];
                    if (System.Net.IPAddress.TryParse(address, out var ip))
                    {
                        var reverse = ip.GetAddressBytes();
                        // GetAddressBytes returns the first octet first, while BitConverter reads
                        // the lowest byte first on little-endian machines, so the reverse makes
                        // the first octet the high byte and addresses order numerically.
                        Array.Reverse(reverse);
                        return BitConverter.ToUInt32(reverse,0);
                    }
                    else if (uint.TryParse(address, out var temp))
                    {
                        return temp;
                    }
               }
               // A null Address or an entry that parses neither way gives 0, so such rows sort
               // before all addressed rows in ascending order.
               return 0;
            }
           
        }

        public string Firmware
        {
            get
            {
                return _firmware;
            }
            set
            {
                SetProperty(ref _firmware, value);
            }
        }

        public Device Device
        {
            get { return _device; }
            set { SetProperty(ref _device, value); }
        }

    }
}
