/*
 * View model for one CODESYS PLC device shown in the editor, holding its list of alias entries.
 * UpdateUI searches the device's subtree for a symbol configuration object; that result switches
 * the view between the alias editor and a button to add the configuration, and the empty-name
 * notification refreshes every bound property. Adding an alias derives the next IP address from
 * the last entry and asks the parent Main_VM to regenerate its files.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.DeviceEditorHMI;
using System.Windows.Input;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Objects;
using System.Windows.Media;
using _3S.CoDeSys.DeviceObject;
using System.Windows;

namespace Zallevia.DeviceEditorHMI.DeviceEditor
{
    public class CodesysPLC_VM : ViewModelBase
    {
        public _3S.CoDeSys.DeviceObject.IDeviceObject Device;

        public CodesysPLC_VM(_3S.CoDeSys.DeviceObject.IDeviceObject Device, Main_VM Parent)
        {
            this.Parent = Parent;
            this.Device = Device;
            this.AliasList = new ObservableCollection<AliasPLC_MV>();
        }

        /// <summary>
        /// Changes only when UpdateUI runs; adding a symbol configuration does not update it on its
        /// own.
        /// </summary>
        private bool symbolConfigFound = false;

        /// <summary>

        /// Updates the visual elements for this view model

        /// </summary>

        public void UpdateUI()

        {

            //symbol config object found?
            int hdl = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            // Searches the whole subtree under the device, not only its direct children, and needs
            // an open primary project.
            Guid symConfGuid = AP_Tools.FindChildObject(this.Device.MetaObject.ObjectGuid, "_3S.CoDeSys.SymbolConfigObject.SymbolConfigObject", hdl);
            symbolConfigFound = !(symConfGuid == Guid.Empty);

            DeviceName = Device.MetaObject.Name;
            // An empty property name tells WPF bindings that every property changed, which also
            // refreshes DeviceName, an auto-property that raises no event itself.
            this.FirePropertyChanged(string.Empty);
        }        

        #region add alias command        
        private RelayCommand _AddDeviceCommand = null;
        public ICommand AddDeviceCommand
        {
            get
            {
                if (_AddDeviceCommand == null)
                {
                    _AddDeviceCommand = new RelayCommand(
                        (object p) => this.AddDeviceCommandExecute(p),
                        null
                        );
                }
                return _AddDeviceCommand;
            }
        }
        /// <summary>
        /// The first alias gets the default address from Constants; later ones take the last
        /// entry's address plus one. A last address that is not four byte values restarts from the
        /// default and is then incremented. The last octet runs up to 254 and then wraps to 1 with
        /// a carry; the other octets wrap from 255 to 0, and the first wraps to 1. Example: octets
        /// (a, b, 7, 254) become (a, b, 8, 1).
        /// </summary>
        void AddDeviceCommandExecute(object context)
        {
            //calculate next ip address
            string[] ip = new string[4]; string nextIp = Constants.CECC_DEFAULT_IP;
            if (AliasList.Count > 0)
            {
                ip = AliasList[AliasList.Count - 1].IPAddress.Split('.');
                byte part;
                if (ip.Length != 4 || !ip.All(s => byte.TryParse(s, out part)))
                    ip = Constants.CECC_DEFAULT_IP.Split('.');
                byte[] ip_bytes = ip.Select(s => Convert.ToByte(s)).ToArray();
                if (ip_bytes[3] < 254)
                    ip_bytes[3]++;
                else
                {
                    ip_bytes[3] = 1;
                    if (ip_bytes[2] < 255)
                        ip_bytes[2]++;
                    else
                    {
                        ip_bytes[2] = 0;
                        if (ip_bytes[1] < 255)
                            ip_bytes[1]++;
                        else
                        {
                            ip_bytes[1] = 0;
                            if (ip_bytes[0] < 255)
                                ip_bytes[0]++;
                            else
                                ip_bytes[0] = 1;
                        }
                    }
                }
                nextIp = string.Join(".",ip_bytes);
            }

            //add plc
            AliasList.Add(new AliasPLC_MV(Device.MetaObject.Name + "_Alias" + (AliasList.Count+1).ToString(), nextIp, this));
            this.Parent.CreateAllFiles();
        }
        #endregion

        #region add symbol config command        
        private RelayCommand _AddSymbolConfigCommand = null;
        public ICommand AddSymbolConfigCommand
        {
            get
            {
                if (_AddSymbolConfigCommand == null)
                {
                    _AddSymbolConfigCommand = new RelayCommand(
                        (object p) => this.AddSymbolConfigCommandExecute(p),
                        null
                        );
                }
                return _AddSymbolConfigCommand;
            }
        }
        void AddSymbolConfigCommandExecute(object context)
        {
            Tools.AddSymbolConfig(Device.MetaObject.ObjectGuid);
        }
        #endregion

        public Main_VM Parent { get; set; }
        public ObservableCollection<AliasPLC_MV> AliasList { get; set; }

        //Interface for real instance of device associated with this view model
        public ImageSource PLCIcon { get { return IconUtilities.ToImageSource(Device.DeviceInfo.Icon); } }
        /// <summary>
        /// Shown only when a symbol configuration exists; SymbolConfigVisibility is always its
        /// opposite.
        /// </summary>
        public Visibility AliasEditorVisibility {  get { return (symbolConfigFound) ? Visibility.Visible : Visibility.Collapsed; } }
        public Visibility SymbolConfigVisibility { get { return (symbolConfigFound) ? Visibility.Collapsed : Visibility.Visible; } }
        public string DeviceName { get; set; }
        /// <summary>
        /// Displays as "DeviceName (device info name)".
        /// </summary>
        public string NodeName { get { return string.Format("{0} ({1})", this.DeviceName, this.Device.DeviceInfo.Name); } }
    }
}
