using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;
using Zallevia.EditorSDK.Forms;

namespace Zallevia.Scan
{
	/// <summary>
	/// Contains a list of scan controls with the IScanControl interface 
	/// Business for the user of all controls.
	/// </summary>
	public class ScanControlList : IEnumerable, IDisposable
	{
		/// <summary>
		/// Keyed by the Type each control reports from GetSupportedScanInformation, so at most one
		/// control is held per supported scan information type.
		/// </summary>
		private readonly Dictionary<Type, IScanControl> hashtable;

		#region Get functions
		
		/// <summary>
		/// Gets the number of items in this container.
		/// </summary>
		public int Count
		{
			get { return (hashtable.Count); }
		}
		#endregion
		
		#region SetFunctions
				
		#region ScanControl
		/// <summary>
		/// Initializes a new instance of the <see cref="ScanControlList"/> class.
		/// </summary>
		public ScanControlList() : base()
		{
			hashtable = new Dictionary<Type,IScanControl>();
		}

		/// <summary>
		/// Gets or sets a value indicating whether [enable diagnose].
		/// </summary>
		/// <value><c>true</c> if [enable diagnose]; otherwise, <c>false</c>.</value>
		public bool EnableDiagnose
		{
			set
			{
				// Write-only fan-out: the value is not stored here, so controls added later keep
				// their own setting.
				foreach (IScanControl s in hashtable.Values)
					s.EnableDiagnose = value;
			}
		}
		
		/// <summary>
		/// Gets or sets a value indicating whether [enable file upload].
		/// </summary>
		/// <value><c>true</c> if [enable file upload]; otherwise, <c>false</c>.</value>
		public bool EnableFileUpload
		{
			set
			{
				foreach (IScanControl s in hashtable.Values)
					s.EnableFileUpload = value;
			}
		}
		
