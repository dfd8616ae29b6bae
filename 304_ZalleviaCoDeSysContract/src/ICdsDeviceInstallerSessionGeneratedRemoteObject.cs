/*
 * Exposes an ICdsDeviceInstallerSession across a contract boundary. Each InstallAsync overload
 * wraps the incoming file object in an IFileInfo adapter, runs the session's install through
 * CrossBoundaryTaskExecuterGeneratedTypes and hands it the RemoteCompletionSource. Each call gets
 * its own CancellationTokenSource, stored under a caller-chosen Guid in a shared dictionary. A
 * later Cancel with the same Guid reaches the running install, and a continuation removes the
 * entry once the task ends. OnFinalRevoke detaches the object from its remoting lease after the
 * last contract token is revoked.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Contract.Automation;
using System.AddIn.Pipeline;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Lifetime;
using System.Threading;
using System.Windows;
using System.Xml.Serialization;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.IO;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.CoDeSys.Contract
{
    [SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Generated Code")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.LayoutRules", "SA1503:CurlyBracketsMustNotBeOmitted", Justification = "itentional remote behavior depending on certain exception types")]
    public class ICdsDeviceInstallerSessionGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private ICdsDeviceInstallerSession _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private IDispatcherService _uiDispatcher;
        /// <summary>
        /// Maps the caller's cancellation Guid to the source of a running install. Every access
        /// locks the dictionary itself, because InstallAsync, its continuations and Cancel can run
        /// on different threads.
        /// </summary>
        private readonly Dictionary<Guid, CancellationTokenSource> _cancellationTokenSourceDictionary = new Dictionary<Guid, CancellationTokenSource>();

        public ICdsDeviceInstallerSessionGeneratedRemoteObject(ICdsDeviceInstallerSession baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public void InstallAsync(
            object deviceDescriptionFile, RemoteCompletionSource<IResult<DeviceIdentification[]>> completionSource,
            Guid cancellationSourceGuid, bool alreadyCancelled)
        {
            // A fresh source per call. When alreadyCancelled is true, the source is cancelled
            // before the install starts and is never registered, so the session sees an
            // already-cancelled token and Cancel(Guid) finds nothing.
            var cts = new CancellationTokenSource();
            if (alreadyCancelled)
            {
                cts.Cancel();
            }
            else
            {
                // Add throws if the Guid is already held by a running install, and that happens
                // before any work is started.
                lock (_cancellationTokenSourceDictionary) _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cts);
            }

            // A null file stays null; anything else is wrapped in an IFileInfo adapter. The
            // wrapping sits inside the lambda, so it happens when the executer invokes the
            // delegate.
            var task = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.InstallAsync(deviceDescriptionFile == null ? null : (IFileInfo)IFileInfoObjectCreator0.CreateGeneratedAdapter(deviceDescriptionFile, _serviceLibrary), cts.Token), completionSource, _serviceLibrary);
            if (!alreadyCancelled)
            {
                // Runs once the task ends in any state, so a Cancel arriving afterwards finds no
                // entry and does nothing. It is skipped when nothing was registered.
                task.ContinueWith(t => { lock (_cancellationTokenSourceDictionary) _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid); });
            }
        }

        /// <summary>
        /// Same registration, execution and cleanup as the overload above, and
        /// deviceDescriptionConverterId is also passed on to the session.
        /// </summary>
        public void InstallAsync(
            object deviceDescriptionFile, Guid deviceDescriptionConverterId, RemoteCompletionSource<IResult<DeviceIdentification[]>> completionSource,
            Guid cancellationSourceGuid, bool alreadyCancelled)
        {
            var cts = new CancellationTokenSource();
            if (alreadyCancelled)
            {
                cts.Cancel();
            }
            else
            {
                lock (_cancellationTokenSourceDictionary) _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cts);
            }

            var task = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.InstallAsync(deviceDescriptionFile == null ? null : (IFileInfo)IFileInfoObjectCreator0.CreateGeneratedAdapter(deviceDescriptionFile, _serviceLibrary), deviceDescriptionConverterId, cts.Token), completionSource, _serviceLibrary);
            if (!alreadyCancelled)
            {
                task.ContinueWith(t => { lock (_cancellationTokenSourceDictionary) _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid); });
            }
        }

    #region Generated Methods
    /// <summary>
    /// Throws InvalidCastException if the session does not implement IDisposable.
    /// </summary>
    public void Dispose_56182074()
    {
        ((IDisposable)_baseObject).Dispose(); // Generated Code
    }

    #endregion


        #region Generated Implementations

        public void Cancel(Guid cancellationGuid)
        {
            CancellationTokenSource cts = null;
            lock (_cancellationTokenSourceDictionary)
            {
                // An unknown or already removed Guid leaves cts null, and the request is ignored.
                // Cancel runs outside the lock, so callbacks registered on the token do not run
                // while the dictionary is held.
                _cancellationTokenSourceDictionary.TryGetValue(cancellationGuid, out cts);
            }
            if (cts != null)
            {
                cts.Cancel();
            }
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();

            var lease = (ILease)GetLifetimeService();
            if (lease == null) return;
            try
            {
                lease.Unregister(this);
            }
            catch
            {
            }
            // Finds a non-public instance method named Cancel on the lease's runtime type by
            // reflection and invokes it with no arguments. If the type has no such method, nothing
            // more happens.
            var cancelMethod = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
            if (cancelMethod != null) cancelMethod.Invoke(lease, null);
        }
        #endregion
    }
}
