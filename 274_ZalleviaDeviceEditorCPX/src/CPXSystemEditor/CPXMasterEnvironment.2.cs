/*
 * Builds the editing state for one connector of a CPX device. It opens the catalogue attached to
 * the device description and parses it into three separate CPXSystem instances. It also wires a
 * Communicator to a service connection for that connector. Load splits the connector's host
 * parameters into the C-bus sync flag and the rest, and the rest are deserialized into
 * SystemSettings. Later edits to those settings, or to the flag, obtain a writable connector.
 * ReadModuleData and WriteModuleData connect, transfer SystemSettings in one direction, then
 * disconnect, showing a wait cursor while they run.
 */
using Zallevia.CPX.Control;
using Zallevia.CPX.CodesysInterop.Serialization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using _3S.CoDeSys.DeviceEditor;
using _3S.CoDeSys.DeviceObject;
using System.Windows.Input;
using Zallevia.DeviceEditorCPX.Messages;
using _3S.CoDeSys.Core.Messages;

namespace Zallevia.DeviceEditorCPX.CPXSystemEditor
{
    public class CPXMasterEnvironment : INotifyPropertyChanged
    {
        #region constants 

        /// <summary>
        /// Host parameter ID holding the C-bus sync flag; Load handles it apart from the others, so
        /// it is never passed to the deserializer.
        /// </summary>
        private const int CBUSSYNC_PARAM_ENABLED_ID = 40000;
        private const int CBUSSYNC_PARAM_OFFSET_ID = 40001;

        #endregion

        #region fields

        /// <summary>
        /// Catalogue-backed system whose parser feeds the Communicator and whose model the
        /// deserialization helper in Load uses to build SystemSettings.
        /// </summary>
        public Zallevia.CPX.Control.CPXSystem System;
        public Zallevia.CPX.Control.CPXSystem OrderCodesSystem;
        public Zallevia.CPX.Control.CPXSystem ScanSystem;
        public IConnectorEditorFrame ConnectorEditorFrame;
        public int ConnectorId;
        public Zallevia.CPX.Control.SystemSettings SystemSettings;
        public Zallevia.CPX.Control.Communicator Communicator;
        public IDeviceObject DeviceObject;
        public ServiceCIConnection CIConnection;

        /// <summary>
        /// Null until the first change; SetDirty fills it once through GetConnector with the
        /// writable flag set, and the CBusSyncActive setter writes through it.
        /// </summary>
        IConnector writableConnector = null;

        #endregion

        #region constructor

        public CPXMasterEnvironment(IConnectorEditorFrame ConnectorEditorFrame, int ConnectorId, IDeviceObject deviceObject)
        {
            this.ConnectorEditorFrame = ConnectorEditorFrame;
            this.ConnectorId = ConnectorId;
            this.DeviceObject = deviceObject;

            // Throws if the device description has no catalogue entry, so construction fails
            // before any system is built.
            Stream filestream = GetCPXCatalogStream();

            // Create CPX Control Library objects and initialize them with the CPX catalogue
            this.System = new CPX.Control.CPXSystem(filestream, true);
            IniHelper.CleanUpParameters(this.System.IniParser);

            // Rewind so the next CPXSystem parses the catalogue from its first byte rather than
            // from where the previous parse stopped.
            filestream.Seek(0, global::System.IO.SeekOrigin.Begin);
            this.OrderCodesSystem = new CPX.Control.CPXSystem(filestream, true);
            IniHelper.CleanUpParameters(this.OrderCodesSystem.IniParser);

            filestream.Seek(0, global::System.IO.SeekOrigin.Begin);
            this.ScanSystem = new CPX.Control.CPXSystem(filestream, true);
            IniHelper.CleanUpParameters(this.ScanSystem.IniParser);

            filestream.Close();

            CIConnection = new ServiceCIConnection(ConnectorEditorFrame, ConnectorId);

            // Read and write requests are interpreted with System's parser, not with the parsers
            // of the other two instances.
            Communicator = new CPX.Control.Communicator(this.System.IniParser, CIConnection);
            Communicator.ErrorMessageEvent += Communicator_ErrorMessageEvent;

            // Load needs System, DeviceObject and the connector fields, so it runs after they are
            // all assigned.
            Load();
        }

        #endregion

        #region private methods

        Stream GetCPXCatalogStream()
        {
            // Looks up the catalogue under the key "CPXCatalog"; a null entry leads to the
            // exception below.
            var catalogRef = DeviceObject.DeviceInfo.AdditionalFiles["CPXCatalog"];

            if (catalogRef != null)
            {
                return catalogRef.OpenFileStream();
            }

            throw new Exception(DeviceEditorCPX.Resources.PluginStrings.CouldNotLoadIni);
        }

        private void Communicator_ErrorMessageEvent(string message)
        {
            // Every Communicator error is surfaced to the user as an error-severity message.
            CPXMessage.PostMessage(Severity.Error, message);
        }

