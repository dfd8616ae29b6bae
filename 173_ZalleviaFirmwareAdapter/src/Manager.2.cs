/*
 * Finds firmware reader plugins by loading matching DLLs from a directory and creating an instance
 * of every exported, non-abstract type that implements IFirmwareReader. Then it lets callers pick
 * the readers that claim a file's extension and accept its contents. All readers go into one
 * shared list. Initialize must run, through the constructor or directly, before the query methods
 * find anything, and each call adds to the list without clearing it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Zallevia.Firmware.Adapter.Reader;

namespace Zallevia.FirmwareAdapter
{
    public class Manager
    {
        private readonly List<IFirmwareReader> _firmwareReaders = new List<IFirmwareReader>();

        public Manager(string firmwareAdapterDirectory = null)
        {
            // A null or blank directory skips loading, so the reader list stays empty until
            // Initialize is called.
            if (!string.IsNullOrWhiteSpace(firmwareAdapterDirectory))
            {
                Initialize(firmwareAdapterDirectory);
            }
        }

        public void Initialize(string firmwareAdapterDirectory)
        {
            string directoryPath;

            if (string.IsNullOrEmpty(firmwareAdapterDirectory))
            {
                // With no directory given, it falls back to the folder holding the executing
                // assembly; CodeBase is a file URI, so its path is unescaped (for example %20
                // becomes a space) before taking the directory.
                var urlCodeBase = new Uri(Assembly.GetExecutingAssembly().CodeBase);
                directoryPath = Path.GetDirectoryName(Uri.UnescapeDataString(urlCodeBase.AbsolutePath));
            }
            else
            {
                directoryPath = firmwareAdapterDirectory;
            }

            var files = Directory.GetFiles(directoryPath);

            foreach (var file in files)
            {
                var ext = Path.GetExtension(file);
                var fileName = Path.GetFileName(file);

                // The extension test is case-sensitive, so a file ending in ".DLL" is skipped.
                if ((ext == ".dll") && (fileName.StartsWith("Zallevia.Firmware.Adapter")))
                {
                    List<Type> types;
                    Assembly asm;

                    try
                    {
                        asm = Assembly.LoadFrom(file);

                        types = asm.GetExportedTypes()
                            .Where(i => !i.IsAbstract &&
                                        i.GetInterface("Zallevia.Firmware.Adapter.Reader.IFirmwareReader") != null)
                            .ToList();
                    }
                    catch (Exception)
                    {
                        // An assembly that fails to load or to list its types is skipped without
                        // any error.
                        continue;
                    }

                    foreach (var type in types)
                    {
                        if (type.FullName == null)
                        {
                            // Throwing here stops the whole scan, but readers already added stay
                            // in the list.
                            throw new Exception($"Error loading FirmwareReader {type}");
                        }

                        // A type whose instance can't be cast to IFirmwareReader gives null and is
                        // left out.
                        var firmwareReader = asm.CreateInstance(type.FullName) as IFirmwareReader;

                        if (firmwareReader != null)
                        {
                            _firmwareReaders.Add(firmwareReader);
                        }
                    }
                }
            }
        }

        public List<IFirmwareReader> GetMatchingFirmwareReaders(string filePath = null)
        {
            if (string.IsNullOrWhiteSpace(filePath))
            {
                return _firmwareReaders.ToList();
            }

            // The extension is lowercased, so "fw.BIN" becomes ".bin"; readers must list formats
            // in lowercase with the leading dot. Because of the && short-circuit, Validate runs
            // only for readers whose extension matches.
            var fileExtension = Path.GetExtension(filePath).ToLowerInvariant();

            return _firmwareReaders
                .Where(
                    fwReader => fwReader.SupportedFileFormats.Any(ff => ff == fileExtension) && fwReader.Validate(filePath))
                .ToList();
        }

        public List<IFirmwareReader> GetMatchingFirmwareReaders(Stream stream, string fileName)
        {
            // A null stream or a blank name returns a copy of every reader unfiltered, as in the
            // path overload.
            if (stream == null)
            {
                return _firmwareReaders.ToList();
            }

            if (string.IsNullOrWhiteSpace(fileName))
            {
                return _firmwareReaders.ToList();
            }

            var fileExtension = Path.GetExtension(fileName).ToLowerInvariant();

            return _firmwareReaders
                .Where(fwReader => fwReader.SupportedFileFormats.Any(ff => ff == fileExtension) && fwReader.Validate(stream, fileName))
                .ToList();
        }

        public (AdapterFirmwareInfo FirmwareInfo, ReaderResult ReaderResult) GetFirmwareInfo(IFirmwareReader reader, string filePath)
        {
            // Calls the given reader directly; it need not come from this manager's list.
            return reader.Read(filePath, true);
        }
    }
}
