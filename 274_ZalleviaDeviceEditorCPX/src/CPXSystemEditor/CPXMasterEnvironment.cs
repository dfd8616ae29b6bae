/*
 * Holds the editing state of a CPX system for one connector of a device object. The constructor
 * reads the device's CPX catalog stream three times to build three independent CPXSystem
 * instances: one for editing, one for order codes and one for scanning. It then wires a
 * Communicator over a CI connection and calls Load, which turns the connector's host parameters
 * into SystemSettings. Edits raise ValueChanged, which makes SetDirty fetch the writable connector
 * once. Save writes the parameters back and clears that cached connector, so the next edit fetches
 * it again. The C-bus sync flag is kept apart from the other parameters and is read and written
 * directly on the host parameter set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using _3S.CoDeSys.Core.Device;
using _3S.CoDeSys.Core.Messages;
using _3S.CoDeSys.DeviceEditor;
using _3S.CoDeSys.DeviceObject;
using Zallevia.CPX.CI;
using Zallevia.CPX.CodesysInterop.Serialization;
using Zallevia.CPX.Control;
using Zallevia.DeviceEditorCPX.Messages;
using Zallevia.DeviceEditorCPX.Resources;

namespace Zallevia.DeviceEditorCPX.CPXSystemEditor
{
   public class CPXMasterEnvironment : INotifyPropertyChanged
   {
      /// <summary>
      /// Host parameter id of the C-bus sync flag. Load handles it apart from the other parameters.
      /// </summary>
      private const int CBUSSYNC_PARAM_ENABLED_ID = 40000;
      private const int CBUSSYNC_PARAM_OFFSET_ID = 40001;
      /// <summary>
      /// Used for editing. The Communicator is built on this system's INI parser.
      /// </summary>
      public CPXSystem System;
      public CPXSystem OrderCodesSystem;
      public CPXSystem ScanSystem;
      public IConnectorEditorFrame ConnectorEditorFrame;
      public int ConnectorId;
      public SystemSettings SystemSettings;
      public Communicator Communicator;
      public IDeviceObject DeviceObject;
      public ServiceCIConnection CIConnection;
      /// <summary>
      /// Null until the first edit after construction or after Save. SetDirty fills it, and the
      /// CBusSyncActive setter writes through it.
      /// </summary>
      private IConnector writableConnector;

      public CPXMasterEnvironment(IConnectorEditorFrame ConnectorEditorFrame, int ConnectorId, IDeviceObject deviceObject)
      {
         this.ConnectorEditorFrame = ConnectorEditorFrame;
         this.ConnectorId = ConnectorId;
         DeviceObject = deviceObject;
         Stream iniStream = GetCPXCatalogStream();
         System = new CPXSystem(iniStream, true);
         IniHelper.CleanUpParameters(System.IniParser);
         // The stream is rewound before each further parse so that every CPXSystem reads the
         // catalog from its start. It is closed only after the third parse.
         iniStream.Seek(0, SeekOrigin.Begin);
         OrderCodesSystem = new CPXSystem(iniStream, true);
         IniHelper.CleanUpParameters(OrderCodesSystem.IniParser);
         iniStream.Seek(0, SeekOrigin.Begin);
         ScanSystem = new CPXSystem(iniStream, true);
         IniHelper.CleanUpParameters(ScanSystem.IniParser);
         iniStream.Close();
         CIConnection = new ServiceCIConnection(ConnectorEditorFrame, ConnectorId);
         Communicator = new Communicator(System.IniParser, CIConnection);
         Communicator.ErrorMessageEvent += Communicator_ErrorMessageEvent;
         // Load needs ConnectorEditorFrame and ConnectorId, which are assigned above.
         Load();
      }

      /// <summary>
      ///   Reads the CPXCatalog.ini from the device's file storage.
      /// </summary>
      private Stream GetCPXCatalogStream()
      {
         IRepositoryFileReference file = DeviceObject.DeviceInfo.AdditionalFiles["CPXCatalog"];
         if (file != null)
            return file.OpenFileStream();
         throw new Exception(PluginStrings.CouldNotLoadIni);
      }

      private void Communicator_ErrorMessageEvent(string message)
      {
         CPXMessage.PostMessage(Severity.Error, message);
      }

      private IDeviceIdentification GetDeviceIdentification(IDeviceObject deviceObject)
      {
         // Prefers the identification without simulation when the object supports IDeviceObject5,
         // and otherwise uses the plain identification.
         IDeviceObject5 deviceObject5 = deviceObject as IDeviceObject5;
         if (deviceObject5 != null)
            return deviceObject5.DeviceIdentificationNoSimulation;
         return deviceObject.DeviceIdentification;
      }

      /// <summary>
      /// Reads the connector read-only. Each host parameter except the sync flag is collected and
      /// passed with the device id to the deserializer, which builds SystemSettings.
      /// </summary>
      public void Load()
      {
         IParameterSet hostParameterSet = ConnectorEditorFrame.GetConnector(ConnectorId, false).HostParameterSet;
         List<CpxCodesysDeserializationParameter> list = new List<CpxCodesysDeserializationParameter>();
         foreach (IParameter parameter in hostParameterSet)
         {
            if (parameter.Id == CBUSSYNC_PARAM_ENABLED_ID)
            {
               bool value;
               // Accepts "True"/"False" or an integer: "0" becomes false and any other integer
               // becomes true. Any other text, such as "yes", throws.
               if (!bool.TryParse(parameter.Value, out value))
               {
                  int value2;
                  if (!int.TryParse(parameter.Value, out value2))
                     throw new Exception(string.Format("Parameter with ID {0} has invalid format. Must be {1} or {2}!", (object)CBUSSYNC_PARAM_ENABLED_ID, (object)bool.TrueString, (object)bool.FalseString));
                  value = Convert.ToBoolean(value2);
               }
               // This goes through the setter, which compares the stored text with
               // value.ToString(). A stored "1" therefore gives true, differs from "True", marks
               // the editor dirty and is rewritten as "True".
               CBusSyncActive = value;
            }
            else
               list.Add(new CpxCodesysDeserializationParameter(parameter.Id, parameter.Value));
         }

         CpxCodesysDeserializationHelper deserializationHelper = new CpxCodesysDeserializationHelper(System);
         SystemSettings = deserializationHelper.GetSystemSettings(GetDeviceIdentification(DeviceObject).Id, list);
         // After Load, any change to system or trace parameters reaches SetDirty.
         SystemSettings.SystemParameters.ValueChanged += Parameters_ValueChanged;
         SystemSettings.TraceParameters.ValueChanged += Parameters_ValueChanged;
      }

      private void Parameters_ValueChanged(object sender, EventArgs e)
      {
         SetDirty();
      }

      private void SetDirty()
      {
         // Only the first call fetches the connector with the second argument true. Later calls
         // reuse the cached one until Save clears it.
         if (writableConnector == null)
            writableConnector = ConnectorEditorFrame.GetConnector(ConnectorId, true);
      }

      public void ReadModuleData()
      {
         // Shows the wait cursor. If Connect fails, nothing is read and the cursor is reset below.
         // If reading throws, the finally block still disconnects and resets the cursor.
         Mouse.OverrideCursor = Cursors.Wait;
         if (CIConnection.Connect())
         {
            try
            {
               Communicator.ReadSystemSettings(SystemSettings);
            }
            finally
            {
               CIConnection.Disconnect();
               Mouse.OverrideCursor = null;
            }
         }
         Mouse.OverrideCursor = null;
      }

      public void WriteModuleData()
      {
         // Same pattern as ReadModuleData, but the current SystemSettings are written to the
         // device.
         Mouse.OverrideCursor = Cursors.Wait;
         if (CIConnection.Connect())
         {
            try
            {
               Communicator.WriteSystemSettings(SystemSettings);
            }
            finally
            {
               CIConnection.Disconnect();
               Mouse.OverrideCursor = null;
            }
         }
         Mouse.OverrideCursor = null;
      }

      /// <summary>
      ///   Writes the system and trace parameters back to the connector's host parameters (each removed, then added
      ///   with its new value); the next edit asks for the writable connector again.
      /// </summary>
      public void Save()
      {
         IParameterSet parameterSet = ConnectorEditorFrame.GetConnector(ConnectorId, true).HostParameterSet;
         writableConnector = null;
         foreach (CpxCodesysSerializationParameter item in new CpxCodesysSerializationHelper().GetSystemParameters(SystemSettings))
         {
            // Each parameter is removed by id first, so AddParameter adds it to a set that no
            // longer holds that id.
            parameterSet.RemoveParameter(item.ParameterId);
            CPXModuleEditor.CPXModuleEnvironment.AddParameter(parameterSet, item);
         }
      }

      public bool CBusSyncActive
      {
         get
         {
            // Missing connector or parameter reads as false. Like Load, this accepts
            // "True"/"False" or an integer, but here text that is not a number throws from
            // int.Parse.
            IConnector connector = ConnectorEditorFrame.GetConnector(ConnectorId, false);
            if (connector == null)
               return false;
            IParameter parameter = connector.HostParameterSet.GetParameter(CBUSSYNC_PARAM_ENABLED_ID);
            if (parameter == null)
               return false;
            bool value;
            if (bool.TryParse(parameter.Value, out value))
               return value;
            return Convert.ToBoolean(int.Parse(parameter.Value));
         }
         set
         {
            IConnector connector = ConnectorEditorFrame.GetConnector(ConnectorId, false);
            if (connector == null)
               return;
            IParameter parameter = connector.HostParameterSet.GetParameter(CBUSSYNC_PARAM_ENABLED_ID);
            // No write happens when the parameter is missing or its text already equals
            // "True"/"False" for the new value.
            if (parameter == null || parameter.Value == value.ToString())
               return;
            SetDirty();
            // The value is written only through the writable connector fetched by SetDirty. If
            // none is available, the setter returns without raising PropertyChanged.
            if (writableConnector == null)
               return;
            IParameter writableParameter = writableConnector.HostParameterSet.GetParameter(CBUSSYNC_PARAM_ENABLED_ID);
            if (writableParameter != null)
               writableParameter.Value = value.ToString();
            OnPropertyChanged();
         }
      }

      #region INotifyPropertyChanged impl

      public event PropertyChangedEventHandler PropertyChanged;

      protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
      {
         PropertyChangedEventHandler handler = PropertyChanged;
         if (handler != null)
            handler(this, new PropertyChangedEventArgs(propertyName));
      }

      #endregion
   }
}