		/// <summary>
		/// Gets or sets a value indicating whether [enable file download].
		/// </summary>
		/// <value><c>true</c> if [enable file download]; otherwise, <c>false</c>.</value>
		public bool EnableFileDownload
		{
			set
			{
				foreach (IScanControl s in hashtable.Values)
					s.EnableFileDownload = value;
			}
		}
		/// <summary>
		/// Gets or sets a value indicating whether [enable firmware download].
		/// </summary>
		/// <value>
		/// 	<c>true</c> if [enable firmware download]; otherwise, <c>false</c>.
		/// </value>
		public bool EnableFirmwareDownload
		{
			set
			{
				foreach (IScanControl s in hashtable.Values)
					s.EnableFirmwareDownload = value;
			}
		}
		/// <summary>
		/// Gets or sets a value indicating whether [enable IP address setting].
		/// </summary>
		/// <value>
		/// 	<c>true</c> if [enable IP address setting]; otherwise, <c>false</c>.
		/// </value>
		public bool EnableIPAddressSetting
		{
			set
			{
				foreach (IScanControl s in hashtable.Values)
					s.EnableIPAddressSetting = value;
			}
		}
		/// <summary>
		/// Gets or sets a value indicating whether [enable telnet session].
		/// </summary>
		/// <value>
		/// 	<c>true</c> if [enable telnet session]; otherwise, <c>false</c>.
		/// </value>
		public bool EnableTelnetSession
		{
			set
			{
				foreach (IScanControl s in hashtable.Values)
					s.EnableTelnetSession = value;
			}
		}
		/// <summary>
		/// Gets or sets a value indicating whether [enable boot project download].
		/// </summary>
		/// <value>
		/// 	<c>true</c> if [enable boot project download]; otherwise, <c>false</c>.
		/// </value>
		public bool EnableBootProjectDownload
		{
			set
			{
				foreach (IScanControl s in hashtable.Values)
					s.EnableBootProjectDownload = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether [enable identification].
		/// </summary>
		/// <value><c>true</c> if [enable identification]; otherwise, <c>false</c>.</value>
		public bool EnableIdentification
		{
			set
			{
				foreach (IScanControl s in hashtable.Values)
					s.EnableIdentification = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether [enable versions].
		/// </summary>
		/// <value><c>true</c> if [enable versions]; otherwise, <c>false</c>.</value>
		public bool EnableGetVersions
		{
			set
			{
				foreach (IScanControl s in hashtable.Values)
					s.EnableGetVersions = value;
			}
		}
		/// <summary>
		/// Gets or sets a value indicating whether [enable querying the device for a specific file]
		/// </summary>
		/// <value><c>true</c> if [enable querying the device for a specific file]; otherwise, <c>false</c>.</value>
		public bool EnableReadFile
		{
			set
			{
				foreach (IScanControl s in hashtable.Values)
					s.EnableReadFile = value;
			}
		}
		/// <summary>
		/// Gets or sets a value indicating whether [enable call home page].
		/// </summary>
		/// <value><c>true</c> if [enable call home page]; otherwise, <c>false</c>.</value>
		public bool EnableHomePageLaunch
		{
			set
			{
				foreach (IScanControl s in hashtable.Values)
					s.EnableHomePageLaunch = value;
			}
		}
		#endregion

		#region Stop
		/// <summary>
		/// Stops every enabled scan control that has a command in progress.
		/// </summary>
		public void Stop()
		{
			// Only controls that are enabled and report a command in progress are stopped; the
			// others are left alone.
			foreach (IScanControl s in hashtable.Values)
				if (s.Enable && s.InProgress)
					s.Stop();
		}
		#endregion
				
		#region ProgressMaximum
		/// <summary>
		/// Sets the maximum value of the progress bar.
		/// </summary>
		/// <param name="progressMaximum">The maximum value.</param>
		public void SetProgressMaximum(int progressMaximum)
		{
			// Controls added after this call do not receive the maximum.
			foreach (IScanControl s in hashtable.Values)						
				s.ProgressMaximum = progressMaximum;			
		}
		#endregion
				
		#region Features

		/// <summary>
		/// Gets the features.
		/// </summary>
		/// <returns></returns>
		public List<IFeature> GetFeatures()
		{
			List<IFeature> features = new List<IFeature>();

			foreach (IScanControl s in hashtable.Values)
				if (s.Features != null)
					features.AddRange(s.Features);

			// Returns null rather than an empty list when no control supplies features, so callers
			// must check for null.
			return features.Count == 0 ? null : features;
		}

		#endregion

		#region Devices

		/// <summary>
		/// Returns null when no control is registered, but an empty array when controls exist and
		/// none reports a device.
		/// </summary>
		public IScanControlDevice[] GetScanableDevices()
		{
			ArrayList arrayList = new ArrayList();
            // Checked after the ArrayList is created, so that list is discarded on the empty path.
            if (hashtable.Count == 0) return null;
            IScanControlDevice[] scanableDevices;
            foreach (IScanControl s in hashtable.Values)
			{
			    scanableDevices = s.GetScanableDevices();
			    if (scanableDevices != null)
			    {
			        foreach (IScanControlDevice device in scanableDevices)
			            arrayList.Add(device);
			    }
			}

		    // ToArray with the element type builds a typed IScanControlDevice array, so the as
		    // cast succeeds.
		    return arrayList.ToArray(typeof(IScanControlDevice)) as IScanControlDevice[];
		}

		#endregion

	    #region ProcessSources

		/// <summary>
		/// Method to set the service provider to all containing objects
		/// </summary>
		/// <param name="serviceProvider">
		/// Editor service provider with all available free from UAMT editor services
		/// </param>
		public void SetServiceProvider(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider)
		{
            if (hashtable.Count == 0)	                
                return;
		    
            foreach (IScanControl s in hashtable.Values)
                s.ServiceProvider = serviceProvider;
		}

		#endregion

        #endregion

        #region GetFunctions

		/// <summary>
		/// Add a IScanControl obj.
		/// </summary>
		/// <param name="obj">The scan control.</param>
		public void Add(IScanControl obj)
		{			
			// Dictionary.Add throws ArgumentException when a control for the same supported type
			// is already registered.
			hashtable.Add(obj.GetSupportedScanInformation(),obj);
		}
		/// <summary>
		/// Remove a IScanControl obj.
		/// </summary>
		/// <param name="obj">The scan control.</param>
		public void Remove(IScanControl obj)
		{			
			// Removes by key, so any control reporting the same supported type is removed, even if
			// it is not obj itself.
			hashtable.Remove(obj.GetSupportedScanInformation());
		}
		/// <summary>
		/// Gets the scan control for scan information var.
		/// </summary>
		/// <param name="scanInformationVar">The scan information var.</param>
		/// <returns></returns>
		public IScanControl GetScanControl(ScanInformationVar scanInformationVar)
		{
			// Keyed by the runtime type of the argument; throws KeyNotFoundException when no
			// control is registered for that type.
			return (IScanControl)hashtable[scanInformationVar.GetType()];
		}
		
		/// <summary>
		/// Gets the scan control.
		/// </summary>
		/// <param name="scanControl">The scan control.</param>
		/// <returns></returns>
		public IScanControl GetScanControl(Type scanControl)
		{
            // Unlike the overload above, this matches the control's own runtime type against each
            // value with a linear search and returns null when nothing matches.
            if (hashtable.Count == 0)
                return null;
		    
            foreach (IScanControl s in hashtable.Values)
		        if (scanControl == s.GetType())
		            return s;
		    
            return null;
		}

		/// <summary>
		/// Gets a list of all the scan controls.
		/// </summary>
		/// <returns></returns>
		public List<IScanControl> GetScanControls()
		{
			// A new list, so changing it does not change the registered controls.
			List<IScanControl> list = new List<IScanControl>();
			foreach (IScanControl control in hashtable.Values)
				list.Add(control);

			return list;
		}
		/// <summary>
		/// Gets all firmware downloader menu devices.
		/// </summary>
		/// <param name="device"></param>
		/// <param name="ignoreDevice"></param>
		/// <returns></returns>
		public MenuCommand[] GetFirmwareDownloaderMenuDevices(IScanControlDevice device, bool ignoreDevice)
		{
            ArrayList arrayList = new ArrayList();
            // Returns an empty array here, never null, unlike GetScanableDevices.
            if (hashtable.Count == 0)
                return new MenuCommand[0];
		    
            MenuCommand[] resultArray;
		    
            foreach (IScanControl s in hashtable.Values)
            {
                resultArray = s.GetFirmwareDownloaderMenuDevices(device,ignoreDevice);
                if(resultArray == null)
                    continue;

                foreach (MenuCommand command in resultArray)
                    arrayList.Add(command);
            }

		    return arrayList.ToArray(typeof (MenuCommand)) as MenuCommand[];
		}
        #endregion

	    #region GetConsoleMessages

		/// <summary>
		/// Gets the messages.
		/// </summary>
		/// <returns></returns>
		public ArrayList GetMessages()
		{
			ArrayList messages = new ArrayList();

            if (hashtable.Count == 0)
                return messages;
		    
            ArrayList results;

            foreach (IScanControl s in hashtable.Values)
            {
                results = s.Messages;
                if (results != null)
                    messages.AddRange(results);
            }

		    return messages;
		}

		#endregion



        #region SetProperties


		/// <summary>
		/// Sets the parent window.
		/// </summary>
		/// <param name="parentWindow"> The parent window. </param>
		/// <param name="isMainWindow"> The is main window. </param>
		public void SetParentWindow(IWin32Window parentWindow, bool isMainWindow)
		{
			if (hashtable.Count == 0)
				return;

			foreach (IScanControl control in hashtable.Values)
			{
				control.ParentWindow = parentWindow;

				// The main window is set only when isMainWindow is true; otherwise the MainWindow
				// each control holds is left unchanged.
				if (isMainWindow)
					control.MainWindow = parentWindow;
			}
		}
		/// <summary>
		/// Disables the firmware check on download.
		/// </summary>
		/// <param name="disable">If set to <c>true</c> [disable].</param>
		public void DisableFirmwareCheckOnDownload(bool disable)
		{
			if (hashtable.Count == 0)
				return;

		    foreach (IScanControl control in hashtable.Values)
				control.DisableFirmwareCheckOnDownload = disable;           
		}
		
		//With the change to scan for only one selected IP address we have to reflect the 
        //         configured IP attribute for each of the scancontrol object in the scancontrollist 
		public void SetDeviceIPAddress(IPAddress ipAddress)
		{
			if (hashtable.Count == 0)
				return;

            foreach (IScanControl control in hashtable.Values)
            {
                // A control that throws on the address setter is skipped, so the remaining
                // controls still get the address.
                try {
                    control.SelectedDeviceIPAddress = ipAddress;
                } catch (Exception) {}
			}
		}
		#endregion
		
		public IEnumerator GetEnumerator()
		{
			return hashtable.Values.GetEnumerator();
		}

        /// <summary>
        /// Only empties the dictionary; the controls themselves are not disposed here.
        /// </summary>
        public void Dispose()
        {
	        hashtable.Clear();
        }
    }
}
