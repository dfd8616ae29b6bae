/*
 * Supplies the editor for a CPX master connector. The editor is built with the device object and
 * connector and receives its frame and connector ID through properties. On Reload it creates a
 * CPXMasterEnvironment and a single CPXSystemConfigurationPage over it, and Save hands persistence
 * to that environment, ignoring bCommit.
 */
using _3S.CoDeSys.DeviceEditor;
using _3S.CoDeSys.DeviceObject;
using System.Windows.Forms;

namespace Zallevia.DeviceEditorCPX.CPXSystemEditor
{
    public class DeviceEditor : IConnectorEditor, IBaseDeviceEditor
    {
        #region member variables

        private IDeviceObject deviceObject;
        private IConnector connector;
        private IConnectorEditorFrame _parentframe;
        private int nConnectorID;

        private IEditorPage[] _pages;

        private CPXMasterEnvironment environment;
        #endregion

        #region public constructor / destructor

        public DeviceEditor(
            IDeviceObject deviceObject,
            IConnector connector)
        {
            // Only stores its arguments; the environment and the page are built later in Reload.
            this.deviceObject = deviceObject;
            this.connector = connector;
        }

        #endregion

        #region IConnectorEditor implementation

        public IConnectorEditorFrame ConnectorEditorFrame
        {
            get { return _parentframe; }
            set { _parentframe = value; }
        }

        public int ConnectorId
        {
            get { return nConnectorID; }
            set { nConnectorID = value; }
        }

        public HideParameterDelegate GetParameterFilter()
        {
            return null;
        }

        /// <summary>
        /// If true, Instead of the Default device editor the editors that are implemented 
        /// through the <see cref="IBaseDeviceEditor"/> will be loaded.
        /// </summary>
        public bool HideGenericEditor { get { return true; } }

        #endregion

        #region IBaseDeviceEditor implementation

        /// <summary>
        /// Return the editor pages.
        /// At least one page has to be present.
        /// </summary>
        public IEditorPage[] Pages
        {
            get { return _pages; }
        }
        #endregion

        #region IDeviceEditor Implementation

        public void Reload()
        {
            try
            {
                // ConnectorEditorFrame and ConnectorId are read here, so both must be assigned
                // before Reload is called.
                environment = new CPXMasterEnvironment(ConnectorEditorFrame, ConnectorId, deviceObject);
                _pages = new IEditorPage[1];
                _pages[0] = new CPXSystemConfigurationPage(environment);
            }
            catch (System.Exception exc)
            {
                // The message names the device and the exception. If the environment constructor
                // throws, _pages and environment keep their earlier values. If the page
                // constructor throws, environment already holds the new instance and _pages is an
                // array whose only slot is null.
                System.Windows.Forms.MessageBox.Show("Fatal error: cannot load module: " + deviceObject.MetaObject.Name + "\n Exception message:\n" + exc.Message);
            }
        }


        public void Save(bool bCommit)
        {
            environment.Save();
        }
        #endregion IDeviceEditor Implementation
    }
}
