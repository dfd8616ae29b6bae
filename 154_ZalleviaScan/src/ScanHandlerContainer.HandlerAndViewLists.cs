using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Zallevia.Common;
using Zallevia.EditorSDK;
using Zallevia.Scan.Communication;

namespace Zallevia.Scan
{
    #region ScanHandlerList

    /// <summary>
    /// List of scanhandlers (table). Every scanhandler is responsible for a special device type like NIO,NIOP etc.
    /// </summary>
    public class ScanHandlerList : IEnumerable<IScanHandler>, IDisposable
    {
        /// <summary>
        /// Stores the different scanhandlers uniquely based on type. 
        /// </summary>
        private readonly Dictionary<Type, IScanHandler> hashtable;

        /// <summary>
        /// Returns the current amount of scanHandlers within the List
        /// </summary>
        public int Count
        {
            // Equals the number of distinct scan information types, because each handler is stored
            // under the type it supports.
            get { return hashtable.Count; }
        }

        /// <summary>
        /// Initializes a new instance of the ScanHandlerList class
        /// </summary>
        public ScanHandlerList()
        {
            hashtable = new Dictionary<Type, IScanHandler>();
        }

        #region Properties

        #region Diagnosis

        /// <summary>
        /// Setter for enabling diagnose command for all stored scanhandlers
        /// </summary>
        public bool EnableDiagnose
        {
            // This property only has a setter. The value is pushed to every handler registered at
            // the time of the call; handlers added later keep their own setting. The same holds
            // for all the Enable setters below.
            set
            {
                foreach (IScanHandler scanHandler in hashtable.Values)
                    scanHandler.EnableDiagnose = value;
            }
        }

        /// <summary>
        /// Setter for enabling cyclic diagnose command for all stored scanhandlers
        /// </summary>
        public bool EnableCyclicDiagnose
        {
            set
            {
                foreach (IScanHandler scanHandler in hashtable.Values)
                    scanHandler.EnableCyclicDiagnose = value;
            }
        }

        #endregion Diagnosis

        #region Testmode

        /// <summary>
        /// Setter for enabling test mode command for all stored scanhandlers
        /// </summary>
        public bool EnableTestMode
        {
            set
            {
                foreach (IScanHandler scanHandler in hashtable.Values)
                    scanHandler.EnableTestMode = value;
            }
        }

        #endregion Testmode

        #region FileOperation

        /// <summary>
        /// Enables file upload for all scanhandlers
        /// </summary>
        public bool EnableFileUpload
        {
            set
            {
                foreach (IScanHandler scanHandler in hashtable.Values)
                    scanHandler.EnableFileUpload = value;
            }
        }

        /// <summary>
        /// Enables file download for all scanhandlers
        /// </summary>
        public bool EnableFileDownload
        {
            set
            {
                foreach (IScanHandler scanHandler in hashtable.Values)
                    scanHandler.EnableFileDownload = value;
            }
        }

        #endregion FileOperation

        #region FirmwareDownload

        /// <summary>
        /// Enables firmware download for all scanhandlers
        /// </summary>
        public bool EnableFirmwareDownload
        {
            set
            {
                foreach (IScanHandler scanHandler in hashtable.Values)
                    scanHandler.EnableFirmwareDownload = value;
            }
        }

        #endregion FirmwareDownload

        #region TelnetSession

        /// <summary>
        /// Enable telnet session for all scanhandlers
        /// </summary>
        public bool EnableTelnetSession
        {
            set
            {
                foreach (IScanHandler scanHandler in hashtable.Values)
                    scanHandler.EnableTelnetSession = value;
            }
        }


        #endregion TelnetSession

        #region DeviceInformation

        #region IP

        /// <summary>
        /// Setter for enabling ip-address setting command for all stored scanhandlers
        /// </summary>
        public bool EnableIPAddressSetting
        {
            set
            {
                foreach (IScanHandler scanHandler in hashtable.Values)
                    scanHandler.EnableIPAddressSetting = value;
            }
        }


