using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Zallevia.Common.Commandline;
using Zallevia.Common.Packaging;

namespace Zallevia.Common.Tooling.ToolPackager
{
  /// <summary>
  /// Does the work of one packager run on a tool container (a zip with metadata.container.xml and one folder per
  /// section, see <see cref="Container{TType}"/>), chosen by the mode:
  /// Pack writes a new container with the directory as one section, Add adds (or replaces) that section in an
  /// existing one, Recipe packs the sections a recipe file lists, Unpack installs every section into the directory
  /// (after checking the signature unless insecure), Sign and Verify sign a container with a private RSA key and
  /// check it against a public one, Batch runs one packager command line per line of a file.
  /// Every step reports to the shared result list; a failure is a result whose first code is negative.
  /// </summary>
  public class ApplicationRunner
  {
    /// <summary>
    /// Version of the section handlers of this packager; the dispatcher serves only this one.
    /// </summary>
    private const string SectionVersion = "1.0";

    /// <summary>
    /// Zip entry holding the base64 signature; it is left out of the signed content.
    /// </summary>
    private const string SignatureEntry = "signature";

    /// <summary>
    /// Set-up file of a Setup section: "[autorun]" with "OPEN = program" and "hasowngui = true|false".
    /// </summary>
    private const string SetupFile = "Packager.txt";

    private readonly CommandlineOptions _options;
    private readonly List<Result> _results;

    private Action<bool> _showProgress;
    private Action<SectionType, string> _sectionStarted;
    private Func<WindowStateInformation, WindowStateInformation> _windowState;

    public ApplicationRunner(CommandlineOptions options, List<Result> results)
    {
      _options = options;
      _results = results;
    }

    /// <summary>
    /// Runs the mode; the callbacks (all optional) show or hide the progress window, name the section being
    /// installed, and read (null) or restore the window placement around a program with its own window.
    /// </summary>
    /// <returns><c>true</c> when the run succeeded.</returns>
    public bool Run(Action<bool> showProgress, Action<SectionType, string> sectionStarted,
      Func<WindowStateInformation, WindowStateInformation> windowState)
    {
      _showProgress = showProgress;
      _sectionStarted = sectionStarted;
      _windowState = windowState;

      try
      {
        switch (_options.Mode)
        {
          case ModeType.Pack:
            return Pack();
          case ModeType.Add:
            return Add();
          case ModeType.Recipe:
            return Recipe();
          case ModeType.Unpack:
            return Unpack();
          case ModeType.Sign:
            return Sign();
          case ModeType.Verify:
            return Verify();
          case ModeType.Batch:
            return Batch();
          default:
            return Fail(-1, $"Unknown mode {_options.Mode}.");
        }
      }
      catch (Exception exc)
      {
        return Fail(-1, exc.Message);
      }
    }

    private bool Pack()
    {
      if (!Directory.Exists(_options.Directory))
      {
        return Fail(-1, $"Directory '{_options.Directory}' not found.");
      }

      if (File.Exists(_options.File))
      {
        File.Delete(_options.File);
      }

      using (var container = new Container<SectionType>(_options.Linger))
      {
        container.Init();
        container.Session = _options.Session;
        container.User = _options.User;
        container.AddSection(_options.SectionName, _options.SectionType, SectionVersion, CopyFrom(_options.Directory));
        container.Save(_options.File);
      }

      return Succeed($"Packed '{_options.Directory}' as section {_options.SectionName} ({_options.SectionType}) into '{_options.File}'.");
    }

    private bool Add()
    {
      if (!File.Exists(_options.File))
      {
        return Fail(-1, $"Container '{_options.File}' not found.");
      }

      if (!Directory.Exists(_options.Directory))
      {
        return Fail(-1, $"Directory '{_options.Directory}' not found.");
      }

      var newFile = _options.File + ".new";
      using (var container = new Container<SectionType>(_options.File, null, _options.Linger))
      {
        container.Init();
        // The content changes, so an earlier signature no longer holds.
        File.Delete(Path.Combine(container.TempPath, SignatureEntry));
        container.AddSection(_options.SectionName, _options.SectionType, SectionVersion, CopyFrom(_options.Directory));
        File.Delete(newFile);
        container.Save(newFile);
      }

      File.Delete(_options.File);
      File.Move(newFile, _options.File);
      return Succeed($"Added '{_options.Directory}' as section {_options.SectionName} ({_options.SectionType}) to '{_options.File}'.");
    }

