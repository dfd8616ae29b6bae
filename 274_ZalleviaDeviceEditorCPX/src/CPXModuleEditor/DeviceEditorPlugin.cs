/*
 * Plugs a CPX module editor into the CoDeSys device editor. The factory accepts connectors of the
 * device module type and creates a DeviceEditor. Its Reload builds a CPXModuleEnvironment and one
 * configuration page, and its Save calls the environment's Save. The environment loads the CPX
 * catalog from the device's additional files and rebuilds a ModuleInstance from the connector's
 * host parameters. It then listens to the instance's change events, which fetch the connector in
 * writable mode, and a channel change rewrites the I/O parameters. ReadModuleData and
 * WriteModuleData talk to the physical module at the slot given by the device's position under its
 * parent.
 */
#region Using directives
using System;
using System.Collections.Generic;
using _3S.CoDeSys.DeviceObject;
using _3S.CoDeSys.DeviceEditor;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core.Messages;
using _3S.CoDeSys.Core;
using System.Windows.Forms;
using _3S.CoDeSys.Core.Parameters;
using _3S.CoDeSys.Core.Components;
using Zallevia.CPX.CodesysInterop.Serialization;
using Zallevia.CPX.Control;
using Zallevia.CPX.Control.View;
using Zallevia.CPX.CI;
using Zallevia.DeviceEditorCPX.Resources;
using Zallevia.DeviceEditorCPX.Messages;
using Zallevia.DeviceEditorCPX.CPXModuleEditor;
using System.Windows.Forms.Integration;
#endregion

namespace Zallevia.DeviceEditorCPX.CPXModuleEditor
{
    [TypeGuid("{0fe6a313-9046-4d4b-b031-0d040a2749c2}")]
    public class DeviceEditorFactory : IConnectorEditorFactory
    {
        #region IConnectorEditorFactory Members

        public IConnectorEditor Create(IDeviceObject deviceObject, IConnector connector, HideParameterDelegate paramFilter)
        {
            try
            {
                // Any exception from theme loading is swallowed, so a theme problem never stops
                // the editor from being created.
                Zallevia.Theme.ColorThemeLoader.LoadTheme("dummy");
            }
            catch { }
            
            return new DeviceEditor(deviceObject, connector);
        }

        public int GetMatch(IDeviceObject deviceObject, IConnector connector)
        {
            // Returns 100 only for the device module type and -1 for every other connector.
            if (connector.ModuleType == Constants.MODULE_TYPE_DEVICE)
                return 100;
            else
                return -1;
        }

        #endregion
    }

    /// <summary>
    /// Pages and environment stay null until Reload succeeds, and Save needs that environment.
    /// </summary>
    public class DeviceEditor : IConnectorEditor
    {
        #region IConnectorEditor Members

        IDeviceObject deviceObject;
        IConnector connector;
        private IConnectorEditorFrame _parentframe;
        int nConnectorID;
        private IEditorPage[] _pages;

        private CPXModuleEnvironment environment;

        public DeviceEditor(IDeviceObject deviceObject, IConnector connector)
        {
            this.deviceObject = deviceObject;
            this.connector = connector;
        }

        public IConnectorEditorFrame ConnectorEditorFrame
        {
            get
            {
                return _parentframe;
            }
            set
            {
                _parentframe = value;
            }
        }

        public int ConnectorId
        {
            get
            {
                return nConnectorID;
            }
            set
            {
                nConnectorID = value;
            }
        }

        public HideParameterDelegate GetParameterFilter()
        {
            return null;
        }

        public bool HideGenericEditor
        {
            get { return true; }
        }

        public IEditorPage[] Pages
        {
            get { return _pages; }
        }