        #endregion IP

        #region MAC

        #endregion MAC

        #region DeviceProject

        /// <summary>
        /// Enables boot project download for all scanhandlers
        /// </summary>
        public bool EnableBootProjectDownload
        {
            set
            {
                foreach (IScanHandler scanHandler in hashtable.Values)
                    scanHandler.EnableBootProjectDownload = value;
            }
        }

        #endregion DeviceProject

        #region Identfiy

        /// <summary>
        /// Enables the identification for all scanhandlers
        /// </summary>
        public bool EnableIdentification
        {
            set
            {
                foreach (IScanHandler scanHandler in hashtable.Values)
                    scanHandler.EnableIdentification = value;
            }
        }

        #endregion Identfiy

        #region Simulator

        #endregion Simulator

        #region Versions

        /// <summary>
        /// Enables the get versions command for all scanhandlers
        /// </summary>
        public bool EnableGetVersions
        {
            set
            {
                foreach (IScanHandler scanHandler in hashtable.Values)
                    scanHandler.EnableGetVersions = value;
            }
        }

        #endregion

        #region Driver

        #endregion Driver

        #region UpdateWizard

        #endregion UpdateWizard

        #region Read file

        /// <summary>
        /// Enables read files for all scanhandlers
        /// </summary>
        public bool EnableReadFile
        {
            set
            {
                foreach (IScanHandler scanHandler in hashtable.Values)
                    scanHandler.EnableReadFile = value;
            }
        }

        #endregion

        #region Device homepage

        /// <summary>
        /// Enables launch device homepage for all scanhandlers
        /// </summary>
        public bool EnableHomePageLaunch
        {
            set
            {
                foreach (IScanHandler scanHandler in hashtable.Values)
                    scanHandler.EnableHomePageLaunch = value;
            }
        }

        #endregion

        #region Reboot

        /// <summary>
        /// Enables reboot for all scanhandlers
        /// </summary>
        public bool EnableReboot
        {
            set
            {
                foreach (IScanHandler scanHandler in hashtable.Values)
                    scanHandler.EnableReboot = value;
            }
        }

        #endregion

        #endregion DeviceInformation

        #endregion Properties

        #region Functions

        /// <summary>
        /// Stops all commands of the stored Scanhandlers(such as scan)
        /// </summary>
        public void Stop()
        {
            foreach (IScanHandler scanHandler in hashtable.Values)
            {
                // Only handlers that are both enabled and busy are stopped. Idle or disabled
                // handlers are left alone.
                if (scanHandler.Enable && scanHandler.InProgress)
                                   scanHandler.Stop();
            }
        }

        /// <summary>
        /// Get all features the stored Scanhandlers(such as scan)
        /// </summary>
        public List<IFeature> GetFeatures()
        {
            List<IFeature> retVar = new List<IFeature>();
            foreach (IScanHandler scanHandler in hashtable.Values)
            {
                // A handler may report null features. Those handlers are skipped so that AddRange
                // does not throw.
                if (scanHandler.Features != null)
                    retVar.AddRange(scanHandler.Features);
            }
            return retVar;
        }

        /// <summary>
        /// Collects the scan information type of every handler whose factory knows a device type
        /// with this guid. A handler is added once for each matching device type, so the list may
        /// contain duplicates.
        /// </summary>
        public List<Type> GetScanInformationTypes(Guid deviceGuid)
        {
            List<Type> scanInformationTypes = new List<Type>();
            foreach (IScanHandler scanHandler in hashtable.Values)
            {
                foreach (IDeviceType device in scanHandler.DeviceTypeFactory.GetDeviceTypes())
                    if (device.Guid == deviceGuid)
                    {                 
                        scanInformationTypes.Add(scanHandler.GetSupportedScanInformation());
                    }
            }

            return scanInformationTypes;
        }