    /// <summary>
    /// The recipe's first line names the container to write, every further line "name;type" a section whose
    /// content is the folder of that name in the directory.
    /// </summary>
    private bool Recipe()
    {
      var lines = File.ReadAllLines(_options.File).Where(l => !string.IsNullOrWhiteSpace(l)).ToArray();
      if (lines.Length < 2)
      {
        return Fail(-1, $"Recipe '{_options.File}' names no container or no section.");
      }

      var target = lines[0].Trim();
      if (File.Exists(target))
      {
        File.Delete(target);
      }

      using (var container = new Container<SectionType>(_options.Linger))
      {
        container.Init();
        container.Session = _options.Session;
        container.User = _options.User;
        foreach (var line in lines.Skip(1))
        {
          var parts = line.Split(';');
          var source = Path.Combine(_options.Directory, parts[0].Trim());
          if (parts.Length != 2 || !Directory.Exists(source))
          {
            return Fail(-1, $"Recipe line '{line}' names no section folder and type.");
          }

          var type = (SectionType)Enum.Parse(typeof(SectionType), parts[1].Trim(), true);
          container.AddSection(parts[0].Trim(), type, SectionVersion, CopyFrom(source));
        }

        container.Save(target);
      }

      return Succeed($"Packed the recipe '{_options.File}' into '{target}'.");
    }

    /// <summary>
    /// Installs the container's sections one after another into the directory; the first failing section stops
    /// the install.
    /// </summary>
    private bool Unpack()
    {
      if (!string.IsNullOrWhiteSpace(_options.WaitPid))
      {
        var pid = Convert.ToInt32(_options.WaitPid);
        Process.GetProcesses().FirstOrDefault(process => process.Id == pid)?.WaitForExit();
      }

      if (!_options.Insecure && !CheckSignature(out var reason))
      {
        return Fail(-1, reason);
      }

      Directory.CreateDirectory(_options.Directory);
      using (var container = new Container<SectionType>(_options.File, Dispatch, _options.Linger))
      {
        container.Init();
      }

      if (_options.Cleanup)
      {
        File.Delete(_options.File);
      }

      return Succeed($"Installed '{_options.File}' into '{_options.Directory}'.");
    }

    private bool Sign()
    {
      using (var rsa = LoadKey())
      {
        if (rsa == null)
        {
          return Fail(-1, $"Key '{_options.KeyPath}' not found.");
        }

        byte[] signature;
        try
        {
          signature = rsa.SignData(ContentDigest(_options.File), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        }
        catch (CryptographicException exc)
        {
          return Fail(-1, $"Key '{_options.KeyPath}' can't sign: {exc.Message}");
        }

        using (var archive = ZipFile.Open(_options.File, ZipArchiveMode.Update))
        {
          archive.GetEntry(SignatureEntry)?.Delete();
          using (var writer = new StreamWriter(archive.CreateEntry(SignatureEntry).Open(), Encoding.ASCII))
          {
            writer.Write(Convert.ToBase64String(signature));
          }
        }
      }

      return Succeed($"Signed '{_options.File}'.");
    }

    private bool Verify()
    {
      return CheckSignature(out var reason) ? Succeed($"'{_options.File}' is signed with the key '{_options.KeyPath}'.") : Fail(-1, reason);
    }

    /// <summary>
    /// Each line is a packager command line; options it leaves out come from this run's options.
    /// </summary>
    private bool Batch()
    {
      foreach (var line in File.ReadAllLines(_options.File).Where(l => !string.IsNullOrWhiteSpace(l)))
      {
        var parser = new PackagerParser(_options);
        var result = parser.Parse(SplitArguments(line));
        if (result.HasErrors)
        {
          return Fail(-2, $"Batch line '{line}': {result.ErrorText}");
        }

        // A line without its own mode would run this batch again.
        if (parser.Object.Mode == ModeType.Batch)
        {
          return Fail(-2, $"Batch line '{line}' gives no mode of its own.");
        }

        if (!new ApplicationRunner(parser.Object, _results).Run(_showProgress, _sectionStarted, _windowState))
        {
          return false;
        }
      }

      return Succeed($"Ran the batch '{_options.File}'.");
    }

    /// <summary>
    /// Hands each section of a known type and version its install step.
    /// </summary>
    private Func<string, string, bool> Dispatch(SectionType type, string version)
    {
      if (version != SectionVersion)
      {
        return null;
      }

      return (name, sectionDirectory) =>
      {
        _sectionStarted?.Invoke(type, name);
        var target = Path.Combine(_options.Directory, name);
        switch (type)
        {
          case SectionType.CleanXCopy:
            if (Directory.Exists(target))
            {
              Directory.Delete(target, true);
            }

            CopyDirectory(sectionDirectory, target);
            return true;
          case SectionType.XCopy:
            CopyDirectory(sectionDirectory, target);
            return true;
          case SectionType.Zip:
            foreach (var zip in Directory.GetFiles(sectionDirectory, "*.zip"))
            {
              ExtractZip(zip, target);
            }

            return true;
          case SectionType.MSI:
            return Directory.GetFiles(sectionDirectory, "*.msi")
              .All(msi => RunProgram(name, "msiexec", $"/i \"{msi}\" /qn", sectionDirectory, false) != null);
          case SectionType.EXE:
            return Directory.GetFiles(sectionDirectory, "*.exe")
              .All(exe => RunProgram(name, exe, string.Empty, sectionDirectory, false) != null);
          case SectionType.Checker:
            return Directory.GetFiles(sectionDirectory, "*.exe")
              .All(exe => RunProgram(name, exe, string.Empty, sectionDirectory, false) == 0);
          case SectionType.Script:
            return RunScripts(name, sectionDirectory);
          case SectionType.Text:
            foreach (var text in Directory.GetFiles(sectionDirectory, "*.txt"))
            {
              _results.Add(new Result { Source = Path.GetFileName(text), SourceName = name, Codes = new[] { 0 }, Logs = File.ReadAllLines(text) });
            }

            return true;
          case SectionType.Setup:
            return RunSetup(name, sectionDirectory);
          default:
            return false;
        }
      };
    }

    /// <summary>
    /// Runs the program that the section's Packager.txt opens (from the section, else from the packager's folder);
    /// one with its own window hides the progress window while it runs.
    /// </summary>
    private bool RunSetup(string name, string sectionDirectory)
    {
      var setup = Path.Combine(sectionDirectory, SetupFile);
      if (!File.Exists(setup))
      {
        return Fail(-1, $"Section {name} has no {SetupFile}.");
      }

      string program = null;
      var ownGui = false;
      foreach (var line in File.ReadAllLines(setup))
      {
        var pair = line.Split(new[] { '=' }, 2);
        if (pair.Length != 2)
        {
          continue;
        }

        var key = pair[0].Trim().ToLowerInvariant();
        if (key == "open" && program == null)
        {
          program = pair[1].Trim();
        }
        else if (key == "hasowngui")
        {
          ownGui = string.Equals(pair[1].Trim(), "true", StringComparison.OrdinalIgnoreCase);
        }
      }

      if (string.IsNullOrEmpty(program))
      {
        return Fail(-1, $"{SetupFile} of section {name} opens no program.");
      }

      var path = Path.Combine(sectionDirectory, program);
      if (!File.Exists(path))
      {
        path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, program);
      }

      return RunProgram(name, path, string.Empty, sectionDirectory, ownGui) != null;
    }

