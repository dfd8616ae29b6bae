/*
 * A minimal editor frame for one object addressed by a project handle and an object GUID, which
 * lets connector code fetch, modify and save that object without any UI. A single cached
 * IMetaObject serves both reads and writes. GetObjectToRead fills the cache when it is empty,
 * GetObjectToModify replaces it with a modifiable object when needed, and Save writes a modifiable
 * object back and clears the cache. The device object and connector lookups are built on these two
 * getters, while the view members return null or empty values or do nothing.
 */
using System;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Utilities;
using _3S.CoDeSys.DeviceObject;
using _3S.CoDeSys.Core.Views;
using _3S.CoDeSys.DeviceEditor;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Zallevia.DeviceEditorCPX.CPXSystemEditor
{
    public class TempEditor : IConnectorEditorFrame, IEditorView, IView, IParameterSetEditorFrame
    {
        private int _nProjectHandle;
        private Guid _objectGuid;

        /// <summary>
        /// Shared cache for read and modify access. A read-only object may sit here until
        /// GetObjectToModify replaces it, and GetObjectToRead also returns a modifiable one.
        /// </summary>
        private IMetaObject _metaObject;
        private WeakMulticastDelegate _ehParameterChanged;
        private WeakMulticastDelegate _ehParameterAdded;
        private WeakMulticastDelegate _ehParameterRemoved;

        public TempEditor(int nProjectHandle, Guid objectGuid)
        {
            _nProjectHandle = nProjectHandle;
            _objectGuid = objectGuid;
        }

        #region IConnectorEditorFrame Members

        public void Save()
        {
            // Only a modifiable object is written back. Clearing the cache afterwards makes the
            // next getter fetch a fresh object, while a read-only cached object is left in place.
            if (_metaObject != null && _metaObject.IsToModify)
            {
                SystemInstances.ObjectMgr.SetObject(_metaObject, true, null);
                _metaObject = null;
            }
        }

        public void OnlineStatechange()
        {
            if (this.OnlineStateChanged != null)
            {
                // Raises OnlineStateChanged with empty arguments, but only when at least one
                // handler is subscribed.
                this.OnlineStateChanged(this, EventArgs.Empty);
            }
        }

        public IMetaObject GetObjectToModify()
        {
            // With a negative project handle nothing is fetched, and the cached object, which may
            // be null or read-only, is returned as it is.
            if (_nProjectHandle >= 0)
            {
                // An already modifiable cached object is reused, so repeated calls return the same
                // instance until Save clears it.
                if (_metaObject == null || !_metaObject.IsToModify)
                {
                    try
                    {
                        _metaObject = SystemInstances.ObjectMgr.GetObjectToModify(_nProjectHandle, _objectGuid);
                    }
                    catch
                    {
                        // Any failure to obtain the modifiable object yields null, and the
                        // previous cache is kept.
                        return null;
                    }
                }
            }
            return _metaObject;
        }

        public IMetaObject GetObjectToRead()
        {
            // Whatever is cached is returned, including a modifiable object left by
            // GetObjectToModify.
            if (_metaObject == null)
            {
                _metaObject = SystemInstances.ObjectMgr.GetObjectToRead(_nProjectHandle, _objectGuid);
            }
            return _metaObject;
        }

        public IDeviceObject GetDeviceObject(bool bToModify)
        {
            IMetaObject metaObject;

            if (bToModify)
            {
                metaObject = this.GetObjectToModify();
            }
            else
            {
                metaObject = this.GetObjectToRead();
            }

            if (metaObject == null)
            {
                return null;
            }

            // The cast throws InvalidCastException if the meta object does not wrap an
            // IDeviceObject.
            return (IDeviceObject)metaObject.Object;
        }

        public IConnector GetConnector(int nConnectorId, bool bToModify)
        {
            IDeviceObject deviceObject = this.GetDeviceObject(bToModify);
            if (deviceObject == null)
            {
                return null;
            }

            // Returns the first connector with a matching ID, or null when none matches or no
            // device object could be obtained.
            foreach (IConnector connector in deviceObject.Connectors)
            {
                if (connector.ConnectorId == nConnectorId)
                {
                    return connector;
                }
            }
            return null;
        }

        public IDeviceObject GetAssociatedDeviceObject(bool bToModify)
        {
            // The associated device is the frame's own object, fetched the same way as in
            // GetDeviceObject.
            return GetDeviceObject(bToModify);
        }

        public event EventHandler OnlineStateChanged;

        #endregion IConnectorEditorFrame Members

        #region IEditorView Members

        public IEditor Editor
        {
            get { return null; }
        }

        /// <summary>
        /// The marking and selection members do nothing. GetSelection reports position 0 with
        /// length 0, and ComparePositions treats every pair of positions as equal.
        /// </summary>
        public void Mark(long nPosition, int nLength, object tag)
        {
        }

        public void UnmarkAll(object tag)
        {
        }

        public void Select(long nPosition, int nLength)
        {
        }

        public void GetSelection(out long nPosition, out int nLength)
        {
            nPosition = 0;
            nLength = 0;
        }

        public int ComparePositions(long nPosition1, long nPosition2)
        {
            return 0;
        }

        #endregion IEditorView Members

        #region IView Members

        public Control Control
        {
            // The frame has no control or panes, its caption and description are empty, and it
            // executes no standard command.
            get { return null; }
        }

        public Control[] Panes
        {
            get { return null; }
        }

        public string Caption
        {
            get { return string.Empty; }
        }

        public string Description
        {
            get { return string.Empty; }
        }

        public Icon SmallIcon
        {
            get { return null; }
        }

        public Icon LargeIcon
        {
            get { return null; }
        }

        public bool CanExecuteStandardCommand(Guid commandGuid)
        {
            return false;
        }

        public void ExecuteStandardCommand(Guid commandGuid)
        {
        }

        #endregion

        #region IView Members


        public DockingPosition DefaultDockingPosition
        {
            // Both docking properties report only the document position.
            get { return DockingPosition.Document; }
        }

        public DockingPosition PossibleDockingPositions
        {
            get { return DockingPosition.Document; }
        }

        #endregion

        #region IParameterSetEditorFrame Members

        public event ParameterChangedEventHandler ParameterChanged
        {
            // Handlers are kept in WeakMulticastDelegate fields, added through CombineUnique and
            // removed through Remove. Nothing in this class raises these three events.
            add { _ehParameterChanged = WeakMulticastDelegate.CombineUnique(_ehParameterChanged, value); }
            remove { _ehParameterChanged = WeakMulticastDelegate.Remove(_ehParameterChanged, value); }
        }

        public event ParameterEventHandler ParameterAdded
        {
            add { _ehParameterAdded = WeakMulticastDelegate.CombineUnique(_ehParameterAdded, value); }
            remove { _ehParameterAdded = WeakMulticastDelegate.Remove(_ehParameterAdded, value); }
        }

        public event ParameterEventHandler ParameterRemoved
        {
            add { _ehParameterRemoved = WeakMulticastDelegate.CombineUnique(_ehParameterRemoved, value); }
            remove { _ehParameterRemoved = WeakMulticastDelegate.Remove(_ehParameterRemoved, value); }
        }

        #endregion
    }
}
