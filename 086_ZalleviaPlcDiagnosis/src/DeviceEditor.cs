/*
 * Provides the editor for the diagnosis connector of a device. The host builds it with the device
 * object and connector, assigns the frame and connector id through the properties, then calls
 * Reload to build the single editor page. Reload reads the device identification of the parent
 * object and, only for matching devices, adds the CPX graphic view model beside the diagnosis view
 * model. Save does nothing and the generic editor page is always hidden.
 */
using _3S.CoDeSys.DeviceEditor;
using _3S.CoDeSys.Core.Device;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.DeviceObject;
using System.Linq;

namespace Zallevia.PlcDiagnosis
{
    /// <summary>
    /// Connector editor implementation
    /// </summary>
    public class DeviceEditor : IConnectorEditor, IBaseDeviceEditor
    {
        #region Contruction and Destruction

        /// <summary>
        /// Only stores the device and connector; frame and id arrive later through the properties,
        /// so Reload must run after both are set, because the view models take their values at that
        /// moment.
        /// </summary>
        public DeviceEditor(IDeviceObject deviceObject, IConnector connector)
        {
            _deviceObject = deviceObject;
            _Connector = connector;
        }

        #endregion Contruction and Destruction

        #region IConnectorEditor Members

        IDeviceObject _deviceObject;
        IConnector _Connector;
        IConnectorEditorFrame _ConnectorEditorFrame;
        int _ConnectorId;
        IEditorPage[] _Pages;

        /// <summary>
        /// gets / sets the frame
        /// </summary>
        public IConnectorEditorFrame ConnectorEditorFrame { get { return _ConnectorEditorFrame; } set { _ConnectorEditorFrame = value; } }

        /// <summary>
        /// gets / sets the connector id
        /// </summary>
        public int ConnectorId { get { return _ConnectorId; } set { _ConnectorId = value; } }

        public HideParameterDelegate GetParameterFilter()
        {
            return null;
        }

        /// <summary>
        /// Hides GenericEditorPage
        /// </summary>
        public bool HideGenericEditor
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// gets the pages
        /// </summary>
        public IEditorPage[] Pages { get { return _Pages; } }

        public void Reload()
        {
            // Pages stays null until the first Reload; each Reload replaces the array with a new
            // one holding one page, so earlier view models are dropped.
            _Pages = new IEditorPage[1];
            IDeviceIdentification deviceIdentification = null;
            // The identification comes from the parent object of the device, not from
            // _deviceObject itself; if that object cannot be read, deviceIdentification stays null
            // and the CPX part is left out.
            var deviceObjectMetaObject = APEnvironment.ObjectMgr.GetObjectToRead(_deviceObject.MetaObject.ProjectHandle, _deviceObject.MetaObject.ParentObjectGuid);
            if (deviceObjectMetaObject != null)
            {
                deviceIdentification = ((IDeviceObject)deviceObjectMetaObject.Object).DeviceIdentification;
            }
            var shouldLoadCpxControl = false;
            if(deviceIdentification != null)
            {
                // Both must hold: the type is one of the two listed values, and the id,
                // lowercased, equals one of the nine strings, so an id of "103D 9C4A" matches
                // "103d 9c4a".
                shouldLoadCpxControl = new int[]{ 4096, 4102 }.Contains(deviceIdentification.Type) &&
                                        new string[] { "103d 9c4a",
                                        "103d 9c4b",
                                        "103d 9c4c",
                                        "103d 9c4f",
                                        "103d 9c50",
                                        "103d 9c51",
                                        "103d 9c52",
                                        "103d 9c55",
                                        "103d 9c56"}.Contains(deviceIdentification.Id.ToLower());
            }
            // Building CpxControlContainerVM loads a catalog and throws when neither the device
            // file nor the embedded resource is found; with null the layout view model sets
            // HasCpxControl to false.
            var pageVM = new PlcDiagnosisLayoutWpfVM(shouldLoadCpxControl ? new CpxControlContainerVM(_ConnectorEditorFrame, _ConnectorId, _deviceObject) : null, new PlcDiagnosisVM(new DiagnosisService(_ConnectorEditorFrame, _ConnectorId)));
            _Pages[0] = new PlcDiagnosisPage(pageVM);
        }

        public void Save(bool bCommit)
        {
        }

        #endregion IConnectorEditor Members
    }
}