        /// <summary>
        /// Returns a list of all scanable devices (list of DeviceType of the  ScanHandlers in the handlertable)
        /// </summary>
        public List<IDeviceType> GetDevices()
        {
            List<IDeviceType> scanableDevicesList = new List<IDeviceType>();

            // An empty container returns null, not an empty list, so callers must check for null.
            // The scannable and recoverable list methods below behave the same way.
            if (hashtable.Count == 0) return null;

            foreach (IScanHandler scanHandler in hashtable.Values)
                foreach (IDeviceType deviceType in scanHandler.DeviceTypeFactory.GetDeviceTypes())
                    scanableDevicesList.Add(deviceType);

            return scanableDevicesList;
        }

        /// <summary>
        /// Returns a list of all scannable devices (list of DeviceType of the ScanHandlers in the handlertable)
        /// </summary>
        /// <returns>List of all scannable devicetypes in this container</returns>
        private List<IDeviceType> GetScanableDevices(bool useFilter)
        {
            List<IDeviceType> scanableDevicesList = new List<IDeviceType>();

            if (hashtable.Count == 0) return null;

            foreach (IScanHandler scanHandler in hashtable.Values)
                foreach (IDeviceType deviceType in scanHandler.DeviceTypeFactory.GetScanableDevices(useFilter ? scanHandler.DeviceTypeFilter : null))
                    scanableDevicesList.Add(deviceType);

            return scanableDevicesList;
        }

        /// <summary>
        /// Collects the recoverable device types from every handler's factory. An empty container
        /// returns null.
        /// </summary>
        public List<IDeviceType> GetRecorverableDevices()
        {
            List<IDeviceType> recoverableDevicesList = new List<IDeviceType>();

            if (hashtable.Count == 0) return null;

            foreach (IScanHandler scanHandler in hashtable.Values)
                foreach (IDeviceType deviceType in scanHandler.DeviceTypeFactory.GetRecoverableDevices())
                    recoverableDevicesList.Add(deviceType);

            return recoverableDevicesList;
        }

        /// <summary>
        /// Returns the scannable devices after each handler's own device type filter has been
        /// applied.
        /// </summary>
        public List<IDeviceType> GetScanableDevices()
        {
            return GetScanableDevices(true);
        }

        /// <summary>
        /// Returns the scannable devices of all handlers without applying any device type filter.
        /// </summary>
        public List<IDeviceType> GetAllScanableDevices()
        {
            return GetScanableDevices(false);
        }

        /// <summary>
        /// Passes the service provider to all handlers registered at the time of the call. Handlers
        /// added later do not receive it.
        /// </summary>
        public void SetServiceProvider(IEditorServiceProvider serviceProvider)
        {
            if (hashtable.Count == 0) return;

            foreach (IScanHandler s in hashtable.Values)
                s.ServiceProvider = serviceProvider;
        }

        /// <summary>
        /// Adds a scanhandler to the table
        /// </summary>
        /// <param name="obj">the scanhandler to add</param>
        public void Add(IScanHandler obj)
        {
            // Handlers are stored under the scan information type they support. Adding a second
            // handler for the same type throws ArgumentException from Dictionary.Add.
            hashtable.Add(obj.GetSupportedScanInformation(), obj);
        }

        /// <summary>
        /// Removes all scanhandlers added previously
        /// </summary>
        public void Clear()
        {
            hashtable.Clear();
        }

        /// <summary>
        /// Removes a specified scanhandler
        /// </summary>
        /// <param name="obj">scanhandler to remove</param>
        public void Remove(IScanHandler obj)
        {
            // Removes by supported scan information type, so any handler registered for that type
            // is removed, not only the instance passed in.
            hashtable.Remove(obj.GetSupportedScanInformation());
        }

        /// <summary>
        /// Returns the scanhandler specified by the given type
        /// </summary>
        /// <param name="scanInformationVar">scanInformationVar of Scanhandler</param>
        /// <returns>the handler</returns>
        public IScanHandler GetScanHandler(ScanInformationVar scanInformationVar)
        {
            // Looks up the handler by the runtime type of the scan information. If no handler is
            // registered for that type, KeyNotFoundException is thrown.
            return hashtable[scanInformationVar.GetType()];
        }

