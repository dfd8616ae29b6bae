/*
 * Reads the master device's error log through the online device manager and caches the entries
 * sorted by index. It serves them either whole or trimmed to the current session. A lock guards
 * the cache fields, and a one-slot semaphore serializes device reads. Each invalidation bumps a
 * generation counter, and a read marks the cache valid only if that generation is unchanged when
 * the read finishes. Resetting clears the log on the device, invalidates the cache, and reads it
 * again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract.Log;
using Zallevia.ComponentData.Contract;
using Zallevia.Engp.Methods.AP.Diagnosis.ErrorLog;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;

namespace Zallevia.Plugin.CPX_AP.Logic.Diagnosis
{
	public class ErrorMessagesDeviceAdapter : IErrorMessagesDeviceAdapter
	{
		/// <summary>
		/// Compared against the low 16 bits of each entry's diagnosis ID.
		/// </summary>
		private const ushort SystemStartMessageId = 320;
		private static readonly ILogAdapter Logger = LogInstances.Manager.GetLogger( "ErrorMessagesDeviceAdapter" );

		private readonly IOnlineDeviceManager _onlineDeviceManager;
		private readonly IApMasterComponentManager _apMasterComponentManager;
		private readonly IDeviceComponentConfigurationManager _deviceConfigurationManager;
		private readonly SemaphoreSlim _updateLock = new SemaphoreSlim( 1, 1 );
		/// <summary>
		/// Held briefly and never across an await. The semaphore covers the long device read
		/// instead.
		/// </summary>
		private readonly object _stateLock = new object();

		/// <summary>
		/// Starts empty, so a first read that fails hands callers an empty list rather than null.
		/// </summary>
		private IReadOnlyList<ApErrorLogEntry> _errorLogEntries = Array.Empty<ApErrorLogEntry>( );
		private bool _isCacheValid;
		private int _cacheGeneration;

		public ErrorMessagesDeviceAdapter( IOnlineDeviceManager onlineDeviceManager,
		                                   IApMasterComponentManager apMasterComponentManager,
		                                   IDeviceComponentConfigurationManager deviceComponentConfigurationManager )
		{
			_onlineDeviceManager = onlineDeviceManager ?? throw new ArgumentNullException( nameof( onlineDeviceManager ) );
			_apMasterComponentManager = apMasterComponentManager ??
			                            throw new ArgumentNullException( nameof( apMasterComponentManager ) );
			_deviceConfigurationManager = deviceComponentConfigurationManager ??
			                              throw new ArgumentNullException( nameof( deviceComponentConfigurationManager ) );
		}
		
		/// <inheritdoc />
		public async Task<IReadOnlyList<ApErrorLogEntry>> GetErrorLogEntriesFilteredAsync( ErrorLogFilterSettings filterSettings, CancellationToken ct = default )
		{
			bool needsUpdate;
			lock (_stateLock)
			{
				needsUpdate = !_isCacheValid;
			}

			if ( needsUpdate )
				await UpdateErrorLogAsync( ct );

			// The class overloads no operator, so this is a reference comparison. A separately
			// built default instance skips this check but still gets the full list, because its
			// session flag is false.
			if( filterSettings == null || filterSettings == ErrorLogFilterSettings.EmptyFilterSettings )
				return _errorLogEntries;

			return filterSettings.IsForCurrentSession() ? GetCurrentSessionEntries() : _errorLogEntries;
		}
		
		/// <inheritdoc />
		public async Task ResetErrorLogEntriesAsync( CancellationToken ct = default )
		{
			// With no master device, the reset returns without touching the cache.
			var device = GetMasterDevice();
			if ( device == null )
				return;

			var result = await _onlineDeviceManager.GetOnlineDeviceAsync( device, ct );
			// If the online device cannot be obtained, the device log is not cleared, but the
			// cache is still invalidated and reread below.
			if ( result?.Data != null && result.Successful )
				await ( ( IDiagnosableDevice ) result.Data ).ResetErrorLogAsync( ct );

			// Invalidating first makes UpdateErrorLogAsync pass its validity check. Otherwise a
			// valid cache would return early and keep the entries from before the reset.
			InvalidateErrorLog();
			await UpdateErrorLogAsync( ct );
		}
		
		/// <inheritdoc />
		public void InvalidateErrorLog()
		{
			lock (_stateLock)
			{
				_isCacheValid = false;
				_cacheGeneration++;
			}
		}

		private IReadOnlyList<ApErrorLogEntry> GetCurrentSessionEntries()
		{
			// Entries up to and including the first system start message (ID 320)
			// belong to the current session.
			var filteredEntries = new List<ApErrorLogEntry>( );
			// Example: sorted entries with IDs A, B, 0x00020140, C yield A, B and 0x00020140,
			// since 0x00020140 & 0xFFFF is 0x140, which is 320. If no entry matches, every entry
			// is returned.
			foreach ( var entry in _errorLogEntries )
			{
				if ( ( entry.DiagnosisId & 0xFFFF ) == SystemStartMessageId )
				{
					filteredEntries.Add( entry );
					break;
				}

				filteredEntries.Add( entry );
			}

			return filteredEntries;
		}

		private async Task UpdateErrorLogAsync( CancellationToken ct = default )
		{
			// A cancelled wait throws before the try, so no Release runs for a slot that was never
			// taken.
			await _updateLock.WaitAsync( ct );

			try
			{
				int generation;
				lock (_stateLock)
				{
					// A caller that queued behind a finished update returns here without reading
					// the device again.
					if ( _isCacheValid )
						return;
					generation = _cacheGeneration;
				}
				
				Logger.Info( "Updating ErrorLog cache from device..." );
				
				var (success, newEntries) = await FetchAndSortEntriesFromDevice(ct);

				lock (_stateLock)
				{
					// On failure the previous entries are kept, but the cache is still marked
					// valid unless it was invalidated during the read.
					if ( success )
						_errorLogEntries = newEntries;
				
					// Example: generation 4 is captured, then InvalidateErrorLog runs during the
					// fetch and makes it 5. Since 4 differs from 5, the flag stays false and the
					// next request reads again.
					_isCacheValid = generation == _cacheGeneration;
				}
				
				// On failure newEntries is the empty array, so 0 is logged even though the older
				// entries are kept.
				Logger.Info( $"ErrorLog cache update complete. Success: {success}. Found {newEntries.Count} entries." );
			}
			finally
			{
				_updateLock.Release( );
			}
		}
		
		private async Task<(bool success, IReadOnlyList<ApErrorLogEntry> entries)> FetchAndSortEntriesFromDevice(CancellationToken ct)
		{
			var masterDevice = GetMasterDevice();
			if ( masterDevice == null )
			{
				Logger.Warn( "Cannot update error log: Master device not found." );
				return ( false, Array.Empty<ApErrorLogEntry>() );
			}

			var result = await _onlineDeviceManager.GetOnlineDeviceAsync( masterDevice, ct );
			if ( result?.Data == null || !result.Successful )
			{
				Logger.Warn( "Cannot update error log: Failed to get online device." );
				return (false, Array.Empty<ApErrorLogEntry>());
			}

			var errorLogResult = await ( ( IDiagnosableDevice ) result.Data ).GetErrorLogAsync( ct );
			if ( errorLogResult?.Data?.Entries == null || !errorLogResult.Successful )
			{
				Logger.Warn( "Cannot update error log: GetErrorLogAsync call failed or returned no entries." );
				return (false, Array.Empty<ApErrorLogEntry>());
			}

			// Handling entry order by entry index because the order of error log entries
			// is not guaranteed by the original order received from the device.
			var sortedEntries =
				errorLogResult.Data.Entries.OrderBy( (ApErrorLogEntry entry) => entry.Index ).ToList();

			return ( true, sortedEntries);
		}

		private IApDevice GetMasterDevice()
		{
			IEngineeringComponent component = _apMasterComponentManager.ApMasterEngineeringComponent;
			// Null when no master engineering component is set. Both callers treat null as "no
			// device" and stop.
			return component == null? null : _deviceConfigurationManager.GetDevice( component.Id );
		}
	}
}