        public void Reload()
        {
            try
            {
                // Each call builds a new environment, which re-reads the host parameters. If the
                // environment constructor throws, a message box names the device and the earlier
                // environment and pages are kept.
                environment = new CPXModuleEnvironment(ConnectorEditorFrame, ConnectorId, deviceObject);
                _pages = new IEditorPage[1]; ;
                _pages[0] = new CPXModuleConfigurationPage(environment);
            }
            catch
            {
                MessageBox.Show("Fatal error: cannot load module: " + deviceObject.MetaObject.Name);
            }
        }

        /// <summary>
        /// Needs an environment created by Reload.
        /// </summary>
        public void Save(bool bCommit)
        {
            environment.Save();
        }

        #endregion
    }

    public partial class CPXModuleEnvironment
    {
        private CPXSystem System;
        public IConnectorEditorFrame ConnectorEditorFrame;
        public int ConnectorId;
        public ModuleInstance ModuleInstance;
        public Communicator Communicator;
        public IDeviceObject DeviceObject;
        public ServiceCIConnection CIConnection;
        /// <summary>
        /// Set by the first change event and reset to null by Save and by a channel rewrite, so the
        /// next change fetches the writable connector again.
        /// </summary>
        private IConnector writableConnector;

        /// <summary>
        /// The order matters: the catalog must be parsed before the parser is cleaned and passed to
        /// the Communicator, and Load runs last because it needs System. A missing catalog throws
        /// here, and Reload catches that exception.
        /// </summary>
        public CPXModuleEnvironment(IConnectorEditorFrame ConnectorEditorFrame, int ConnectorId, IDeviceObject deviceObject)
        {
            this.ConnectorEditorFrame = ConnectorEditorFrame;
            this.ConnectorId = ConnectorId;
            this.DeviceObject = deviceObject;

            System = new CPXSystem(GetCPXCatalogStream(), true);

            // Discard parameters not relevant for CoDeSys FW from module
            IniHelper.CleanUpParameters(System.IniParser);

            // The connection is only created here. ReadModuleData and WriteModuleData connect and
            // disconnect around each exchange.
            CIConnection = new ServiceCIConnection(ConnectorEditorFrame, ConnectorId);
            Communicator = new Communicator(System.IniParser, CIConnection);
            Communicator.ErrorMessageEvent += new ErrorMessageEventHandler(Communicator_ErrorMessageEvent);
            Load();
        }

       
         
        /// <summary>
        /// Returns an open stream for the additional file keyed CPXCatalog. A null lookup result
        /// throws with the localized could-not-load text.
        /// </summary>
        private System.IO.Stream GetCPXCatalogStream()
        {
            _3S.CoDeSys.DeviceObject.IRepositoryFileReference cpxcatalog = DeviceObject.DeviceInfo.AdditionalFiles[@"CPXCatalog"];
            
            if (cpxcatalog != null)
            {
                return cpxcatalog.OpenFileStream();
            }

            throw new global::System.Exception(PluginStrings.CouldNotLoadIni);
        }

        private void Communicator_ErrorMessageEvent(string message)
        {
            // Communicator errors are posted as warnings instead of being thrown.
            CPXMessage.PostMessage(Severity.Warning, message);
        }

        /// <summary>
        /// Copies each host parameter's Id and Value into deserialization parameters, then builds
        /// the module for the device identification Id. The connector is fetched with false, as
        /// GetSlotNumber does, while writes use true.
        /// </summary>
        public void Load()
        {
            var hostParameterSet = ConnectorEditorFrame.GetConnector(ConnectorId, false).HostParameterSet;

            var CPXCodesysParameters = new List<CpxCodesysDeserializationParameter>();
            foreach (IParameter parameter in hostParameterSet)
            {
                CPXCodesysParameters.Add(new CpxCodesysDeserializationParameter(parameter.Id, parameter.Value));
            }

            var codesysDeserializer = new CpxCodesysDeserializationHelper(System);

            ModuleInstance = codesysDeserializer.GetModule(DeviceObject.DeviceIdentification.Id, CPXCodesysParameters);

            // Both parameter collections share one handler. ModuleInstance2CI2DO modules also
            // report custom parameter changes, and every one of these changes ends in
            // MarkDeviceAsChanged.
            ModuleInstance.ReadOnlyParameters.ValueChanged += Parameters_ValueChanged;
            ModuleInstance.Parameters.ValueChanged += Parameters_ValueChanged;
            ModuleInstance.ChannelChanged += ModuleInstance_ChannelChanged;
            ModuleInstance.ChannelSettings.ChannelSettingsChanged += ModuleInstance_ChannelSettingsChanged;
            if (ModuleInstance is ModuleInstance2CI2DO)
            {
                (ModuleInstance as ModuleInstance2CI2DO).CustomParameterChanged += CounterModuleInstanceOnCustomParameterChanged;
            }
        }

