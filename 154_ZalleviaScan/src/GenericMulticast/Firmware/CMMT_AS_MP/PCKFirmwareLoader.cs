/*
 * Reads a firmware package through a DataReader, asks the Manager for firmware readers that match
 * the stream, and parses it with the first match into PCK adapter firmware info. That info is
 * wrapped in a FirmwareFileInfo that answers version, environment and device compatibility
 * queries. Load must run first: GetVersion, GetEnvironment and
 * CheckCompatibilityWithLoadedFirmware read the stored file info, and GetReleaseNotes parses the
 * Firmware reader that Load keeps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using Zallevia.Data;
using Zallevia.Firmware.Adapter.PCK;
using Zallevia.Firmware.Adapter.Reader;
using Zallevia.FirmwareAdapter;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Data;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Enums;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Interfaces;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Managers;
using Zallevia.Scan.GenericMulticast.Firmware.MultiprotocolDevices.Interfaces;
using Zallevia.Scan.Firmware;
using IControllerInfo = Zallevia.Scan.GenericMulticast.Firmware.MultiprotocolDevices.Interfaces.IControllerInfo;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP
{
	/// <summary>
	/// FirmwareLoader for a CMMT-AS-MP
	/// Check and load a firmware file and check the contents, if it can be flashed onto the device.
	/// </summary>
	internal class PCKFirmwareLoader : IFirmwareLoader
	{
		/// <summary>
		/// Both GetOrCreate calls in GetAdapterFirmwareInfo use the same DataReader as key, and
		/// these categories tell the reader list and the parsed info apart.
		/// </summary>
		private const string ReaderCacheCategory = "category_reader";
		private const string FWInfoCacheCategory = "category_fw_info";
		private readonly ICompatibilityManager _compatibilityManager;
		private readonly Manager _manager;
		private IFirmwareFileInfo _firmwareFileInfo;
		/// <summary>
		/// Passed into every FirmwareFileInfo that Load builds.
		/// </summary>
		private const string FileIdentifier = "FWPCK";

		public ScanLogger Logger { get; set; }

		public string LastError { get; private set; }

		public DataReader Firmware { get; private set; }

		public bool FileLoaded { get; private set; }

		public byte[] FirmwareFileData { get; private set; }
		
		private readonly bool _debugMessages = true;

		private readonly Stopwatch _watch = new Stopwatch();

		public PCKFirmwareLoader(ICompatibilityManager compatibilityManager)
		{
			_compatibilityManager = compatibilityManager;
			// One Manager per loader, reused by every GetAdapterFirmwareInfo call.
			_manager = new Manager();
			_manager.Initialize(null);
		}

		public string GetReleaseNotes(string twoLetterIsoLanguage)
		{
			// Returned whenever any step throws, for example before Load when Firmware is null,
			// when no reader matches, or when the info is not the PCK type.
			var retVal = "Releasenotes could not be gathered";
			try
			{
				var fwInfo = (Zallevia.Firmware.Adapter.PCK.AdapterFirmwareInfo)GetAdapterFirmwareInfo(Firmware);
				// An empty or whitespace language falls back to "en"; anything else is
				// lower-cased, so "DE" becomes "de".
				retVal = fwInfo.GetReleaseNotes(string.IsNullOrWhiteSpace(twoLetterIsoLanguage) ? "en" : twoLetterIsoLanguage.ToLowerInvariant());
			}
			catch (Exception ex)
			{
				Logger?.LogDebug($"Error while gathering release notes from file '{Firmware}': {ex.Message}");
			}

			return retVal;
		}
		
		/// <summary>
		/// Opens a stream on the reader, gets the readers that match the stream and the reader
		/// name, and parses with the first one. It returns null when no reader matches, and it logs
		/// and rethrows any exception.
		/// </summary>
		private Zallevia.Firmware.Adapter.Reader.AdapterFirmwareInfo GetAdapterFirmwareInfo(DataReader reader)
		{
			try
			{
				using (var fwStream = reader.CreateStream())
				{
					Logger.LogDebug("Created fw-stream for " + reader.Name);
					var readers = CacheManager.GetOrCreate(reader, () =>
					{
						try
						{
							return _manager.GetMatchingFirmwareReaders(fwStream, reader.Name);
						}
						catch (Exception e)
						{
							Logger.LogWarning("Failed to get firmware adapter due to an exception.",
								$"{e}\n{e.StackTrace}");
							throw;
						}
					}, ReaderCacheCategory);
					Logger.LogInformation($"Got {readers.Count} readers");
					// Only the first matching reader is used. An empty list falls through to null,
					// which Load turns into an exception.
					if (readers.Count > 0)
					{
						Logger.LogDebug($"Use reader of type: {readers[0].GetType()}");
						return CacheManager.GetOrCreate(reader, () =>
						{
							try
							{
								return readers[0].Read(fwStream, reader.Name).Item1;
							}
							catch (Exception e)
							{
								Logger.LogWarning("Failed to get firmware adapter due to an exception.",
									$"{e}\n{e.StackTrace}");
								throw;
							}
						}, FWInfoCacheCategory);
					}
				}
			}
			catch (Exception e)
			{
				Logger.LogWarning("Failed to get firmware adapter due to an exception.", $"{e}\n{e.StackTrace}");
				throw;
			}

			return null;
		}

		public DateTime GetReleaseDate()
		{
			return DateTime.Now;
		}

		public string GetVersion()
		{
			// Empty until a Load call has set the file info.
			return _firmwareFileInfo != null ? _firmwareFileInfo?.FirmwareVersion : string.Empty;
		}

		public Dictionary<string, string> GetEnvironment()
		{
			// Before Load every value here is null except crcFlag, which becomes just "0x". After
			// Load, x8 pads the CRC to eight lowercase hex digits, so 0x1A2B gives "0x00001a2b".
			Dictionary<string, string> env = new Dictionary<string, string>
			{
				{ "file identifier", _firmwareFileInfo?.FileIdentifier },
				{ "is file identifier valid", _firmwareFileInfo?.IsFileIdentifierValid.ToString() },
				{ "major version", _firmwareFileInfo?.MajorVersion.ToString() },
				{ "minor version", _firmwareFileInfo?.MinorVersion.ToString() },
				{ "firmware version", _firmwareFileInfo?.FirmwareVersion },
				{ "block count", _firmwareFileInfo?.BlockCount.ToString() },
				{ "noc", _firmwareFileInfo?.NOC },
				{ "crcFlag", "0x" + _firmwareFileInfo?.Crc.ToString("x8") },
				{ "minimum compatibility index", _firmwareFileInfo?.MinimumCompatibilityIndex.ToString() },
				{ "maximum compatibility index", _firmwareFileInfo?.MaximumCompatibilityIndex.ToString() },
			};
			if (_firmwareFileInfo?.ProductIdentifiers == null) return env;
			// Add throws on a duplicate key, so each part number has to be unique within the file.
			foreach (var pid in _firmwareFileInfo.ProductIdentifiers)
			{
				env.Add("Product " + pid.PartNumber, pid.TypeCode + " (" + pid.ProductGroup + ")");
			}
			return env;
		}

		private void StartMeasure()
		{
			// Start and stop must alternate. A second start without a stop throws
			// ConstraintException.
			if (_watch.IsRunning) throw new ConstraintException("The timer is still running (stop was missing) ...");
			_watch.Restart();
		}

		private void StopMeasure(string message)
		{
			_watch.Stop();
			if (_debugMessages) Debug.WriteLine($@"{message}: {_watch.ElapsedMilliseconds}ms");
		}


		public bool Load(DataReader fwData, bool headerOnly)
		{
			// Cleared first so that a failed load leaves Firmware null and FileLoaded false.
			// _firmwareFileInfo and FirmwareFileData are not cleared and keep the values from an
			// earlier load.
			Firmware = null;
			FileLoaded = false;
			try
			{
				Logger.LogDebug("Load firmware " + fwData.Name + "!");
				
				var adapterFirmwareInfo = GetAdapterFirmwareInfo(fwData);
				if (adapterFirmwareInfo == null) throw new NullReferenceException("Couldn't get firmware info from " + fwData.Name);
				if (!(adapterFirmwareInfo is Zallevia.Firmware.Adapter.PCK.AdapterFirmwareInfo pckFirmwareInfo)) throw new InvalidCastException("Couldn't cast type " + adapterFirmwareInfo.GetType().FullName + " to 'Zallevia.Firmware.Adapter.PCK.AdapterFirmwareInfo'");
				
				this._firmwareFileInfo = new FirmwareFileInfo(pckFirmwareInfo, FileIdentifier);
				Logger.LogDebug("Load firmware " + fwData.Name + ", FW-Adapters ready!");

				// With headerOnly the full content is not read, and FirmwareFileData stays as it
				// was.
				if (!headerOnly)
				{
					this.FirmwareFileData = fwData.ReadAll();
				}

				this.Firmware = fwData;
			}
			catch (Exception e)
			{
				Logger.LogWarning("Failed to read firmware file due to an exception.", e + "\n" + e.StackTrace);
				return false;
			}

			FileLoaded = true;
			return true;
		}

		public bool CheckCompatibilityWithLoadedFirmware(IControllerInfo deviceInfo, out ICompatibilityResult result)
		{
			// Without a compatibility manager the null-conditional yields null, which never equals
			// Success, so the result is false.
			var compatible = _compatibilityManager?.CheckCompatibility(deviceInfo, _firmwareFileInfo) ==  
			                 CompatibilityManagerReturnCode.Success;
			result = new CompatibilityResult(_firmwareFileInfo, deviceInfo, compatible);
			// CheckCompatibility runs a second time here. The result object holds the first
			// answer, and the method returns this one.
			return _compatibilityManager?.CheckCompatibility(deviceInfo, _firmwareFileInfo) == 
			       CompatibilityManagerReturnCode.Success;
		}
	}
}