        /// <summary>
        /// Returns the scanhandler specified by the given type
        /// </summary>
        /// <param name="scanHandlerType">scanHandlerType of Scanhandler</param>
        /// <returns>the handler</returns>
        public IScanHandler GetScanHandler(Type scanHandlerType)
        {
            // This overload matches on the handler's own type name, unlike the overload above,
            // which uses the scan information type as the key.
            return GetScanHandler(scanHandlerType.ToString());
        }

        /// <summary>
        /// Returns the scanhandler specified by the given typenname
        /// </summary>
        /// <param name="scanHandlerTypeName">scanHandlerType of Scanhandler</param>
        /// <returns>the handler</returns>
        public IScanHandler GetScanHandler(string scanHandlerTypeName)
        {
            if (hashtable.Count == 0) return null;

            foreach (IScanHandler s in hashtable.Values)
            {
                // Compares full type names, including the namespace. If nothing matches, the
                // method returns null.
                if (scanHandlerTypeName == s.GetType().ToString())
                    return s;
            }

            return null;
        }

        /// <summary>
        /// Returns all scanhandlers
        /// </summary>
        public List<IScanHandler> GetScanHandlers()
        {
            List<IScanHandler> scanhandlers = new List<IScanHandler>();

            foreach (IScanHandler scanhandler in hashtable.Values)
                scanhandlers.Add(scanhandler);

            return scanhandlers;
        }

        /// <summary>
        /// Returns all context menu name for all firmare device types 
        /// </summary>
        /// <returns>Specified Recovery-Menu-Name</returns>
        public string[] GetRecoveryMenus()
        {
            List<string> recoveryMenus = new List<string>();

            // Unlike the device list methods, an empty container here gives an empty array, not
            // null.
            if (hashtable.Count == 0) return recoveryMenus.ToArray();

            foreach (IScanHandler s in hashtable.Values)
                recoveryMenus.AddRange(s.DeviceTypeFactory.GetRecoveryMenus(s.ServiceProvider, s.DeviceTypeFilter));

            return recoveryMenus.ToArray();
        }

        /// <summary>
        /// Collects the firmware wizard menu names from every handler's factory, applying each
        /// handler's filter. An empty container gives an empty array.
        /// </summary>
        public string[] GetFirmwareWizardMenus()
        {
            List<string> fwMenus = new List<string>();

            if (hashtable.Count == 0) return fwMenus.ToArray();

            foreach (IScanHandler s in hashtable.Values)
                fwMenus.AddRange(s.DeviceTypeFactory.GetFirmwareWizardMenus(s.ServiceProvider, s.DeviceTypeFilter));

            return fwMenus.ToArray();
        }
        /// <summary>
        /// Gets all messages of Scanhandlers, which related threads have already terminated
        /// </summary>
        /// <returns>List of all diagnose messages</returns>
        public ArrayList GetMessages()
        {
            ArrayList messages = new ArrayList();

            if (hashtable.Count == 0) return messages;

            foreach (IScanHandler s in hashtable.Values)
            {
                ArrayList scanHandlerMessages = s.Messages;
                // Handlers without messages return null. Those are skipped so that AddRange does
                // not throw.
                if (scanHandlerMessages != null)
                    messages.AddRange(scanHandlerMessages);
            }

            return messages;
        }

        /// <summary>
        /// Method for disabling firmware personality mismatch check on firmware download for all scanhandlers in this container
        /// </summary>
        /// <param name="disable">disable personality check</param>
        public void DisableFirmwareCheckOnDownload(bool disable)
        {
            if (hashtable.Count == 0) return;

            foreach (IScanHandler scanHandler in hashtable.Values)
                scanHandler.DisableFirmwareCheckOnDownload = disable;
        }