        private void CounterModuleInstanceOnCustomParameterChanged(CustomParameter2CI2DO customParameter2Ci2Do)
        {
            MarkDeviceAsChanged();
        }

        /// <summary>
        /// Removing each id before adding it makes repeated saves replace entries instead of
        /// duplicating them. Host parameters that the serializer no longer yields stay in the set.
        /// </summary>
        public void Save()
        {
            var editorConnector = ConnectorEditorFrame.GetConnector(ConnectorId, true);
            writableConnector = null;
            var cParameterSet = editorConnector.HostParameterSet;
            var inst = new CpxCodesysSerializationHelper();
            
            foreach (var item in inst.GetModuleParameters(ModuleInstance))
            {
                RemoveParameter(cParameterSet, item);
                AddParameter(cParameterSet, item);
            }
        }

        private void RemoveParameter(IParameterSet hostParameterSet, CpxCodesysSerializationParameter parameter)
        {
            hostParameterSet.RemoveParameter(parameter.ParameterId);
        }

        void ModuleInstance_ChannelSettingsChanged(object sender, EventArgs e)
        {
            MarkDeviceAsChanged();
        }

        private void Parameters_ValueChanged(object sender, EventArgs e)
        {
            MarkDeviceAsChanged();
        }

        private void MarkDeviceAsChanged()
        {
            // Fetches the writable connector only once. Later changes skip the call until Save or
            // a channel rewrite clears the field.
            if (writableConnector == null)
                writableConnector = ConnectorEditorFrame.GetConnector(ConnectorId, true);
        }

        /// <summary>
        /// Starts at 0, so a first ChannelChanged that reports index 0 rewrites nothing.
        /// </summary>
        private int LastChannelIndex;

        void ModuleInstance_ChannelChanged(object sender, EventArgs e)
        {
            // Example: on a non-IO-Link module an index change from 0 to 2 removes every Input and
            // Output host parameter and then adds all process data items for the new channel
            // setting.
            if (ModuleInstance.ChannelIndex != LastChannelIndex)
            {
                var editorConnector = ConnectorEditorFrame.GetConnector(ConnectorId, true);
                writableConnector = null;
                var cParameterSet = editorConnector.HostParameterSet;

                // Items are collected first so the set is not changed while it is being
                // enumerated.
                var RemoveParameterList = new List<IParameter>();
                foreach (IParameter item in cParameterSet)
                {
                    if (item.ChannelType == _3S.CoDeSys.DeviceObject.ChannelType.Output ||
                        item.ChannelType == _3S.CoDeSys.DeviceObject.ChannelType.Input)
                    {
                        RemoveParameterList.Add(item);
                    }
                }
                foreach (IParameter item in RemoveParameterList)
                {
                    cParameterSet.RemoveParameter(item.Id);
                }

                var inst = new CpxCodesysSerializationHelper();
                foreach (var item in inst.GetModuleProcessData(ModuleInstance))
                {
                    // On an IO-Link master, Input and Output items are skipped, so after removal
                    // only the other process data is added back.
                    if (! ((item.ChannelType == Zallevia.CPX.CodesysInterop.Serialization.ChannelType.Input ||
                         item.ChannelType == Zallevia.CPX.CodesysInterop.Serialization.ChannelType.Output) &&
                        Constants.isIoLinkMaster(ModuleInstance.CPXIniModule)))
                    {
                        RemoveParameter(cParameterSet, item);
                        AddParameter(cParameterSet, item);
                    }
                }
            }
            // Updated in both branches, so repeated events with the same index do nothing.
            LastChannelIndex = ModuleInstance.ChannelIndex;
        }

