/*
 * Packs named sections into a zip archive with an XML metadata file and unpacks them again,
 * working through a temporary directory that holds one subdirectory per section. Each constructor
 * only records a source: another container, a stream, an archive path, or nothing. Init must run
 * before AddSection, RemoveSection or Save, and it does the extraction once. On load, each
 * section's handler reads its extracted directory. On save, handlers of sections added with a
 * handler write into fresh directories before the whole temporary directory is zipped. Dispose
 * deletes the temporary directory unless linger was set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;

namespace Zallevia.Common.Packaging
{
  public sealed class Container<TType> : IContainer<TType>
  {
    /// <summary>
    /// Stored at the root of the temporary directory, beside the section subdirectories, and so
    /// also at the root of the archive.
    /// </summary>
    private const string METADATA_FILE_NAME = "metadata.container.xml";

    public Data<TType> Data { get; private set; }
    public string TempPath { get; private set; }

    public DateTime Date
    {
      get { return Data.Date; }
    }
    public string Session
    {
      get { return Data.Session; }
      set { Data.Session = value; }
    }
    public string User
    {
      get { return Data.User; }
      set { Data.User = value; }
    }

    #region private fields

    /// <summary>
    /// Set on the first Init call even when no case matches, so a container built with no source
    /// becomes usable after Init.
    /// </summary>
    private bool _initialized;
    /// <summary>
    /// 0 means no source, 1 a copied container, 2 a stream and 3 an archive path; Init switches on
    /// it.
    /// </summary>
    private readonly int _initMode;
    private readonly Stream _stream;
    private readonly Func<TType, string, Func<string, string, bool>> _dispatcher;
    private readonly string _path;
    private readonly bool _linger;

    #endregion private fields

    public Container(bool linger = false)
    {
      Data = new Data<TType>
      {
        Sections = new List<Section<TType>>()
      };

      _linger = linger;
    }

    public Container(string tempPath, bool linger = false)
    {
      Data = new Data<TType>
      {
        Sections = new List<Section<TType>>()
      };
      TempPath = tempPath;

      _linger = linger;
    }

    /// <summary>
    /// Shares the source container's Data and TempPath. Its sections get handlers from the
    /// dispatcher, keyed by type and version, and are flagged so that Save zips their directories
    /// without calling the handlers again.
    /// </summary>
    public Container(IContainer<TType> container, Func<TType, string, Func<string, string, bool>> dispatcher, bool linger = false)
    {
      Data = container.Data;
      TempPath = container.TempPath;

      _linger = linger;
      foreach (var s in Data.Sections)
      {
        s.HandleSection = dispatcher(s.Type, s.Version);
        s.IsZipHandler = false;
      }
      _initMode = 1;
    }

    public Container(Stream stream, Func<TType, string, Func<string, string, bool>> dispatcher = null, bool linger = false)
    {
      _linger = linger;
      _stream = stream;
      _dispatcher = dispatcher;
      _initMode = 2;
    }

    public Container(string path, Func<TType, string, Func<string, string, bool>> dispatcher = null, bool linger = false)
    {
      _linger = linger;
      _path = path;
      _dispatcher = dispatcher;
      _initMode = 3;
    }

    /// <summary>
    /// Unpacks the archive into TempPath and replaces Data with the deserialized metadata. Handlers
    /// are attached and run only when a dispatcher is given.
    /// </summary>
    private void ExtractContainerFile(string file, Func<TType, string, Func<string, string, bool>> dispatcher)
    {
      using (var archive = ZipFile.OpenRead(file))
      {
        foreach (ZipArchiveEntry entry in archive.Entries)
        {
          var tmpFileName = Path.GetFullPath(Path.Combine(TempPath, entry.FullName));
          // Each entry path must resolve under TempPath, so an entry name with ".." segments that
          // leaves the directory stops extraction.
          if (!tmpFileName.StartsWith(Path.GetFullPath(TempPath), StringComparison.OrdinalIgnoreCase))
            throw new InvalidDataException("Entry '" + entry.FullName + "' is trying to write outside of the extraction directory.");

          var path = Path.GetDirectoryName(tmpFileName);
          if (!Directory.Exists(path))
            Directory.CreateDirectory(path);

          // Entries with an empty Name are directory entries; only their directory is created.
          if (!string.IsNullOrEmpty(entry.Name))
            ExtractEntryToFile(entry, tmpFileName, true);
        }
      }

      using (var fs = new FileStream(Path.Combine(TempPath, METADATA_FILE_NAME), FileMode.Open))
      {
        var serializer = new XmlSerializer(typeof(Data<TType>));
        // Sections loaded here have no handler and IsZipHandler false, because those fields are
        // not serialized.
        Data = (Data<TType>)serializer.Deserialize(fs);
      }

      if (dispatcher == null)
        return;

      foreach (var s in Data.Sections)
      {
        s.HandleSection = dispatcher(s.Type, s.Version);
      }

      handleSections();
    }

    public void Init()
    {
      if (_initialized)
        return;
      _initialized = true;

      switch (_initMode)
      {
        case 1:
          // everything is already prepared
          handleSections();
          break;
        case 2:
          {
            // ZipFile.OpenRead needs a file path, so the stream is copied from its current
            // position into a temp file. The stream is neither rewound nor closed here.
            var tmpFile = Path.GetTempFileName();
            using (var tmpStream = new FileStream(tmpFile, FileMode.Create))
            {
              _stream.CopyTo(tmpStream);
            }
            createTemporaryDirectory();

            try
            {
              ExtractContainerFile(tmpFile, _dispatcher);
            }
            finally
            {
              // The temp copy is removed even when extraction or a handler throws.
              File.Delete(tmpFile);
            }

            break;
          }
        case 3:
          createTemporaryDirectory();
          ExtractContainerFile(_path, _dispatcher);
          break;
      }
    }

    /// <summary>
    /// Replaces any section with the same name and appends the new one at the end, so a replaced
    /// section moves last. Only a non-null handler makes Save call it.
    /// </summary>
    public void AddSection(string name, TType type, string version, Func<string, string, bool> handler)
    {
      if (!_initialized)
        throw new AccessViolationException("Container not initialized, call Init() first");

      var idx = Data.Sections.FirstOrDefault(s => s.Name == name);
      if (idx != null)
        Data.Sections.Remove(idx);

      Data.Sections.Add(new Section<TType>
      {
        Name = name,
        Type = type,
        Version = version,
        HandleSection = handler,
        IsZipHandler = handler != null
      });
    }

    public void RemoveSection(string name)
    {
      if (!_initialized)
        throw new AccessViolationException("Container not initialized, call Init() first");

      var idx = Data.Sections.FirstOrDefault(s => s.Name == name);
      if (idx == null)
        throw new InvalidDataException("Section '" + name + "' not found!");

      // The section's extracted directory is deleted too, so the next Save does not zip stale
      // files.
      Data.Sections.Remove(idx);

      if (TempPath == null)
        return;

      var tmpDir = Path.Combine(TempPath, name);
      if (Directory.Exists(tmpDir))
        Directory.Delete(tmpDir, true);
    }

    /// <summary>
    /// The target path must not already exist, because ZipFile.CreateFromDirectory does not
    /// overwrite.
    /// </summary>
    public void Save(string path)
    {
      if (!_initialized)
        throw new AccessViolationException("Container not initialized, call Init() first");

      // Creates a fresh GUID-named directory only if none exists yet, so a loaded container saves
      // from its extracted files.
      createTemporaryDirectory();

      // The saved metadata records when it was saved, not when it was loaded.
      Data.Date = DateTime.Now;
      using (var fs = new FileStream(Path.Combine(TempPath, METADATA_FILE_NAME), FileMode.Create))
      {
        var serializer = new XmlSerializer(typeof(Data<TType>));
        serializer.Serialize(fs, Data);
      }

      foreach (var s in Data.Sections)
      {
        // Sections without their own handler are zipped as they already lie in TempPath.
        if (!s.IsZipHandler)
          continue;

        var tmpDir = Path.GetFullPath(Path.Combine(TempPath, s.Name));
        // The trailing separator means the name must resolve to a strict subdirectory; "." or
        // "..\x" is rejected.
        if (!tmpDir.StartsWith(Path.GetFullPath(TempPath).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
          throw new InvalidDataException("Section '" + s.Name + "' is trying to write outside of the extraction directory.");
        // Wiping the directory first leaves only what the handler writes this time.
        if (Directory.Exists(tmpDir))
          Directory.Delete(tmpDir, true);

        Directory.CreateDirectory(tmpDir);

        if (s.HandleSection == null)
          throw new InvalidDataException($"No handler for section type '{s.Type}' with version {s.Version} specified!");

        if (!s.HandleSection(s.Name, tmpDir))
          throw new InvalidDataException($"Handler for section '{s.Name}' of type '{s.Type}' with version {s.Version} stopped with errors!");
      }

      ZipFile.CreateFromDirectory(TempPath, path);
    }

    public MemoryStream Save()
    {
      if (!_initialized)
        throw new AccessViolationException("Container not initialized, call Init() first");

      var tmpFile = Path.GetTempFileName();
      // GetTempFileName creates an empty file, which would make CreateFromDirectory fail, so only
      // the unique name is kept.
      File.Delete(tmpFile);
      Save(tmpFile);

      var result = new MemoryStream();
      using (var fin = new FileStream(tmpFile, FileMode.Open))
      {
        fin.CopyTo(result);
      }

      // Rewound so the caller reads from the first byte; the caller owns the stream.
      result.Position = 0;
      File.Delete(tmpFile);
      return result;
    }

    /// <summary>
    /// Deletion is retried while files are still locked: with 10 retries there are up to 11
    /// attempts and 10 one-second waits. An access error ends the attempts at once, and a null
    /// TempPath skips the loop.
    /// </summary>
    public void Dispose()
    {
      if (_linger)
        return;

      var retries = 10;

      bool tryAgain;
      do
      {
        tryAgain = false;
        if (Directory.Exists(TempPath))
        {
          try
          {
            Directory.Delete(TempPath, true);
          }
          catch (UnauthorizedAccessException)
          {
            break;
          }
          catch (IOException)
          {
            if (retries < 1)
              break;

            Thread.Sleep(1000);
            retries--;
            tryAgain = true;
          }
        }
      } while (tryAgain);
    }

    private void handleSections()
    {
      // Runs every section's handler on its own subdirectory, in list order, and stops at the
      // first missing directory, missing handler or false result.
      var count = Data.Sections.Count;
      for (var i = 0; i < count; i++)
      {
        var section = Data.Sections[i];

        var tempPath = Path.Combine(TempPath, section.Name);
        if (!Directory.Exists(tempPath))
          throw new InvalidDataException("There is no section '" + section.Name + "' in the data container!");

        if (section.HandleSection == null)
          throw new InvalidDataException($"No handler for section type '{section.Type}' with version {section.Version} specified!");

        if (!section.HandleSection(section.Name, tempPath))
          throw new InvalidDataException($"Handler for section '{section.Name}' of type '{section.Type}' with version {section.Version} stopped with errors!");
      }
    }

    private void createTemporaryDirectory()
    {
      if (TempPath != null)
        return;

      // "N" formats the GUID as 32 hex digits without hyphens.
      TempPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

      if (Directory.Exists(TempPath))
        Directory.Delete(TempPath, true);

      Directory.CreateDirectory(TempPath);
    }

    private static void ExtractEntryToFile(ZipArchiveEntry source, string destinationFileName, bool overwrite)
    {
      if (source == null)
        throw new ArgumentNullException(nameof(source));
      if (destinationFileName == null)
        throw new ArgumentNullException(nameof(destinationFileName));

      // With overwrite, FileMode.Create truncates an existing file; without it, CreateNew throws
      // if the file exists.
      FileMode fileMode = overwrite ? FileMode.Create : FileMode.CreateNew;
      using (FileStream fileStream = File.Open(destinationFileName, fileMode, FileAccess.Write, FileShare.None))
      {
        using (Stream stream = source.Open())
          stream.CopyTo(fileStream);
      }
    }
  }
}
