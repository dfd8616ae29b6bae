/*
 * Connector editor that the device tree host drives through IConnectorEditor. It keeps the device
 * object and connector passed in at creation, while the host sets the editor frame and connector
 * id through the two properties. It asks the host to hide the generic editor and offers no
 * parameter filter. Its only page, an HMIConfigurationPage, exists only after Reload runs; before
 * that Pages returns null.
 */
using System;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.DeviceEditor;
using _3S.CoDeSys.DeviceObject;
using System.Windows.Forms;

using Zallevia.DeviceEditorHMI.DeviceEditor.Serialization;

namespace Zallevia.DeviceEditorHMI.DeviceEditor
{
    public class DeviceEditor : IConnectorEditor, IBaseDeviceEditor
    {
        #region Members

        private IDeviceObject deviceObject;
        private IConnector connector;

        private IConnectorEditorFrame _parentframe;
        private int nConnectorID;

        /// <summary>
        /// Stays null until Reload assigns it; Pages returns this array without copying.
        /// </summary>
        private IEditorPage[] _pages;

        #endregion

        #region Constructor

        public DeviceEditor(IDeviceObject deviceObject, IConnector connector)
        {
            this.deviceObject = deviceObject;
            this.connector = connector;
        }

        #endregion

        #region IConnectorEditor Members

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

        /// <summary>
        /// Returning null means no parameter filter delegate is supplied.
        /// </summary>
        public HideParameterDelegate GetParameterFilter()
        {
            return null;
        }

        public bool HideGenericEditor
        {
            get
            {
                // Always true, so the host's generic parameter editor is hidden and only the pages
                // from Pages are shown.
                return true;
            }
        }

        public IEditorPage[] Pages
        {
            get
            {
                return _pages;
            }
        }

        public void Reload()
        {

            try
            {
                // Each call replaces the array with a new one holding one fresh
                // HMIConfigurationPage.
                _pages = new IEditorPage[1] { new HMIConfigurationPage() };
            }
            catch (Exception x)
            {
                // If building the page throws, the exception is shown in a dialog. Cancel leaves
                // _pages as it was, which is null on the first load; any other result ends the
                // application.
                ThreadExceptionDialog dialog = new ThreadExceptionDialog(x);
                DialogResult result = dialog.ShowDialog();
                if (result != DialogResult.Cancel)
                {
                    Application.Exit();
                    // Ends the process with exit code 0 even if Application.Exit alone did not
                    // stop it.
                    Environment.Exit(0);
                }
            }
        }

        public void Save(bool bCommit)
        {
        }

        #endregion
    }
}