        /// <summary>
        /// Checks the destination device state (boot or run)
        /// </summary>
        /// <param name="state">StartupState (Boot or Run)</param>
        public void StartupStateCheck(ScanHandlerContainer.StartupState state)
        {
            if (hashtable.Count == 0) return;

            foreach (IScanHandler scanHandler in hashtable.Values)
                scanHandler.StartupStateCheck = state;
        }

        /// <summary>
        /// Method for setting IP-address for all scanhandlers in this container
        /// </summary>
        /// <param name="ipAddress">IP-address for all scanhandlers in this container</param>
        public void SetDeviceIPAddress(IPAddress ipAddress)
        {
            if (hashtable.Count == 0) return;

            foreach (IScanHandler scanHandler in hashtable.Values)
            {
                try
                {
                    // Exceptions from a single handler are swallowed so that the remaining
                    // handlers still get the address.
                    scanHandler.SelectedDeviceIPAddress = ipAddress;
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Returns an enumerator that iterates over the Scanhandlers
        /// </summary>
        public IEnumerator<IScanHandler> GetEnumerator()
        {
            return hashtable.Values.GetEnumerator();
        }

        // The callers iterate with var and use the scan handler members.
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion functions

        /// <summary>
        /// Disposes all scan handlers
        /// </summary>
        public void Dispose()
        {
            // Only drops the references. The handlers themselves are not disposed here.
            hashtable.Clear();
        }
    }

    #endregion ScanHandlerList

    #region ScanHandlerViewList

    /// <summary>
    /// List of IScanViews of DeviceInfo and ProgressStatus
    /// </summary>
    public class ScanHandlerViewList : IDisposable
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the ScanHandlerViewList class
        /// </summary>
        public ScanHandlerViewList()
        {
            scanViews = new ArrayList();
        }

        #endregion Constructor

        private readonly ArrayList scanViews;

        /// <summary>
        /// Adds a view to take notes of scan progress status and device info.
        /// </summary>
        /// <param name="view"></param>
        public void Add(IControlView view)
        {
            scanViews.Add(view);
        }

        /// <summary>
        /// Removes a previous added view
        /// </summary>
        /// <param name="view">previous added IScanView</param>
        public void Remove(IControlView view)
        {
            // The Contains check makes removing a view that was never added a no-op.
            if (scanViews.Contains(view))
                scanViews.Remove(view);
        }

        /// <summary>
        /// This method should be executed before a scanhandlers command.
        /// Do init things before a command here!
        /// </summary>
        /// <param name="command">the command to be triggered</param>
        public void BeforeCommand(Commands command)
        {
            // Each view is called inside its own try block, so one failing view does not keep the
            // remaining views from being notified.
            if (scanViews.Count == 0) return;

            foreach (IControlView scanView in scanViews)
            {
                try
                {
                    scanView.BeforeCommand(command);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// This method should be executed after a scanhandlers command.
        /// <remarks>Do some cleanups here!</remarks>
        /// </summary>
        /// <param name="command">after this command finished</param>
        public void AfterCommand(Commands command)
        {
            if (scanViews.Count == 0) return;

            foreach (IControlView scanView in scanViews)
            {
                try
                {
                    scanView.AfterCommand(command);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Sets the percentage progress status of the scanhandlers
        /// </summary>
        /// <param name="currentProgressValue">progress 0-100%</param>
        public void SetProgress(double currentProgressValue)
        {
            // The value is passed to the views unchanged. Neither a range check nor clamping is
            // applied here.
            foreach (IControlView scanView in scanViews)
            {
                try
                {
                    scanView.SetProgressValue(currentProgressValue);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Tells of the system is busy or not
        /// </summary>
        /// <param name="busy"><c>true</c>when busy</param>
        public void SetBusy(bool busy)
        {
            foreach (IControlView scanView in scanViews)
            {
                try
                {
                    scanView.SetBusy(busy);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Disposes all scan views
        /// </summary>
        public void Dispose()
        {
            // Only drops the references to the views. The views themselves are not disposed.
            scanViews.Clear();
        }
    }

    #endregion ScanHandlerViewList
}