    /// <summary>
    /// Runs the section's scripts through the system's shell (cmd on Windows, sh elsewhere).
    /// </summary>
    private bool RunScripts(string name, string sectionDirectory)
    {
      var windows = Environment.OSVersion.Platform == PlatformID.Win32NT;
      var scripts = Directory.GetFiles(sectionDirectory)
        .Where(f => windows ? f.EndsWith(".cmd", StringComparison.OrdinalIgnoreCase) || f.EndsWith(".bat", StringComparison.OrdinalIgnoreCase)
                            : f.EndsWith(".sh", StringComparison.OrdinalIgnoreCase));
      return scripts.All(script => RunProgram(name, windows ? "cmd.exe" : "/bin/sh", (windows ? "/c " : string.Empty) + $"\"{script}\"", sectionDirectory, false) != null);
    }

    /// <summary>
    /// Runs a program of a section and reports its exit code and output under the program's name; null when it
    /// could not start.
    /// </summary>
    private int? RunProgram(string section, string program, string arguments, string workingDirectory, bool ownGui)
    {
      var logs = new List<string>();
      WindowStateInformation placement = null;
      if (ownGui)
      {
        placement = _windowState?.Invoke(null);
        _showProgress?.Invoke(false);
      }

      try
      {
        using (var process = FluentProcess.Create().WithFileName(program).WithWorkingDirectory(workingDirectory).HideConsole())
        {
          if (!string.IsNullOrEmpty(arguments))
          {
            process.WithArgument(arguments);
          }

          var code = process.Start(line => { lock (logs) logs.Add(line); }, true);
          _results.Add(new Result { Source = Path.GetFileName(program), SourceName = section, Codes = new[] { code }, Logs = logs.ToArray() });
          return code;
        }
      }
      catch (Exception exc)
      {
        _results.Add(new Result { Source = Path.GetFileName(program), SourceName = section, Codes = new[] { -1 }, Logs = new[] { exc.Message } });
        return null;
      }
      finally
      {
        if (ownGui)
        {
          _showProgress?.Invoke(true);
          _windowState?.Invoke(placement);
        }
      }
    }

