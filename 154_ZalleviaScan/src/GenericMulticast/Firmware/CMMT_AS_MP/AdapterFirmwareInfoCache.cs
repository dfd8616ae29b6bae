/*
 * Caches parsed AdapterFirmwareInfo objects and the firmware reader chosen for each source, so
 * repeated requests for the same firmware skip reader matching and parsing. Both public methods
 * hold one shared lock for their whole run, take the first reader the Manager matches, read the
 * firmware and store reader and result under the same key. A file path is keyed by its upper-cased
 * text, a DataReader by its upper-cased name followed by its data size.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Data;
using Zallevia.Firmware.Adapter.Reader;
using Zallevia.FirmwareAdapter;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP
{
  internal class AdapterFirmwareInfoCache
  {
    /// <summary>
    /// Uses the same keys as _firmwareAdapterCache, so a key can have a cached reader even when no
    /// firmware info was stored under it.
    /// </summary>
    private readonly Dictionary<string, IFirmwareReader> _firmwareReadersCache = new Dictionary<string, IFirmwareReader>();
    private readonly Dictionary<string, AdapterFirmwareInfo> _firmwareAdapterCache = new Dictionary<string, AdapterFirmwareInfo>();
    private readonly object _cacheLock = new object();
    private readonly Manager _manager;

    public AdapterFirmwareInfoCache(Manager manager)
    {
      _manager = manager;
    }

    public AdapterFirmwareInfo GetFirmwareInfoFromCache(string firmwareFile)
    {
      lock (_cacheLock)
      {
        // The key is the whole path upper-cased, so paths that differ only in letter case share
        // one entry.
        var ext = firmwareFile.ToUpperInvariant();

        IFirmwareReader firmwareReader;
        if (_firmwareReadersCache.ContainsKey(ext))
        {
          firmwareReader = _firmwareReadersCache[ext];
        }
        else
        {
          var readers = _manager.GetMatchingFirmwareReaders(firmwareFile);
          // With no matching reader, null is returned and nothing is cached, so the next call for
          // this file tries matching again.
          if (readers.Count == 0) return null;

          firmwareReader = readers[0];
          _firmwareReadersCache.Add(ext, firmwareReader);
        }

        if (_firmwareAdapterCache.ContainsKey(ext))
        {
          return _firmwareAdapterCache[ext];
        }
        else
        {
          var result = firmwareReader.Read(firmwareFile, false);
          var firmware = result.Item1;
          // A null firmware throws and leaves only the reader cached, so a later call reads the
          // file again with that reader.
          if (firmware == null)
            throw new Exception("Firmware \"" + firmwareFile + "\" could not be read!");

          _firmwareAdapterCache.Add(ext, firmware);
          return firmware;
        }
      }
    }

    /// <summary>
    /// Creates firmware info from passed parameter but with caching
    /// </summary>
    /// <param name="fwData">fw data instance</param>
    /// <returns>firmware package</returns>
    public AdapterFirmwareInfo GetFirmwareInfoFromCache(DataReader fwData)
    {
      lock (_cacheLock)
      {
        // Example: a DataReader named "fw.pck" holding 2048 bytes gives the key "FW.PCK2048"; the
        // same name with another size is a separate entry.
        var unique = $"{fwData.Name.ToUpperInvariant()}{fwData.GetDataSize()}";
        if (_firmwareAdapterCache.TryGetValue(unique, out var firmware))
        {
          return firmware;
        }

        if (!_firmwareReadersCache.TryGetValue(unique, out var firmwareReader))
        {
          using (var stream = fwData.CreateStream())
          {
            var readers = _manager.GetMatchingFirmwareReaders(stream, fwData.Name);
            if (readers.Count == 0)
            {
              return null;
            }

            firmwareReader = readers[0];
            _firmwareReadersCache.Add(unique, firmwareReader);
          }
        }

        // A new stream is opened because the stream used for matching was disposed when its using
        // block ended.
        using (var fs = fwData.CreateStream())
        {
          var result = firmwareReader.Read(fs, fwData.Name, false);
          firmware = result.Item1;

          if (firmware == null)
          {
            throw new Exception("Firmware \"" + fwData.Name + "\" could not be read!");
          }

          _firmwareAdapterCache.Add(unique, firmware);
          return firmware;
        }
      }
    }


  }
}
