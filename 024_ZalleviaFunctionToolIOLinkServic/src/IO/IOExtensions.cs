using Zallevia.Common.Contract.IO;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Data;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.FunctionTool.IOLinkServices.IO
{
    /// <summary>
    /// Extension helpers over the IFileInfo, IDirectoryInfo, IBuffer and Stream abstractions. The
    /// directory save helpers share one order: look up the file, throw or delete it, then create a
    /// fresh entry and write into it.
    /// </summary>
    public static class IOExtensions
    {
        /// <summary>
        /// The second constructor argument makes encoding throw on invalid characters instead of
        /// substituting them, and no byte order mark is written at the start of saved JSON.
        /// </summary>
        private static readonly Encoding UTF8NoBOM = new UTF8Encoding(false, true);

        public static bool IsRemotingAdapter(this object obj)
        {
            // This only checks whether the object's assembly name ends in ".g"; the type itself is
            // not examined.
            return obj.GetType().Assembly.GetName().Name.EndsWith(".g");
        }
        //
        // Summary:
        //     Speichert die Daten um Json-Format in einem übergebenem Verzeichnis.
        //
        // Parameters:
        //   dir:
        //     Verzeichnis worin gespeichert wird.
        //
        //   data:
        //     Daten die serialisiert und danach gespeichert werden.
        //
        //   fileName:
        //     Dateiname unter der gespeichert wird.
        //
        //   overwrite:
        //     Wenn diese Option auf true ist und eine Datei mit den Namen in dem Verzeichnis
        //     schon exisiert, dann wird sie überschrieben. Ist der Wert false und die Datei
        //     existiert, dann wird eine Exception geworfen.
        //
        //   useMemoryBuffer:
        //     Wenn diese Option auf true ist, wird eine IO-Cache (eine IBuffer) verwendet,
        //     der größer sein kann als der Hauptspeicher
        //
        // Returns:
        //     Eine Datei-Zugriffs-Schnittstelle auf die abgespeicherten Daten
        //
        // Exceptions:
        //   T:System.InvalidOperationException:
        //     Es gibt schon eine Datei mit dem selben Namen in im Verzeichnis und overwrite
        //     is false.
        public static async Task<IFileInfo> SaveJsonAsync<T>(this IDirectoryInfo dir, T data, string fileName, JsonSerializerSettings settings, bool overwrite = true, bool useMemoryBuffer = false)
        {
            // The existing file is deleted rather than overwritten in place, so a shorter new
            // payload cannot leave old trailing bytes behind.
            var fi = dir.GetFile(fileName);
            if (fi != null)
            {
                if (!overwrite)
                    throw new InvalidOperationException($"File '{fileName}' exists in directory '{dir.Name}'");
                // The delete is awaited before CreateFile, because a lingering entry with the same
                // name could otherwise sit beside the new one.
                await fi.SafeDeleteAsync();
            }
            fi = dir.CreateFile(fileName);
            // Serialization errors inside SaveJson are passed on to the caller; the created file
            // may then be empty or partial.
            fi.SaveJson(data, settings, useMemoryBuffer);
            return fi;
        }
        /// <summary>
        /// Speichert die Daten im Json-Format in der Datei
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="file"></param>
        /// <param name="data"></param>
        /// <param name="useMemoryBuffer">
        /// Wenn diese Option auf true ist, wird ein IO-Cache (eine IBuffer) verwendet,
        /// der grösser sein kann als der Hauptspeicher
        /// </param>
        public static void SaveJson<T>(this IFileInfo file, T data, JsonSerializerSettings settings, bool useMemoryBuffer = false)
        {
            if (useMemoryBuffer)
            {
                // The whole document is serialized into memory first, so the target file is opened
                // only once serialization has finished.
                using (var ms = new SegmentedMemoryStream(64 * 1024))
                {
                    SaveJson(ms, data, settings);
                    // The buffer is rewound because writing left the position at the end; without
                    // this, nothing would be copied.
                    ms.Position = 0;
                    using (var ts = file.OpenWrite(false))
                        ms.CopyTo(ts);
                }
            }
            else
            {
                using (var ts = file.OpenWrite(false))
                    SaveJson(ts, data, settings);
            }
        }
        /// <summary>
        /// Speichert Daten als Json in einen Stream
        /// </summary>
        public static void SaveJson<T>(this Stream stream, T data, JsonSerializerSettings settings)
        {
            try
            {
                var serializer = JsonSerializer.Create(settings);
                // The final argument leaves the stream open, so a caller's stream survives this
                // call and the caller keeps ownership of it.
                using (var textWriter = new StreamWriter(stream, UTF8NoBOM, 4096, true))
                using (var jsonWriter = new JsonTextWriter(textWriter))
                {
                    serializer.Serialize(jsonWriter, data);
                    // Flushing inside the using block pushes buffered JSON text into the stream
                    // before the writer is disposed.
                    jsonWriter.Flush();
                }
            }
            catch
            {
                throw;
            }
        }
        //
        // Summary:
        //     Lädt Daten im Json-Format aus einen Verzeichnis
        //
        // Parameters:
        //   dir:
        //     Verzeichnis
        //
        //   fileName:
        //     Dateiname der im Verzeichnis gesucht wird
        //
        //   settings:
        //     Einstellungen wie gelade wird
        //
        //   useMemoryBuffer:
        //     Wenn diese Option auf true ist, wird eine IO-Cache (eine IBuffer) verwendet,
        //     der größer sein kann als der Hauptspeicher
        //
        // Returns:
        //     Daten die geladen wurden oder der Default-Wert von T
        public static T LoadJson<T>(this IDirectoryInfo dir, string fileName, JsonSerializerSettings settings, bool useMemoryBuffer = false)
        {
            var fi = dir.GetFile(fileName);
            // A missing file gives default(T), so null for reference types and zero for value
            // types, the same result as corrupt JSON.
            if (fi == null)
                return default(T);
            return fi.LoadJson<T>(settings, useMemoryBuffer);
        }
        /// <summary>
        /// Laed Daten im Json-Format aus einer Datei
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="useMemoryBuffer">
        /// Wenn diese Option auf true ist, wird ein IO-Cache (eine IBuffer) verwendet,
        /// der grösser sein kann als der Hauptspeicher
        /// </param>
        /// <returns>Daten die geladen wurden oder der Default-Wert von T</returns>
        public static T LoadJson<T>(this IFileInfo file, JsonSerializerSettings settings, bool useMemoryBuffer = false)
        {
            if (file == null)
            {
                return default(T);
            }
            if (useMemoryBuffer)
            {
                using (var ms = new SegmentedMemoryStream(64 * 1024))
                {
                    file.CopyTo((Stream)ms);
                    // The buffer is rewound after the copy so that deserialization starts at the
                    // first byte.
                    ms.Position = 0;
                    return ms.LoadJson<T>(settings);
                }
            }
            using (var inputStream = file.OpenRead())
                return inputStream.LoadJson<T>(settings);
        }
        /// <summary>
        /// Lädt daten als Json aus einem stream
        /// </summary>
        public static T LoadJson<T>(this Stream stream, JsonSerializerSettings settings)
        {
            try
            {
                var serializer = JsonSerializer.Create(settings);
                // UTF-8 is only the fallback; with detection set to true, a byte order mark for
                // another Unicode encoding takes precedence. The stream is left open for the
                // caller.
                using (var textReader = new StreamReader(stream, Encoding.UTF8, true, 4096, true))
                using (var jsonReader = new JsonTextReader(textReader))
                    return serializer.Deserialize<T>(jsonReader);
            }
            catch
            {
                return default;
            }
        }
        // save data

        /// <summary>
        /// Speichert Daten in der Datei
        /// </summary>
        public static void Save(this IFileInfo file, byte[] buffer)
        {
            try
            {
                using (var outputStream = file.OpenWrite(false))
                {
                    // A null buffer throws inside the try and is passed on like any write error,
                    // leaving an empty file behind.
                    outputStream.Write(buffer, 0, buffer.Length);
                    outputStream.Flush();
                }
            }
            catch { throw; }
        }
        //
        // Summary:
        //     Speicher die übergebenen Daten in einem Verzeichins asynchron ab.
        //
        // Parameters:
        //   dir:
        //     Verzeichnis worin gespeichert wird.
        //
        //   data:
        //     Datenblock der in der Datei gespeichert wird.
        //
        //   targetFileName:
        //     Dateiname unter der gespeichert wird.
        //
        //   overwrite:
        //     Wenn diese Option auf true ist und eine Datei mit den Namen in dem Verzeichnis
        //     schon exisiert, dann wird sie überschrieben. Ist der Wert false und die Datei
        //     existiert, dann wird eine Exception geworfen.
        //
        // Returns:
        //     Eine Datei-Zugriffs-Schnittstelle auf die abgespeicherten Daten
        //
        // Exceptions:
        //   T:System.InvalidOperationException:
        //     Es gibt schon eine Datei mit dem selben Namen in im Verzeichnis und overwrite
        //     is false.
        public static async Task<IFileInfo> SaveAsync(this IDirectoryInfo dir, byte[] data, string targetFileName, bool overwrite = true)
        {
            var fi = dir.GetFile(targetFileName);
            if (fi != null)
            {
                if (!overwrite)
                    throw new InvalidOperationException($"File '{targetFileName}' exists in directory '{dir.Name}'");
                await fi.SafeDeleteAsync();
            }
            fi = dir.CreateFile(targetFileName);
            fi.Save(data);
            return fi;
        }
        //
        // Summary:
        //     Speicher die Daten die durch stream übergeben werden in einem Verzeichins asynchron
        //     ab.
        //
        // Parameters:
        //   dir:
        //     Verzeichnis worin gespeichert wird.
        //
        //   data:
        //     Datenblock der in der Datei gespeichert wird.
        //
        //   targetFileName:
        //     Dateiname unter der gespeichert wird.
        //
        //   overwrite:
        //     Wenn diese Option auf true ist und eine Datei mit den Namen in dem Verzeichnis
        //     schon exisiert, dann wird sie überschrieben. Ist der Wert false und die Datei
        //     existiert, dann wird eine Exception geworfen.
        //
        // Returns:
        //     Eine Datei-Zugriffs-Schnittstelle auf die abgespeicherten Daten
        //
        // Exceptions:
        //   T:System.InvalidOperationException:
        //     Es gibt schon eine Datei mit dem selben Namen im Verzeichnis und overwrite is
        //     false.
        public static async Task<IFileInfo> SaveAsync(this IDirectoryInfo dir, Stream data, string targetFileName, bool overwrite = true)
        {
            var fi = dir.GetFile(targetFileName);
            if (fi != null)
            {
                if (!overwrite)
                    throw new InvalidOperationException($"File '{targetFileName}' exists in directory '{dir.Name}'");
                await fi.SafeDeleteAsync();
            }
            fi = dir.CreateFile(targetFileName);
            // The source stream is copied from its current position, not from its start, so a
            // caller usually needs to rewind it first.
            data.CopyTo(fi);
            return fi;
        }
        //
        // Summary:
        //     Speicher die Daten die durch buffer übergeben werden in einem Verzeichins asynchron
        //     ab.
        //
        // Parameters:
        //   dir:
        //     Verzeichnis worin gespeichert wird.
        //
        //   data:
        //     Datenblock der in der Datei gespeichert wird.
        //
        //   targetFileName:
        //     Dateiname unter der gespeichert wird.
        //
        //   overwrite:
        //     Wenn diese Option auf true ist und eine Datei mit den Namen in dem Verzeichnis
        //     schon exisiert, dann wird sie überschrieben. Ist der Wert false und die Datei
        //     existiert, dann wird eine Exception geworfen.
        //
        // Returns:
        //     Eine Datei-Zugriffs-Schnittstelle auf die abgespeicherten Daten
        //
        // Exceptions:
        //   T:System.InvalidOperationException:
        //     Es gibt schon eine Datei mit dem selben Namen im Verzeichnis und overwrite is
        //     false.
        public static async Task<IFileInfo> SaveAsync(this IDirectoryInfo dir, IBuffer data, string targetFileName, bool overwrite = true)
        {
            var fi = dir.GetFile(targetFileName);
            if (fi != null)
            {
                if (!overwrite)
                    throw new InvalidOperationException($"File '{targetFileName}' exists in directory '{dir.Name}'");
                await fi.SafeDeleteAsync();
            }
            fi = dir.CreateFile(targetFileName);
            // The whole buffer is written through IBuffer.Open into the newly created file.
            data.CopyTo(fi);
            return fi;
        }
        // read data

        /// <summary>
        /// Liest alle Daten aus der Buffer
        /// </summary>
        public static byte[] ReadBytes(this IFileInfo fileInfo)
        {
            // An in-memory file is copied straight from its backing stream instead of going
            // through a read stream.
            if (fileInfo is MemoryFileInfo memInfo)
                return memInfo.ToArray();
            using (var stream = fileInfo.OpenRead())
            using (var ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                return ms.ToArray();
            }
        }
        /// <summary>
        /// Liest alle Daten aus der Buffer
        /// </summary>
        public static byte[] ReadBytes(this IBuffer buffer)
        {
            using (var stream = buffer.Open())
            using (var ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                return ms.ToArray();
            }
        }
        //
        // Summary:
        //     Liest alle Daten aus der Datei
        //
        // Parameters:
        //   encoding:
        //     optional: wenn nicht null wird verwendet um die Byte in einen Stirng zu konvertieren.
        //     Wenn null dann wird Encoding.UTF8 verwendet
        public static string ReadString(this IFileInfo fileInfo, Encoding encoding = null)
        {
            // No byte order mark is skipped here, so a BOM in the file appears as a leading
            // character in the result.
            return (encoding ?? Encoding.UTF8).GetString(ReadBytes(fileInfo));
        }
        //
        // Summary:
        //     Liest alle Daten aus der Buffer
        //
        // Parameters:
        //   encoding:
        //     optional: wenn nicht null wird verwendet um die Byte in einen Stirng zu konvertieren.
        //     Wenn null dann wird Encoding.UTF8 verwendet
        public static string ReadString(this IBuffer buffer, Encoding encoding = null)
        {
            return (encoding ?? Encoding.UTF8).GetString(ReadBytes(buffer));
        }

        // copy operations
        /// <summary>
        /// Kopiert eine Datei in ein anderes Verzeichnis
        /// </summary>
        /// <returns>Das Ziel</returns>
        public static IFileInfo CopyTo(this IFileInfo source, IDirectoryInfo targetDir, CancellationToken ct = default(CancellationToken))
        {
            // The target is always created under the source's name. Whether an existing file of
            // that name is replaced depends on the target directory's CreateFile.
            var target = targetDir.CreateFile(source.Name);
            source.CopyTo(target, ct);
            return target;
        }
        /// <summary>
        /// Kopiert eine Datei in eine andere
        /// </summary>
        public static void CopyTo(this IFileInfo source, IFileInfo target, CancellationToken ct = default(CancellationToken))
        {
            // The token is not passed on, so cancellation has no effect once copying has begun;
            // the same holds for the other CopyTo overloads.
            using (var sourceStream = source.OpenRead())
            using (var targetStream = target.OpenWrite(false))
                sourceStream.CopyTo(targetStream);
        }
        /// <summary>
        /// Kopiert einen Datenstrom in eine Datei
        /// </summary>
        public static void CopyTo(this Stream source, IFileInfo target, CancellationToken ct = default(CancellationToken))
        {
            using (var targetStream = target.OpenWrite(false))
                source.CopyTo(targetStream);
        }
        /// <summary>
        /// Kopiert einen IBuffer in einen anderen IBuffer
        /// </summary>
        public static void CopyTo(this IBuffer source, IBuffer target, CancellationToken ct = default(CancellationToken))
        {
            using (var sourceStream = source.Open())
            using (var targetStream = target.Open())
                sourceStream.CopyTo(targetStream);
        }
        /// <summary>
        /// Kopiert eine Datei in einen Strom
        /// </summary>
        public static void CopyTo(this IFileInfo source, Stream targetStream, CancellationToken ct = default(CancellationToken))
        {
            using (var sourceStream = source.OpenRead())
                sourceStream.CopyTo(targetStream);
        }
        /// <summary>
        /// Kopiert einen IBuffer-Block in eine Datei
        /// </summary>
        public static void CopyTo(this IBuffer source, IFileInfo target, CancellationToken ct = default(CancellationToken))
        {
            using (var sourceStream = source.Open())
            using (var targetStream = target.OpenWrite(false))
                sourceStream.CopyTo(targetStream);
        }
        /// <summary>
        /// Kopiert eine Datei in einen IBuffer-Block
        /// </summary>
        public static void CopyTo(this IFileInfo source, IBuffer target, CancellationToken ct = default(CancellationToken))
        {
            using (var sourceStream = source.OpenRead())
            using (var targetStream = target.Open())
                sourceStream.CopyTo(targetStream);
        }
        // static helpers
        //
        // Summary:
        //     Löscht eine Datei, wartet und prüft mehrmals, so dass sicher ist, dass die Datei
        //     gelöscht ist
        public static async Task SafeDeleteAsync(this IFileInfo file)
        {
            // Up to 10 attempts are made. The waits after a failed attempt rise from 10 ms (retry
            // 9) to 100 ms (retry 0), about 550 ms in all. If the file still exists after the last
            // attempt, the method returns without raising an error.
            for (var retry = 10; retry-- > 0;)
            {
                file.Delete();
                if (!file.Exists)
                    break;
                await Task.Delay(100 - retry * 10);
            }
        }
    }
}