    /// <summary>
    /// True when the container's signature entry matches its content under the public key.
    /// </summary>
    private bool CheckSignature(out string reason)
    {
      using (var rsa = LoadKey())
      {
        if (rsa == null)
        {
          reason = $"No key '{_options.KeyPath}' to verify '{_options.File}' with; only an insecure run takes unsigned containers.";
          return false;
        }

        byte[] signature;
        using (var archive = ZipFile.OpenRead(_options.File))
        {
          var entry = archive.GetEntry(SignatureEntry);
          if (entry == null)
          {
            reason = $"'{_options.File}' is not signed.";
            return false;
          }

          using (var reader = new StreamReader(entry.Open(), Encoding.ASCII))
          {
            signature = Convert.FromBase64String(reader.ReadToEnd());
          }
        }

        if (!rsa.VerifyData(ContentDigest(_options.File), signature, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1))
        {
          reason = $"The signature of '{_options.File}' does not match the key '{_options.KeyPath}'.";
          return false;
        }
      }

      reason = null;
      return true;
    }

    /// <summary>
    /// The RSA key (XML form) of the key option; null when there is none.
    /// </summary>
    private RSA LoadKey()
    {
      if (string.IsNullOrWhiteSpace(_options.KeyPath) || !File.Exists(_options.KeyPath))
      {
        return null;
      }

      var rsa = RSA.Create();
      rsa.FromXmlString(File.ReadAllText(_options.KeyPath));
      return rsa;
    }

    /// <summary>
    /// What a signature covers: every entry but the signature, by name, as name and SHA-256 of its content.
    /// </summary>
    private static byte[] ContentDigest(string file)
    {
      using (var archive = ZipFile.OpenRead(file))
      using (var sha = SHA256.Create())
      using (var digest = new MemoryStream())
      {
        foreach (var entry in archive.Entries.Where(e => e.FullName != SignatureEntry).OrderBy(e => e.FullName, StringComparer.Ordinal))
        {
          var name = Encoding.UTF8.GetBytes(entry.FullName);
          digest.Write(name, 0, name.Length);
          digest.WriteByte(0);
          using (var content = entry.Open())
          {
            var hash = sha.ComputeHash(content);
            digest.Write(hash, 0, hash.Length);
          }
        }

        return digest.ToArray();
      }
    }

    private static Func<string, string, bool> CopyFrom(string source)
    {
      return (name, sectionDirectory) =>
      {
        CopyDirectory(source, sectionDirectory);
        return true;
      };
    }

    private static void CopyDirectory(string source, string target)
    {
      Directory.CreateDirectory(target);
      foreach (var file in Directory.GetFiles(source))
      {
        File.Copy(file, Path.Combine(target, Path.GetFileName(file)), true);
      }

      foreach (var directory in Directory.GetDirectories(source))
      {
        CopyDirectory(directory, Path.Combine(target, Path.GetFileName(directory)));
      }
    }

    /// <summary>
    /// Extracts a zip over the target folder, replacing files; entries may not leave the folder.
    /// </summary>
    private static void ExtractZip(string zip, string target)
    {
      var root = Path.GetFullPath(target);
      using (var archive = ZipFile.OpenRead(zip))
      {
        foreach (var entry in archive.Entries)
        {
          var path = Path.GetFullPath(Path.Combine(root, entry.FullName));
          if (!path.StartsWith(root, StringComparison.OrdinalIgnoreCase))
          {
            throw new InvalidDataException("Entry '" + entry.FullName + "' is trying to write outside of the extraction directory.");
          }

          Directory.CreateDirectory(Path.GetDirectoryName(path));
          if (!string.IsNullOrEmpty(entry.Name))
          {
            entry.ExtractToFile(path, true);
          }
        }
      }
    }

    /// <summary>
    /// Splits a command line at blanks; double quotes keep blanks in an argument.
    /// </summary>
    private static string[] SplitArguments(string line)
    {
      var arguments = new List<string>();
      var current = new StringBuilder();
      var quoted = false;
      var any = false;
      foreach (var c in line)
      {
        if (c == '"')
        {
          quoted = !quoted;
          any = true;
        }
        else if (char.IsWhiteSpace(c) && !quoted)
        {
          if (any)
          {
            arguments.Add(current.ToString());
            current.Clear();
            any = false;
          }
        }
        else
        {
          current.Append(c);
          any = true;
        }
      }

      if (any)
      {
        arguments.Add(current.ToString());
      }

      return arguments.ToArray();
    }

    private bool Succeed(string message)
    {
      _results.Add(new Result { Source = _options.Mode.ToString(), Codes = new[] { 0 }, Logs = new[] { message } });
      return true;
    }

    private bool Fail(int code, string message)
    {
      _results.Add(new Result { Source = _options.Mode.ToString(), Codes = new[] { code }, Logs = new[] { message } });
      return false;
    }
  }
}
