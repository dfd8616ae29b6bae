/*
 * Resolves a numeric diagnosis ID to a diagnosis definition. It does this with a lookup keyed by
 * address, built from the device descriptions of the AP-connected network components. The lookup
 * is built lazily on the first request and rebuilt after InvalidateDiagnosisDefinitions, with a
 * one-slot semaphore so only one build runs at a time. A version counter is read before each build
 * and compared after it, so an invalidation that arrives during a build leaves the cache marked
 * stale. A failed build is logged, and the previous lookup stays in place.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Commissioning.PlugIn.ComponentData.Shared;
using Zallevia.Common.Contract.Log;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.DeviceDescription;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Addresses;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;

namespace Zallevia.Plugin.CPX_AP.Logic.Diagnosis
{
	internal class DiagnosisDefinitionProvider : IDiagnosisDefinitionProvider
	{
		private static readonly ILogAdapter Logger = LogInstances.Manager.GetLogger( "DiagnosisDefinitionProvider" );

		private readonly IComponentManager _componentManager;
		private readonly IApDeviceDescriptionProxy _apDeviceDescriptionProxy;
		/// <summary>
		/// Awaited with WaitAsync, so queued callers wait asynchronously instead of blocking a
		/// thread.
		/// </summary>
		private readonly SemaphoreSlim _updateLock = new SemaphoreSlim( 1, 1 );

		private bool _isCacheValid;
		/// <summary>
		/// Incremented by every invalidation. A build records it first and checks it afterwards.
		/// </summary>
		private int _cacheVersion;
		/// <summary>
		/// Null until the first successful build. Several definitions may share one address.
		/// </summary>
		private ILookup<IDiagnosisAddress, IDiagnosisDefinition> _diagnosisDefinitionLookup;

		public DiagnosisDefinitionProvider( IComponentManager componentManager, IApDeviceDescriptionProxy apDeviceDescriptionProxy )
		{
			_componentManager = componentManager ?? throw new ArgumentNullException( nameof( componentManager ) );
			_apDeviceDescriptionProxy = apDeviceDescriptionProxy ??
			                            throw new ArgumentNullException( nameof( apDeviceDescriptionProxy ) );
		}

		#region IDiagnosisDefinitionProvider

		public async Task<IDiagnosisDefinition> GetDiagnosisDefinitionAsync( uint diagnosisId )
		{
			// Concurrent callers can all see a stale flag here. The recheck inside the update lets
			// only the first one rebuild.
			if ( !_isCacheValid )
				await UpdateDiagnosisDefinitionsLookupAsync( );

			var address = new APDDDiagnosisAddress( diagnosisId );
			// An ILookup returns an empty sequence for an absent key, so an unknown ID yields
			// null. The null-conditional covers the case where no build has succeeded yet.
			return _diagnosisDefinitionLookup?[ address ].FirstOrDefault( );
		}

		/// <summary>
		/// Only bumps the version and clears the flag; the old lookup stays in use until the next request rebuilds it.
		/// </summary>
		public void InvalidateDiagnosisDefinitions()
		{
			Interlocked.Increment( ref _cacheVersion );
			_isCacheValid = false;
		}

		#endregion

		/// <summary>
		/// GetDiagnosisDefinitionAsync passes no token, so from there the wait cannot be cancelled.
		/// </summary>
		private async Task UpdateDiagnosisDefinitionsLookupAsync( CancellationToken ct = default )
		{
			await _updateLock.WaitAsync( ct );

			try
			{
				// Double-check cache validity after acquiring the lock to prevent redundant work.
				if ( _isCacheValid )
					return;

				// Read before fetching, so any invalidation during the build changes the value
				// compared below.
				var version = Volatile.Read( ref _cacheVersion );

				var newLookup = await FetchAndCreateLookupAsync( );

				// Only update the cache if the new data is valid.
				if ( newLookup != null )
					_diagnosisDefinitionLookup = newLookup;

				// Set even after a failed build, so a failure is not retried until the next
				// invalidation. An invalidation during the build keeps the flag cleared.
				if ( version == Volatile.Read( ref _cacheVersion ) )
					_isCacheValid = true;
			}
			finally
			{
				_updateLock.Release( );
			}
		}

		/// <summary>
		/// Runs synchronously and returns an already completed task. Any exception while gathering
		/// definitions becomes a null result.
		/// </summary>
		private Task<ILookup<IDiagnosisAddress, IDiagnosisDefinition>> FetchAndCreateLookupAsync()
		{
			try
			{
				Logger.Info( "Fetching and building diagnosis definition lookup cache..." );

				var allDefinitions = ListSystemDeviceDescriptions()
									.SelectMany(x => x.ProductDefinition.GetDiagnosisDefinitions());
				
				// ToLookup enumerates the lazy query from ListSystemDeviceDescriptions here, so
				// exceptions raised by the description calls are caught below.
				var lookup = allDefinitions.ToLookup(x => x.Address);

				return Task.FromResult(lookup);
			}
			catch( Exception ex )
			{
				Logger.Error( "Failed to build diagnosis definition lookup cache." , ex );
				return Task.FromResult<ILookup<IDiagnosisAddress, IDiagnosisDefinition>>(null);
			}
		}


		/// <summary>
		/// The component IDs and the network component query are fetched on call. The per-component
		/// description lookups run only when the result is enumerated, and components whose
		/// description call returns null are dropped.
		/// </summary>
		private System.Collections.Generic.IEnumerable<IApDeviceDescription> ListSystemDeviceDescriptions()
		{
			var componentId = _componentManager.ComponentDataService.Component.Id;
			var masterComponentId = _componentManager.ComponentDataService.Component.MainEngineeringComponent.Id;

			return _componentManager
				.GetNetworkEngineeringComponents( componentId, masterComponentId, ConnectionTypes.ApConnectionTypeId, true )
				.Select( c => c.Product.OrderCode )
				.Select( orderCode =>
					_apDeviceDescriptionProxy.GetLatestApDeviceDescriptionForCulture(
						orderCode,
						System.Globalization.CultureInfo.CurrentUICulture,
						true ) )
				.Where( desc => desc != null );
		}
	}
}
