/*
 * Provides a connector editor that shows one HMI configuration page instead of the generic device
 * editor. The host sets the frame and connector id through properties. Reload builds the page
 * array, so Pages stays null until Reload has run. Save does nothing, and the device object and
 * connector passed to the constructor are only stored.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml.Serialization;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.DeviceEditor;
using _3S.CoDeSys.DeviceObject;
using Zallevia.DeviceEditorHMI;
using Application = System.Windows.Forms.Application;

namespace Zallevia.DeviceEditorHMI.DeviceEditor
{
    public class DeviceEditor : IConnectorEditor
    {
        private IDeviceObject deviceObject;
        private IConnector connector;

        public DeviceEditor(IDeviceObject deviceObject, IConnector connector)
        {
            Debug.WriteLine("DeviceEditor Constructor");
            this.deviceObject = deviceObject;
            this.connector = connector;

        }

        #region IConnectorEditor Member

        // --- Implementation of IConnectorEditor interface  ---
        IConnectorEditorFrame _parentframe;
        public IConnectorEditorFrame ConnectorEditorFrame
        {
            get { return _parentframe; }
            set { _parentframe = value; }
        }

        private int nConnectorID;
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
        #endregion
        #region IBaseDeviceEditor Member
        public HideParameterDelegate GetParameterFilter()
        {
            Debug.WriteLine("DeviceEditor GetParameterFilter");
            // Null is returned, so this editor supplies no parameter filter.
            return null;
        }

        public bool HideGenericEditor
        {
            get
            {
                Debug.WriteLine("DeviceEditor HideGenericEditor");
                // Returning true asks the host to hide its generic parameter editor for this
                // connector.
                return true;
            }
        }

        IEditorPage[] _pages;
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
                // Each call replaces the page array with a new one-element array holding a fresh
                // HMIConfigurationPage.
                _pages = new IEditorPage[1];
                _pages[0] = new HMIConfigurationPage();

            }
            catch (Exception exception)
            {
                ThreadExceptionDialog threadExceptionDialog = new ThreadExceptionDialog(exception);
                // If building the page throws, the exception dialog is shown, and any result other
                // than Cancel ends the message loop and then the whole process with exit code 0.
                if (threadExceptionDialog.ShowDialog() != DialogResult.Cancel)
                {
                    Application.Exit();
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
