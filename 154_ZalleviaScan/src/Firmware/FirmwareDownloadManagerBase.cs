/*
 * Links a firmware downloader view to a set of firmware handlers and turns their Progress events
 * into view calls. Handlers are registered with AddFirmwareHandler, and the first one registered
 * becomes the active handler whose device and firmware data fill the view. For a connection, a
 * subclass subscribes a handler with AttachFirmwareConnectionHandler; for a download, it uses
 * AttachFirmwareDownloadProgressHandler. The matching finish hook unsubscribes it again.
 * Connection events share one progress display, which one handler claims at a time under a lock. A
 * separate cancel list, filled by CancelConnection, makes the next Connecting event of that
 * handler cancel itself. The view's Load and Closing events drive IsClosing, which silences most
 * view updates once a close has been accepted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Zallevia.Common;
using Zallevia.EditorSDK;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.ModelView;

namespace Zallevia.Scan.Firmware
{
    public abstract class FirmwareDownloadManagerBase : ModelBase, IDisposable
    {
        #region members
        /// <summary>
        /// Handlers for which CancelConnection was requested. Each one is checked at its next
        /// Connecting event and dropped again when its connection subscription is detached. Every
        /// access locks this list.
        /// </summary>
        private readonly List<IFirmwareHandler> _connectionCancelingList;
        private IFirmwareHandler _activeFirmwareHandler;

        /// <summary>
        /// Assigning the current value again does nothing. Assigning a different non-null handler
        /// runs OnActiveFirmwareHandlerSet, which needs the view and ServiceProvider already in
        /// place. Assigning null clears the handler without calling any hook.
        /// </summary>
        protected IFirmwareHandler ActiveFirmwareHandler
        {
            get { return _activeFirmwareHandler; }
            set
            {
                if (value == _activeFirmwareHandler) return;
                _activeFirmwareHandler = value;
                if (_activeFirmwareHandler!=null) OnActiveFirmwareHandlerSet();
            }
        }
        protected List<IFirmwareHandler> FirmwareHandlers { get; private set; }
        protected IEditorServiceProvider ServiceProvider { get; private set; }
        protected string Title { get; set; }
        protected IFirmwareDownloaderGui FirmwareDownloaderGUI { get; private set;}
        protected bool IsClosing { get; private set; }
        protected string LateBindingPath { get; private set; }

        /// <summary>
        /// Guards _currentProgressFirmwareHandler, which connection progress events from different
        /// handlers read and write.
        /// </summary>
        private readonly object _currentProgressLock = new object();

        private IFirmwareHandler _currentProgressFirmwareHandler;
        #endregion

        #region construction
        /// <summary>
        /// The view comes from View, cast to IFirmwareDownloaderGui, and the cast throws if View
        /// has another type. The passed instance supplies only its type name to the base
        /// constructor. This overload does not hand ServiceProvider to the view.
        /// </summary>
        public FirmwareDownloadManagerBase(IFirmwareDownloaderGui firmwareDownloaderGUI, IEditorServiceProvider serviceProvider, string lateBindingPath)
            : base(firmwareDownloaderGUI.GetType().ToString())
        {
            _connectionCancelingList = new List<IFirmwareHandler>();

            ServiceProvider = serviceProvider;
            LateBindingPath = lateBindingPath;
            FirmwareDownloaderGUI = (IFirmwareDownloaderGui)View;

            FirmwareDownloaderGUI.Initialized += Initialized;
            FirmwareDownloaderGUI.Load += Load;
            FirmwareDownloaderGUI.Closing += Closing;
        }

        /// <summary>
        /// Same wiring as the other constructor, but the view is named by a string and also
        /// receives the service provider.
        /// </summary>
        public FirmwareDownloadManagerBase(string firmwareDownloaderGUI, IEditorServiceProvider serviceProvider, string lateBindingPath)
            : base(firmwareDownloaderGUI)
        {
            _connectionCancelingList = new List<IFirmwareHandler>();

            ServiceProvider = serviceProvider;
            LateBindingPath = lateBindingPath;
            FirmwareDownloaderGUI = (IFirmwareDownloaderGui)View;

            FirmwareDownloaderGUI.Initialized += Initialized;
            FirmwareDownloaderGUI.Load += Load;
            FirmwareDownloaderGUI.Closing += Closing;

            FirmwareDownloaderGUI.ServiceProvider = serviceProvider;
        }
        #endregion

        #region gui stuff
        /// <summary>
        /// Needs a non-null ActiveFirmwareHandler. Firmware details go to the view only while a
        /// file is loaded, in the translation table's current language. The handler's user log
        /// messages are forwarded in every case.
        /// </summary>
        protected void UpdateFirmwareInformation()
        {
            if (ActiveFirmwareHandler.IsFirmwareLoaded)
            {
                Dictionary<string, object> infos = new Dictionary<string, object>();
                DateTime date;
                string errorMsg;
                string errorInfo;
                ActiveFirmwareHandler.TryGetFirmwareInformation(
                    infos,
                    out date,
                    out errorMsg,
                    out errorInfo,
                    ServiceProvider.TransTable.CurrentLanguageName);
                FirmwareDownloaderGUI.SetGuiFirmwareInformation(infos, date, errorMsg, errorInfo);
            }

            foreach (string message in ActiveFirmwareHandler.GetUserLogMessages())
            {
                FirmwareDownloaderGUI.AddLogMessage(message);
            }
        }
        #endregion

        #region connection
        /// <summary>
        /// Repeated calls add repeated subscriptions, because C# events keep each added delegate.
        /// Every event would then be processed once per subscription.
        /// </summary>
        protected void AttachFirmwareConnectionHandler(IFirmwareHandler firmwareHandler)
        {
            firmwareHandler.Progress += FirmwareHandlerConnectionProgress;
        }

        /// <summary>
        /// Removing the pending cancel request here means a later connection attempt of the same
        /// handler starts uncancelled. The list lock can be taken again on the same thread, as in
        /// the Connecting branch, because Monitor locks are re-entrant.
        /// </summary>
        protected void DetachFirmwareConnectionHandler(IFirmwareHandler firmwareHandler)
        {
            lock (_connectionCancelingList)
            {
                if (_connectionCancelingList.Contains(firmwareHandler))
                    _connectionCancelingList.Remove(firmwareHandler);
            }

            firmwareHandler.Progress -= FirmwareHandlerConnectionProgress;
        }

        protected virtual void ConnectionStarted(IFirmwareHandler firmwareHandler, FirmwareHandlerProgressEventArgs e) { }

        protected virtual void Connecting(IFirmwareHandler firmwareHandler, FirmwareHandlerProgressEventArgs e) { }

        /// <summary>
        /// The default implementation unsubscribes the handler, so no further connection events
        /// reach this class after CheckOK, NotConnected or CheckNotOK. An override that skips the
        /// base call keeps the subscription alive.
        /// </summary>
        protected virtual void ConnectionFinished(IFirmwareHandler firmwareHandler, FirmwareHandlerProgressEventArgs e)
        {
            DetachFirmwareConnectionHandler(firmwareHandler);
        }

        /// <summary>
        /// Exceptions thrown by the view are swallowed at every step, so one failing view call does
        /// not stop the state handling that follows.
        /// </summary>
        protected virtual void FirmwareHandlerConnectionProgress(object sender, FirmwareHandlerProgressEventArgs e)
        {
            IFirmwareHandler firmwareHandler = (IFirmwareHandler) sender;

            // The first handler to report progress claims the shared progress display. Only that
            // handler's progress reaches SetProgress until its own NotConnected or CheckNotOK event,
            // or RemoveFirmwareHandlers, clears the claim.
            lock (_currentProgressLock)
            {
                if (_currentProgressFirmwareHandler == null) _currentProgressFirmwareHandler = firmwareHandler;
            }

            try
            {
                if (!IsClosing)
                {
                    lock (_currentProgressLock)
                    {
                        if (_currentProgressFirmwareHandler == firmwareHandler)
                        {
                            FirmwareDownloaderGUI.SetProgress(e.Device, e.ActionMessage, e.Progress, e.SubProgress, e.AdditionalInfo);
                        }
                    }
                }
            }
            catch (Exception) { /* ignore all, preferable MemberAccessException*/ }

            // Each branch runs its overridable hook first and then updates the view inside its own
            // try block.
            switch (e.Action)
            {
                // connecting
                case DeviceActions.BeginConnection:
                    {
                        // call overridable method
                        ConnectionStarted(firmwareHandler, e);

                        try
                        {
                            Debug.WriteLine($"FirmwareDownloadManager: FirmwareDownloaderGUI.Connecting - {(e.Device != null ? e.Device.DeviceName : "?")}");

                            if (!IsClosing)
                                FirmwareDownloaderGUI.Connecting(e.Device, ServiceProvider.TransTable.Translate("Waiting for device connection ..."));
                        }
                        catch (Exception) { }
                    }
                    break;
                // The args of a Connecting event must be FirmwareHandlerProgressCancelEventArgs,
                // because setting Cancel is how the handler is told to stop. That assignment sits
                // outside any try block.
                case DeviceActions.Connecting:
                    {
                        // call overridable method
                        Connecting(firmwareHandler, e);

                        // check is user wants to cancel connection
                        lock (_connectionCancelingList)
                        {
                            // While the view is closing, the connection is cancelled silently: no
                            // view call is made and the handler stays subscribed until its
                            // finishing event arrives.
                            if (_connectionCancelingList.Contains(firmwareHandler) || IsClosing)
                            {
                                ((FirmwareHandlerProgressCancelEventArgs)e).Cancel = true;

                                try
                                {
                                    Debug.WriteLine($"FirmwareDownloadManager: FirmwareDownloaderGUI.ConnectionCanceled - {e.Device.DeviceName}");

                                    if (!IsClosing)
                                    {
                                        FirmwareDownloaderGUI.ConnectionCanceled(e.Device,
                                            ServiceProvider.TransTable.Translate("Canceling the connection ..."));
                                        DetachFirmwareConnectionHandler(firmwareHandler);
                                    }
                                }
                                catch (Exception) { }
                            }
                        }
                    }
                    break;
                // Unlike the other branches, this view update does not check IsClosing.
                case DeviceActions.Connected:
                    {
                        try
                        {
                            Debug.WriteLine(
                                $"FirmwareDownloadManager: FirmwareDownloaderGUI.SetGuiDeviceTypeInformation - {(e.Device != null ? e.Device.DeviceName : "?")}");

                            FirmwareDownloaderGUI.SetGuiDeviceTypeInformation(e.Device, firmwareHandler.GetDeviceInformation(ServiceProvider.TransTable.CurrentLanguageName));
                        }
                        catch (Exception) {  }
                    }
                    break;
                // ConnectionFinished runs before the view is updated. With the default
                // implementation, the handler is already unsubscribed when Connected is shown, and
                // it keeps its progress claim.
                case DeviceActions.CheckOK:
                    {
                        // call overridable method
                        ConnectionFinished(firmwareHandler, e);

                        try
                        {
                            Debug.WriteLine(
                                $"FirmwareDownloadManager: FirmwareDownloaderGUI.SetGuiDeviceTypeInformation - {(e.Device != null ? e.Device.DeviceName : "?")}");

                            if (!IsClosing) FirmwareDownloaderGUI.SetGuiDeviceTypeInformation(e.Device, firmwareHandler.GetDeviceInformation(ServiceProvider.TransTable.CurrentLanguageName));

                            Debug.WriteLine(
                                $"FirmwareDownloadManager: FirmwareDownloaderGUI.Connected - {(e.Device != null ? e.Device.DeviceName : "?")}");

                            if (!IsClosing) FirmwareDownloaderGUI.Connected(e.Device, string.Empty);
                        }
                        catch (Exception) { }
                    }
                    break;
                case DeviceActions.NotConnected:
                case DeviceActions.CheckNotOK:
                    {
                        lock (_currentProgressLock)
                        {
                            // The claim is released before ConnectionFinished if this handler holds
                            // it, so the next handler that reports progress can take over the
                            // display. CheckOK keeps the claim, so a connected handler keeps the
                            // display.
                            if (_currentProgressFirmwareHandler == firmwareHandler) _currentProgressFirmwareHandler = null;
                        }

                        // call overridable method
                        ConnectionFinished(firmwareHandler, e);

                        try
                        {
                            Debug.WriteLine($"FirmwareDownloadManager: NotConnected - {(e.Device != null ? e.Device.DeviceName : "?")}");
                            // The last argument tells the view whether the device was reached but
                            // failed its check (CheckNotOK) or was not reached at all
                            // (NotConnected).
                            if (!IsClosing) FirmwareDownloaderGUI.NotConnected(e.Device, string.Empty, (e.Action == DeviceActions.CheckNotOK));
                        }
                        catch (Exception) { }
                    }
                    break;

            }

			// allow other threads
			Thread.Sleep(0);
        }

        #endregion

        #region firmware download
        protected void AttachFirmwareDownloadProgressHandler(IFirmwareHandler firmwareHandler)
        {
            firmwareHandler.Progress += FirmwareHandlerDownloadProgress;
        }

        protected void DetachFirmwareDownloadProgressHandler(IFirmwareHandler firmwareHandler)
        {
            firmwareHandler.Progress -= FirmwareHandlerDownloadProgress;
        }

        protected virtual void OnFirmwareDownloadStarted(IFirmwareHandler firmwareHandler, FirmwareHandlerProgressEventArgs e) { }

        /// <summary>
        /// The handler is unsubscribed before the view is told, so a later event from the same
        /// download is no longer handled. For example, ErrorDownloading leads to
        /// EndFirmwareDownload(..., false) with no version update, then NotConnected.
        /// EndFirmwareDownload passes true and also shows the handler's Version.
        /// </summary>
        protected virtual void OnFirmwareDownloadFinished(IFirmwareHandler firmwareHandler, FirmwareHandlerProgressEventArgs e)
        {
            DetachFirmwareDownloadProgressHandler(firmwareHandler);

            try
            {
                Debug.WriteLine($"FirmwareDownloadManager: EndFirmwareDownload - {e.Device.DeviceName}");
                FirmwareDownloaderGUI.EndFirmwareDownload(e.Device, e.ActionMessage, e.Action == DeviceActions.EndFirmwareDownload);
                if (e.Action == DeviceActions.EndFirmwareDownload)
                    FirmwareDownloaderGUI.SetDeviceFirmwareVersion(e.Device, firmwareHandler.Version);
                FirmwareDownloaderGUI.NotConnected(e.Device, string.Empty, false);
            }
            catch (Exception) { }
        }

        protected virtual void OnFirmwareDownloadProgress(IFirmwareHandler firmwareHandler, FirmwareHandlerProgressEventArgs e) { }

        /// <summary>
        /// Download progress is always shown. It does not take part in the claim on the shared
        /// progress display, and it is not silenced by IsClosing.
        /// </summary>
        private void FirmwareHandlerDownloadProgress(object sender, FirmwareHandlerProgressEventArgs e)
        {
            try
            {
                FirmwareDownloaderGUI.SetProgress(e.Device, e.ActionMessage, e.Progress, e.SubProgress, e.AdditionalInfo);
            }
            catch (Exception) { /* ignore all, preferable MemberAccessException*/ }

            switch (e.Action)
            {
                // Idle only updates the progress shown above.
                case DeviceActions.Idle: 
                    break;
                case DeviceActions.StartFirmwareDownload:
                    {
                        try
                        {
                            Debug.WriteLine($"FirmwareDownloadManager: BeforeFirmwareDownload - {e.Device.DeviceName}");
                            FirmwareDownloaderGUI.BeforeFirmwareDownload(e.Device, string.Empty);
                        }
                        catch (Exception) { }

                        OnFirmwareDownloadStarted((IFirmwareHandler) sender, e);
                    }
                    break;
                case DeviceActions.FirmwareDownload:
                    {
                        try
                        {
                            FirmwareDownloaderGUI.FirmwareDownload(e.Device, string.Empty);
                        }
                        catch (Exception ) { }
                        OnFirmwareDownloadProgress((IFirmwareHandler) sender, e);
                    }
                    break;
                case DeviceActions.ErrorDownloading:
                case DeviceActions.EndFirmwareDownload:
                    // Success and failure share the finishing path. OnFirmwareDownloadFinished
                    // tells them apart by e.Action.
                    OnFirmwareDownloadFinished((IFirmwareHandler)sender, e);
                    break;
            }

            // allow other threads
            Thread.Sleep(0);
        }
        #endregion

        /// <summary>
        /// Requesting the same handler twice keeps one entry. The request only takes effect when
        /// that handler next raises a Connecting event; a handler that never connects leaves its
        /// entry in place.
        /// </summary>
        public void CancelConnection(IFirmwareHandler firmwareHandler)
        {
            lock(_connectionCancelingList)
            {
                if (!_connectionCancelingList.Contains(firmwareHandler))
                    _connectionCancelingList.Add(firmwareHandler);
            }
        }

        #region firmware handler list management
        /// <summary>
        /// A null or empty list returns at once. An empty but non-null list therefore stays in
        /// place, and ActiveFirmwareHandler keeps its value.
        /// </summary>
        protected void RemoveFirmwareHandlers()
        {
            if (FirmwareHandlers == null || FirmwareHandlers.Count == 0)
                return;

            // RemoveFirmwareHandler changes FirmwareHandlers. Iterating over a copy avoids the
            // InvalidOperationException that modifying a list while enumerating it would raise.
            List<IFirmwareHandler> firmwareHandlerList = new List<IFirmwareHandler>();
            foreach (IFirmwareHandler firmwareHandler in FirmwareHandlers)
            {
                firmwareHandlerList.Add(firmwareHandler);
            }

            foreach (IFirmwareHandler firmwareHandler in firmwareHandlerList)
            {
                RemoveFirmwareHandler(firmwareHandler);
            }

            // Nulling the list means the next AddFirmwareHandler makes its handler active again.
            // Clearing the claim lets the next connection event take the progress display.
            FirmwareHandlers = null;
            ActiveFirmwareHandler = null;
            _currentProgressFirmwareHandler = null;
        }

        /// <summary>
        /// Throws ArgumentException for a handler that is not in the list. Only the connection
        /// subscription is removed here, not a download subscription. The handler is disposed, so
        /// the caller must not use it afterwards.
        /// </summary>
        protected void RemoveFirmwareHandler(IFirmwareHandler handler)
        {
            if (!FirmwareHandlers.Contains(handler)) throw new ArgumentException("The passed firmware handler is not in the FirmwareHandler list any more.");

            DetachFirmwareConnectionHandler(handler);
            FirmwareHandlers.Remove(handler);
            handler.Dispose();
        }

        /// <summary>
        /// Only the first handler added to a null list becomes active. OnActiveFirmwareHandlerSet
        /// therefore runs while that handler is not yet in FirmwareHandlers. A handler already in
        /// the list, compared by reference, is rejected with ArgumentException.
        /// </summary>
        protected void AddFirmwareHandler(IFirmwareHandler firmwareHandler)
        {
            if (FirmwareHandlers == null)
            {
                FirmwareHandlers = new List<IFirmwareHandler>();
                ActiveFirmwareHandler = firmwareHandler;
            }
            else
            {
                if (FirmwareHandlers.Any(handler => handler == firmwareHandler))
                {
                    throw new ArgumentException("Firmware Handler has been added before.");
                }
            }
            
            FirmwareHandlers.Add(firmwareHandler);
        }

        protected IFirmwareInformation GetLoadedFirmwareFileState(IFirmwareHandler firmwareHandler)
        {
            // The handler is no IFirmwareInformation itself: its loaded file is described the way IsValidFirmwareFile does.
            DateTime releaseDate;
            // The information dictionary is a throwaway. Unlike UpdateFirmwareInformation, the
            // language comes from the current UI culture here, not from the translation table.
            string shortReleaseInformation, longReleaseInformation;
            firmwareHandler.TryGetFirmwareInformation(new Dictionary<string, object>(), out releaseDate, out shortReleaseInformation,
                out longReleaseInformation, System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName);
            var data = firmwareHandler.Data;
            // The file is named by Data.Path, then by Data.Name, and stays null when the handler
            // has no Data.
            return new FirmwareInformation(data == null ? null : (data.Path ?? data.Name), firmwareHandler.Version, releaseDate,
                shortReleaseInformation, longReleaseInformation, firmwareHandler.DeviceType, firmwareHandler.FirmwareFileLoadState, firmwareHandler.LastError);
        }
        #endregion

        #region firmware repository managment
        /// <summary>
        /// exists is false unless RegisterFirmwareFile reports otherwise. Only
        /// FirmwareRepositoryException is caught here; any other exception reaches the caller.
        /// </summary>
        protected void AddFirmware(IFirmwareHandler firmwareHandler, string fwFile, out bool exists)
        {
            exists = false;

            try
            {
                FirmwareRepository repo = new FirmwareRepository(firmwareHandler);
                repo.RegisterFirmwareFile(fwFile, out exists);
            }
            catch (FirmwareRepositoryException exception)
            {
                // The branches are tried in order. No Error and no Info gives a copy failure
                // message. Info whose load state is not FirmwareFileMatch gives a mismatch
                // message. Otherwise the exception's own Error text is shown. Info with a matching
                // file and no Error shows nothing.
                if (string.IsNullOrEmpty(exception.Error) && exception.Info == null)
                    FirmwareDownloaderGUI.ShowMessageBox(Title,
                        ServiceProvider.TransTable.Translate(
                            "Error when trying to copy firmware file ({0}) to firmware repository!", exception.FirmwareFile),
                        MsgBoxButtons.OK, MsgBoxIcon.Error);
                else if (exception.Info != null && exception.Info.FirmwareFileLoadState != FirmwareLoadState.FirmwareFileMatch)
                    FirmwareDownloaderGUI.ShowMessageBox(Title,
                        ServiceProvider.TransTable.Translate(
                            "The passed firmware file ({0}) does not match!", exception.FirmwareFile), 
                        MsgBoxButtons.OK, MsgBoxIcon.Error);
                else if(!string.IsNullOrEmpty(exception.Error))
                    FirmwareDownloaderGUI.ShowMessageBox(Title, exception.Error,
                        MsgBoxButtons.OK, MsgBoxIcon.Error);
            }
        }
        #endregion

        #region eventhandler calls
        private void Load(object sender, EventArgs e)
        {
            // Resetting the flag lets a view that is loaded again after an accepted close receive
            // updates once more.
            IsClosing = false;
            OnLoad(sender, e);
        }

        private void Initialized(object sender, EventArgs e)
        {
            OnInitialized(sender, e);
        }

        /// <summary>
        /// OnClosing runs before IsClosing changes, so progress still reaches the view while the
        /// override decides. The flag becomes true only when no override has cancelled the close.
        /// </summary>
        private void Closing(object sender, CancelEventArgs e)
        {
            OnClosing(sender, e);

            IsClosing = !e.Cancel;
        }
        #endregion

        #region activity signalling
        protected virtual bool IsConnecting()
        {
            return false;
        }

        protected virtual bool IsDownloading()
        {
            return false;
        }
        #endregion

        #region eventhandler implementations
        protected virtual void OnActiveFirmwareHandlerSet()
        {
            FirmwareDownloaderGUI.SetGuiDeviceTypeInformation(ActiveFirmwareHandler.Device, ActiveFirmwareHandler.GetDeviceInformation(ServiceProvider.TransTable.CurrentLanguageName));
            FirmwareDownloaderGUI.SetFirmwareFileExtensions(ActiveFirmwareHandler.GetFirmwareFileExtensions());
            UpdateFirmwareInformation();
        }

        protected virtual void OnLoad(object sender, EventArgs e) { }

        protected virtual void OnInitialized(object sender, EventArgs e) { }

        /// <summary>
        /// IsConnecting is checked first. During a connection, closing is allowed only if
        /// CanCancelConnection returns true; a refusal blocks the calling thread for 500 ms. During
        /// a download, closing is always refused with a message. With neither activity, the close
        /// goes ahead.
        /// </summary>
        protected virtual void OnClosing(object sender, CancelEventArgs e)
        {
            e.Cancel = false;
            if (IsConnecting())
            {
                e.Cancel = !CanCancelConnection();
                if (e.Cancel)
                {
                    Thread.Sleep(500);
                }
            }
            else if (IsDownloading())
            {
                e.Cancel = true;
                FirmwareDownloaderGUI.ShowMessageBox(Title, ServiceProvider.TransTable.Translate("DownloadingFirmwareClosingNotAllowed"),
                    MsgBoxButtons.OK, MsgBoxIcon.Error);
            }
        }

        /// <summary>
        /// The default never allows closing during a connection. Subclasses override it to permit
        /// that.
        /// </summary>
        protected virtual bool CanCancelConnection()
        {
            return false;
        }

        /// <summary>
        /// Only the view event subscriptions are removed. Firmware handlers and their Progress
        /// subscriptions are released through RemoveFirmwareHandlers and the Detach methods.
        /// </summary>
        public virtual void Dispose()
        {
            FirmwareDownloaderGUI.Initialized -= Initialized;
            FirmwareDownloaderGUI.Load -= Load;
            FirmwareDownloaderGUI.Closing -= Closing;
        }
        #endregion
    }
}