        /// <summary>
        /// The slot is the index GetChildIndex gives for this device among its parent's ordered
        /// children. It is -1 when the parent is missing, is not a device or is not an ordered
        /// container.
        /// </summary>
        public int GetSlotNumber()
        {
            // Connector
            var deviceObject = ConnectorEditorFrame.GetConnector(ConnectorId, false).GetDeviceObject();
            var metaObject = deviceObject.MetaObject;
            //and the parent of this connector with some knowledge of boxmodule (this, im getting so confused)
            var metaObjectParent = SystemInstances.ObjectMgr.GetObjectToRead(metaObject.ProjectHandle, metaObject.ParentObjectGuid);
            if (metaObjectParent != null && metaObjectParent.Object is IDeviceObject && metaObjectParent.Object is _3S.CoDeSys.Core.Objects.IOrderedSubObjects)
            {
                return ((_3S.CoDeSys.Core.Objects.IOrderedSubObjects)metaObjectParent.Object).GetChildIndex(metaObject.ObjectGuid);
            }
            else
            {
                return -1;
            }
        }

        public void ReadModuleData()
        {
            global::System.Windows.Input.Mouse.OverrideCursor = global::System.Windows.Input.Cursors.Wait;

            // The slot is found before connecting, and a -1 is passed on unchanged.
            var index = GetSlotNumber();

            if (CIConnection.Connect())
            {
                try
                {
                    // Reads only when the module at the slot matches this instance, otherwise it
                    // posts a mismatch warning.
                    if (Communicator.CheckModuleIdentical(index, ModuleInstance))
                    {
                        Communicator.ReadModuleParameters(index, ModuleInstance);
                        Communicator.ScanCIModules(index, ModuleInstance); // must be done after ChannelType parameter
                        Communicator.UpdateConditionCounter(index, ModuleInstance);
                    }
                    else
                    {
                        CPXMessage.PostMessage(Severity.Warning, PluginStrings.ModuleMismatch);
                    }
                }
                finally
                {
                    // Disconnects even when a read throws, so the connection is not left open.
                    CIConnection.Disconnect();
                    global::System.Windows.Input.Mouse.OverrideCursor = null;
                }
            }

            // Also covers a failed Connect, where the finally block never runs. The project is
            // marked dirty even when nothing was read.
            global::System.Windows.Input.Mouse.OverrideCursor = null;
            // Mark project as dirty
            SystemInstances.Engine.Projects.PrimaryProject.SetDirty();
        }

        /// <summary>
        /// Follows the same flow as ReadModuleData but only writes parameters, and it does not mark
        /// the project dirty.
        /// </summary>
        public void WriteModuleData()
        {
            global::System.Windows.Input.Mouse.OverrideCursor = global::System.Windows.Input.Cursors.Wait;

            var index = GetSlotNumber();

            if (CIConnection.Connect())
            {
                try
                {
                    if (Communicator.CheckModuleIdentical(index, ModuleInstance))
                    {
                        Communicator.WriteModuleParameters(index, ModuleInstance);
                    }
                    else
                    {
                        CPXMessage.PostMessage(Severity.Warning, PluginStrings.ModuleMismatch);
                    }
                }
                finally
                {
                    CIConnection.Disconnect();
                    global::System.Windows.Input.Mouse.OverrideCursor = null;
                }
            }

            global::System.Windows.Input.Mouse.OverrideCursor = null;
        }
    }
}
