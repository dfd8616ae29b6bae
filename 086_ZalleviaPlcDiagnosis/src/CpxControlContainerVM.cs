using _3S.CoDeSys.DeviceEditor;
using _3S.CoDeSys.DeviceObject;
using Zallevia.CPX.Control;
using Zallevia.CPX.Control.ViewModel;
using Zallevia.DeviceEditorCPX;
using Zallevia.PlcDiagnosis.Resources;
using System;
using System.IO;

namespace Zallevia.PlcDiagnosis
{
    /// <summary>
    /// Creates connection to device.
    /// Recognizes modules of device and shows them graphically.
    /// Export recognized module data to csv file.
    /// </summary>
    public class CpxControlContainerVM : ViewModelBase
    {
        private readonly ServiceCIConnection ciConnection;

        // system + diagnosis
        private CPXSystem CpxSystem { get; set; }

        /// <summary>
        /// Graphic view model
        /// </summary>
        public SystemViewGraphicViewModel SystemViewGraphicViewModel { get; private set; }

        /// <summary>
        /// Gets catalog file of the device or builtin catalog file
        /// </summary>
        /// <param name="deviceObject"></param>
        private Stream GetCPXCatalogStream(IDeviceObject deviceObject)
        {
            var catalogDeviceInformation = deviceObject?.DeviceInfo.AdditionalFiles["CPXCatalog"];
            if (catalogDeviceInformation != null)
                return catalogDeviceInformation.OpenFileStream();

            //catalog was not found so retrieve it from embedded resource
            var stream = typeof(CpxControlContainerVM).Assembly.GetManifestResourceStream("Zallevia.PlcDiagnosis.Resources.CPXCatalog_1.235.ZIP");
            if (stream != null)
                return stream;

            //neither has worked so throw exception
            throw new Exception(PluginStrings.FailedToLoadIni);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ConnectorEditorFrame"> Communication with codesys </param>
        /// <param name="ConnectorId"> Connection </param>
        /// <param name="deviceObject"> Connected Device </param>
        public CpxControlContainerVM(IConnectorEditorFrame ConnectorEditorFrame, int ConnectorId, IDeviceObject deviceObject)
        {
            var iniFileStream = GetCPXCatalogStream(deviceObject);
            CpxSystem = new CPXSystem(iniFileStream, true);
            SystemViewGraphicViewModel = new SystemViewGraphicViewModel(CpxSystem)
            {
                ShowZoomSlider = true,
                IsReadOnly = true
            };
            ciConnection = new ServiceCIConnection(ConnectorEditorFrame, ConnectorId);
        }

        /// <summary>
        /// Update
        /// </summary>
        /// <returns> true: Successfully updated, otherwise false</returns>
        public bool Update()
        {
            if (ciConnection.Connect())
            {
                try
                {
                    Communicator comm = new Communicator(CpxSystem.IniParser, ciConnection);
                    comm.ScanCPXSystem(CpxSystem, true);
                    comm.UpdateDiagnosis(CpxSystem);
                }
                finally
                {
                    ciConnection.Disconnect();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Creates a string for csv export of modules.
        /// </summary>
        /// <returns> string to export </returns>
        public string Export()
        {
            string exportString = "Module number;Type" + Environment.NewLine;
            for (int i = 0; i < CpxSystem.Modules.Count; i++)
            {
                exportString += string.Format("{0};{1}{2}",
                    i,
                    CpxSystem.Modules[i].CPXIniModule.Type,
                    Environment.NewLine);
            }
            return exportString;
        }
    }
}