        public void Load()
        {
            // Fetched read-only, so loading alone never requests a writable connector.
            IConnector connector = ConnectorEditorFrame.GetConnector(ConnectorId, false);
            var hostParameterSet = connector.HostParameterSet;

            var edEtHostParams = new List<CpxCodesysDeserializationParameter>();
            foreach (IParameter param in hostParameterSet)
            {
                // if cbussync is changed read it 
                if (param.Id == CBUSSYNC_PARAM_ENABLED_ID)
                {
                    bool boolResult;
                    // The flag is accepted as "True" or "False" (case-insensitive) or as an
                    // integer where 0 is false and any other value true. For example, "1" gives
                    // true, "0" gives false and "yes" throws.
                    if(!bool.TryParse(param.Value, out boolResult))
                    {
                        int intVal = 0;
                        if(!int.TryParse(param.Value, out intVal))
                        {
                            throw new Exception(String.Format("Parameter with ID {0} has invalid format. Must be {1} or {2}!", CBUSSYNC_PARAM_ENABLED_ID, bool.TrueString, bool.FalseString));
                        }
                        boolResult = Convert.ToBoolean(intVal);
                    }
                    // The setter compares against the getter, which parses this same parameter the
                    // same way, so it finds the values equal and does not call SetDirty.
                    CBusSyncActive = boolResult;
                }
                else
                {
                    // Every other host parameter is passed on unchanged as an ID/value pair.
                    edEtHostParams.Add(new CpxCodesysDeserializationParameter(param.Id, param.Value));
                }
            }
            
            //Deserialize parameters
            var helper = new CpxCodesysDeserializationHelper(System);
            // Settings are rebuilt from the device identification ID and the remaining parameters;
            // each call to Load replaces the previous SystemSettings object.
            SystemSettings = helper.GetSystemSettings(DeviceObject.DeviceIdentification.Id, edEtHostParams);

            // After loading, any change to system or trace parameters goes through SetDirty.
            SystemSettings.SystemParameters.ValueChanged += Parameters_ValueChanged;

            SystemSettings.TraceParameters.ValueChanged += Parameters_ValueChanged;
        }

        private void Parameters_ValueChanged(object sender, EventArgs e)
        {
            SetDirty();
        }

        private void SetDirty()
        {
            // Only the first change requests the writable connector; later calls do nothing while
            // the field is set.
            if (writableConnector == null)
            {
                writableConnector = ConnectorEditorFrame.GetConnector(ConnectorId, true);
            }
        }
        #endregion

        #region public methods 

        /// <summary>
        /// Read the system settings from the CPX System.
        /// </summary>
        public void ReadModuleData()
        {
            // set mouse cursor to indicate processing
            Mouse.OverrideCursor = Cursors.Wait;

            // establish Service communication
            if (CIConnection.Connect())
            {
                // Runs only when Connect succeeds; otherwise the settings stay as loaded and no
                // message is posted here.
                Communicator.ReadSystemSettings(SystemSettings);
                CIConnection.Disconnect();
            }

            // reset mouse cursor
            Mouse.OverrideCursor = null;
        }

        /// <summary>
        /// Write the system settings to the CPX System.
        /// </summary>
        public void WriteModuleData()
        {
            // set mouse cursor to indicate processing
            Mouse.OverrideCursor = Cursors.Wait;

            // establish Service communication
            if (CIConnection.Connect())
            {
                // The whole SystemSettings object is sent to the device, not just the values
                // changed since the last read.
                Communicator.WriteSystemSettings(SystemSettings);
                CIConnection.Disconnect();
            }

            // reset mouse cursor
            Mouse.OverrideCursor = null;
        }

        #endregion

        #region read/write settings

        /// <summary>
        /// Read from the connector on every access rather than cached. A missing connector or
        /// parameter gives false. A value that is not "True" or "False" is parsed as an integer, so
        /// "2" gives true, while non-numeric text makes int.Parse throw.
        /// </summary>
        public bool CBusSyncActive
        {
            get
            {
                IConnector connector = ConnectorEditorFrame.GetConnector(ConnectorId, false);
                if(connector == null)
                {
                    return false;
                }
                IParameter parameter = connector.HostParameterSet.GetParameter(CBUSSYNC_PARAM_ENABLED_ID);
                if (parameter == null)
                {
                    return false;
                }
                bool boolResult;
                if (Boolean.TryParse(parameter.Value, out boolResult))
                {
                    return boolResult;
                }
                return Convert.ToBoolean(int.Parse(parameter.Value));
            }
            set
            {
                // Assigning the current value does nothing, so no writable connector is requested
                // for it.
                if (CBusSyncActive != value)
                {
                    SetDirty();
                    // Stored as "True" or "False", which the getter's bool.TryParse path reads
                    // back directly.
                    writableConnector.HostParameterSet.GetParameter(CBUSSYNC_PARAM_ENABLED_ID).Value = Convert.ToString(value);
                }
            }
        }
        #endregion

        #region INotifiyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name when no name is passed.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        
        #endregion
    }
}
