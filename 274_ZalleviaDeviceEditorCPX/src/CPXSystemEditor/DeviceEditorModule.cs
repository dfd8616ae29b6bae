/*
 * Plugs a CPX master editor into the CoDeSys device editor framework. The factory claims
 * connectors of the master module type, and each Reload of the editor builds a new
 * CPXMasterEnvironment and a single configuration page. The frame and connector ID set through the
 * properties are passed into that environment, so they must be assigned before Reload. Save
 * forwards to the environment, which exists only after Reload has created it.
 */
using System;
using System.Windows.Forms;
using _3S.CoDeSys;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.DeviceEditor;
using _3S.CoDeSys.DeviceObject;
using Zallevia.Theme;

namespace Zallevia.DeviceEditorCPX.CPXSystemEditor
{
    [TypeGuid("{4b28afa9-58b5-4504-8753-4ff182927d9a}")]
    public class DeviceEditorFactory : _3S.CoDeSys.DeviceEditor.IConnectorEditorFactory
    {
        public _3S.CoDeSys.DeviceEditor.IConnectorEditor Create(IDeviceObject deviceObject, IConnector connector, _3S.CoDeSys.DeviceEditor.HideParameterDelegate paramFilter)
        {
            // Dirty HACK: Needed to initialize color in case only the embedded editor is present.
            try
            {
                // Any exception from theme loading is swallowed, so a theme problem never prevents
                // the editor from being created.
                ColorThemeLoader.LoadTheme("dummy");
            }
            catch
            {
            }
            return new DeviceEditor(deviceObject, connector);
        }

        public int GetMatch(IDeviceObject deviceObject, IConnector connector)
        {
            // Gives a score of 100 to connectors of the master module type and -1 to any other.
            if (connector.ModuleType == Constants.MODULE_TYPE_MASTER)
            {
                return 100;
            }
            return -1;
        }
    }

    public class DeviceEditor : IConnectorEditor, IBaseDeviceEditor
    {
        #region Member

        /// <summary>
        /// Kept from construction and used later by Reload, and its name appears in the error text.
        /// </summary>
        private IDeviceObject deviceObject;
        private IConnector connector;
        private IConnectorEditorFrame _parentframe;
        private int nConnectorID;
        private IEditorPage[] _pages;
        private CPXMasterEnvironment environment;

        #endregion Member

        // Contructor --------------------------------------------------------
        #region Constructor/Destructor

        public DeviceEditor(IDeviceObject deviceObject, IConnector connector)
        {
            this.deviceObject = deviceObject;
            this.connector = connector;
        }

        #endregion Constructor/Destructor

        // Interface IConnectorEditor Implementation -------------------------
        #region Interface IConnectorEditor Implementation

        // Property IConnectorEditor.ConnectorEditorFrame ------
        // ---------------------------------------------

        public IConnectorEditorFrame ConnectorEditorFrame
        {
            get { return _parentframe; }
            set { _parentframe = value; }
        }

        // Property IConnectorEditor.ConnectorId ---------------
        // ---------------------------------------

        public int ConnectorId
        {
            get { return nConnectorID; }
            set { nConnectorID = value; }
        }

        // Function IConnectorEditor.GetParameterFilter --------
        // ---------------------------------------------

        public _3S.CoDeSys.DeviceEditor.HideParameterDelegate GetParameterFilter()
        {
            return null;
        }

        public bool HideGenericEditor { get { return true; } }

        #endregion Interface IConnectorEditor Implementation

        // Interface IBaseDeviceEditor Implementation -------------------------
        #region Interface IBaseDeviceEditor Implementation

        // Property IBaseDeviceEditor.Pages --------------------
        // ---------------------------------

        public IEditorPage[] Pages => _pages;

        // Function IBaseDeviceEditor.Reload --------------------
        // ---------------------------------

        public void Reload()
        {
            try
            {
                // Every Reload replaces both the environment and the page, using whatever frame
                // and connector ID are set at that moment.
                environment = new CPXMasterEnvironment(ConnectorEditorFrame, ConnectorId, deviceObject);
                _pages = new IEditorPage[1];
                _pages[0] = new CPXSystemConfigurationPage(environment);
            }
            catch (Exception ex)
            {
                // If the environment constructor throws, the previous environment and pages stay
                // in place. If the page constructor throws, the new environment is kept and _pages
                // holds a one-element array with a null entry.
                MessageBox.Show("Fatal error: cannot load module: " + deviceObject.MetaObject.Name + "\n"
                    + " Exception message:\n" + ex.Message);
            }
        }

        public void Save(bool bCommit)
        {
            // Uses the environment from the last Reload, so Reload must have run first.
            environment.Save();
        }

        #endregion Interface IBaseDeviceEditor Implementation
    }
}
