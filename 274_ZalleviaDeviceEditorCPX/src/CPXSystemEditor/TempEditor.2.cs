/*
 * Provides an editor frame without any visible view for one device object, identified by project
 * handle and object guid, so it can be passed wherever an IConnectorEditorFrame or
 * IParameterSetEditorFrame is expected. It caches one meta object: a read fetches it once,
 * GetObjectToModify swaps in a modifiable one, and Save writes a modified object back and drops
 * the cache. The view members return null, empty or fixed values, and the parameter events only
 * record their subscribers.
 */
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core.SystemInstances;
using _3S.CoDeSys.Core.Views;
using _3S.CoDeSys.DeviceEditor;
using _3S.CoDeSys.DeviceObject;
using _3S.CoDeSys.Utilities;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Zallevia.DeviceEditorCPX.CPXSystemEditor
{
    public class TempEditor :
        IConnectorEditorFrame,
        IParameterSetEditorFrame
    {
        private int _nProjectHandle;
        private Guid _objectGuid;
        /// <summary>
        /// One cache shared by read and modify calls; once a modifiable object is cached,
        /// GetObjectToRead returns that same object.
        /// </summary>
        private IMetaObject _metaObject;
        /// <summary>
        /// Parameter event subscribers are held in WeakMulticastDelegate lists rather than ordinary
        /// event fields.
        /// </summary>
        private WeakMulticastDelegate _ehParameterChanged;
        private WeakMulticastDelegate _ehParameterAdded;
        private WeakMulticastDelegate _ehParameterRemoved;

        public TempEditor( int nProjectHandle, Guid objectGuid )
        {
            this._nProjectHandle = nProjectHandle;
            this._objectGuid = objectGuid;
        }

        #region IEditorView Members

        /// <summary>
        /// Writes back only a modifiable object and then clears the cache, so the next call fetches
        /// the object again; a read-only cache is kept and nothing is written.
        /// </summary>
        public void Save()
        {
            if ( this._metaObject != null && this._metaObject.IsToModify )
            {
                ObjectMgr.SetObject( this._metaObject, true, null );
                this._metaObject = null;
            }
        }

        /// <summary>
        /// Raises OnlineStateChanged with empty arguments; with no subscribers it does nothing.
        /// </summary>
        public void OnlineStatechange()
        {
            if ( OnlineStateChanged != null )
            {
                OnlineStateChanged( this, EventArgs.Empty );
            }
        }

        /// <summary>
        /// Fetches a modifiable object only when the cache is empty or read-only, and reuses a
        /// cached modifiable one. A negative project handle skips the fetch and returns whatever is
        /// cached, which may be null. A failed fetch returns null and keeps the previous cache.
        /// </summary>
        public IMetaObject GetObjectToModify()
        {
            if ( _nProjectHandle >= 0 )
            {
                if ( _metaObject == null || !_metaObject.IsToModify )
                {
                    try
                    {
                        _metaObject = ObjectMgr.GetObjectToModify( _nProjectHandle, _objectGuid );
                    }
                    catch
                    {
                        return null;
                    }
                }
            }
            return _metaObject;
        }

        /// <summary>
        /// Fetches only when nothing is cached, so it may return a modifiable object left by an
        /// earlier GetObjectToModify call.
        /// </summary>
        public IMetaObject GetObjectToRead()
        {
            if ( _metaObject == null )
            {
                _metaObject = ObjectMgr.GetObjectToRead( this._nProjectHandle, this._objectGuid );
            }
            return _metaObject;
        }

        /// <summary>
        /// Casts the meta object's payload to IDeviceObject; a null meta object gives null.
        /// </summary>
        public IDeviceObject GetDeviceObject( bool bToModify )
        {
            IMetaObject metaObject;
            if ( bToModify )
            {
                metaObject = this.GetObjectToModify();
            }
            else
            {
                metaObject = this.GetObjectToRead();
            }
            if ( metaObject == null )
            {
                return null;
            }
            return (IDeviceObject)metaObject.Object;
        }

        /// <summary>
        /// Linear search of the device's connectors by id; it returns the first match, or null when
        /// nothing matches or the device can't be obtained.
        /// </summary>
        public IConnector GetConnector( int nConnectorId, bool bToModify )
        {
            IDeviceObject o = this.GetDeviceObject( bToModify );
            if ( o == null )
            {
                return null;
            }
            foreach ( IConnector connector in o.Connectors )
            {
                if ( connector.ConnectorId == nConnectorId )
                {
                    return connector;
                }
            }
            return null;
        }

        public IDeviceObject GetAssociatedDeviceObject( bool bToModify )
        {
            return this.GetDeviceObject( bToModify );
        }

        public event EventHandler OnlineStateChanged;

        /// <summary>
        /// The view members from here on have no user interface: they return null, empty text, zero
        /// or false, and the marking, selection and command methods do nothing.
        /// </summary>
        public IEditor Editor
        {
            get { return null; }
        }

        public void Mark( long nPosition, int nLength, object tag )
        {
        }

        public void UnmarkAll( object tag )
        {
        }

        public void Select( long nPosition, int nLength )
        {
        }

        public void GetSelection( out long nPosition, out int nLength )
        {
            nPosition = 0;
            nLength = 0;
        }

        public int ComparePositions( long nPosition1, long nPosition2 )
        {
            return 0;
        }

        public Control Control
        {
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

        public System.Drawing.Icon SmallIcon
        {
            get { return null; }
        }

        public System.Drawing.Icon LargeIcon
        {
            get { return null; }
        }

        public bool CanExecuteStandardCommand( Guid commandGuid )
        {
            return false;
        }

        public void ExecuteStandardCommand( Guid commandGuid )
        {
        }

        /// <summary>
        /// Both docking properties report Document only.
        /// </summary>
        public DockingPosition DefaultDockingPosition
        {
            get
            {
                return DockingPosition.Document;
            }
        }

        public DockingPosition PossibleDockingPositions
        {
            get
            {
                return DockingPosition.Document;
            }
        }

        #endregion IEditorView Members

        #region IParameterSetEditorFrame Members

        public event ParameterChangedEventHandler ParameterChanged
        {
            add
            {
                _ehParameterChanged = WeakMulticastDelegate.CombineUnique( _ehParameterChanged, value );
            }
            remove
            {
                _ehParameterChanged = WeakMulticastDelegate.Remove( _ehParameterChanged, value );
            }
        }

        public event ParameterEventHandler ParameterAdded
        {
            add
            {
                _ehParameterAdded = WeakMulticastDelegate.CombineUnique( _ehParameterAdded, value );
            }
            remove
            {
                _ehParameterAdded = WeakMulticastDelegate.Remove( _ehParameterAdded, value );
            }
        }

        public event ParameterEventHandler ParameterRemoved
        {
            add
            {
                _ehParameterRemoved = WeakMulticastDelegate.CombineUnique( _ehParameterRemoved, value );
            }
            remove
            {
                _ehParameterRemoved = WeakMulticastDelegate.Remove( _ehParameterRemoved, value );
            }
        }

        #endregion IParameterSetEditorFrame Members
    }
}
