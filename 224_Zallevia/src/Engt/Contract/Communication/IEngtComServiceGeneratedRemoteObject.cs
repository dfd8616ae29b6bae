/*
 * Runs SendAsync calls from a remote adapter against a local IEngtComService and lets that adapter
 * cancel them later. Each request gets its own CancellationTokenSource, stored by the caller's
 * Guid in a dictionary. SendAsync, its completion continuation and Cancel all share that
 * dictionary under a lock on it. The result travels back through the supplied
 * RemoteCompletionSource via CrossBoundaryTaskExecuterGeneratedTypes.
 */
#pragma warning disable

namespace Zallevia.Engt.Contract.Communication
{
	using System;
	using System.AddIn.Pipeline;
	using System.Linq;
	using System.Threading;
	using System.Collections.Generic;
	using Plugin.Hosting.HelperClasses;
	using Plugin.Contract.Services;
	using System.Runtime.Remoting.Lifetime;
	
	public class IEngtComServiceGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
	{
		private global::Zallevia.Engt.Contract.Communication.IEngtComService _baseObject;
		private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;
        /// <summary>
        /// Holds only running requests that were not cancelled at the start. Each entry is removed
        /// when its task completes.
        /// </summary>
        private readonly Dictionary<Guid, CancellationTokenSource> _cancellationTokenSourceDictionary = new Dictionary<Guid, CancellationTokenSource>();

		public IEngtComServiceGeneratedRemoteObject(global::Zallevia.Engt.Contract.Communication.IEngtComService baseObject, ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}

		public void SendAsync(global::Zallevia.Engt.Contract.LogicAddressPath addressPath, global::Zallevia.Engt.Contract.EngtRequest engtRequest, RemoteCompletionSource<global::Zallevia.Engt.Contract.IEngtResult<global::Zallevia.Engt.Contract.EngtResponse>> completionSource, System.Guid cancellationSourceGuid, bool alreadyCancelled)
		{
			var ctSource = new CancellationTokenSource();
			// A request already cancelled at the call gets a pre-cancelled token and is never
			// stored, since the adapter registers no Cancel relay for it.
			if (alreadyCancelled)
			{
				ctSource.Cancel();
			}
			else
			{
				lock (_cancellationTokenSourceDictionary)
				{
					// Dictionary.Add throws on a duplicate key, and the adapter supplies a new
					// Guid.NewGuid value for each call.
					_cancellationTokenSourceDictionary.Add(cancellationSourceGuid, ctSource);
				}
			}
			var executerTask = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.SendAsync(addressPath, engtRequest, ctSource.Token), completionSource, _serviceLibrary);

			if (!alreadyCancelled)
			{
				executerTask.ContinueWith(t =>
					{
						lock (_cancellationTokenSourceDictionary)
						{
							_cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
						}
					});
			}
		}

		public void Cancel(System.Guid cancellationGuid)
		{
			CancellationTokenSource ctSource = null;
			lock (_cancellationTokenSourceDictionary)
			{
				// An unknown Guid, such as one whose request already finished, leaves ctSource
				// null and the call does nothing.
				_cancellationTokenSourceDictionary.TryGetValue(cancellationGuid, out ctSource);
			}

			if (ctSource != null)
			{
				ctSource.Cancel();
			}
		}

		public bool IsGeneratedPipeElementValid()
		{
			return _baseObject != null;
		}

		protected override void OnFinalRevoke()
		{
			base.OnFinalRevoke();
			var lease = GetLifetimeService() as ILease;
			if (lease == null)
				return;

			try
			{
				lease.Unregister(this);
			}
			catch
			{
				// ignore
			}
			var cancelMethodInfo = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
			cancelMethodInfo?.Invoke(lease, new object[] { });
		}
	}
}
