using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Xunit;
using Zallevia.Common.ArchivateSupport.Archivate;
using Zallevia.Common.Packaging;
using Zallevia.LzCompression;
using Zallevia.Tool.Sdk.ZipContainerHandler;
using ToolLzException = Zallevia.Tool.Sdk.ZipContainerHandler.LzCompressionException;

namespace Foundations.Tests
{
    public sealed class TempDir : IDisposable
    {
        public string Path { get; } = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "fdt" + Guid.NewGuid().ToString("N"));
        public TempDir() { Directory.CreateDirectory(Path); }
        public string File(string name, string text)
        {
            string p = System.IO.Path.Combine(Path, name);
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(p));
            System.IO.File.WriteAllText(p, text);
            return p;
        }
        public void Dispose() { try { Directory.Delete(Path, true); } catch (IOException) { } }
    }

    public class ZipContainerHandlerTests
    {
        private static readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>
        {
            { "dir/a.txt", Encoding.ASCII.GetBytes("alpha alpha alpha") },
            { "b.bin", new byte[] { 0, 1, 2, 3, 255 } },
        };

        [Fact]
        public void PacksDeflateAndLzmaZipsAndUnpacksThem()
        {
            var handler = new ZipContainerHandler();
            foreach (byte[] zip in new[] { handler.ZipDeflateCompress(Files), handler.ZipLZMACompress(Files) })
            {
                Dictionary<string, byte[]> back = handler.Uncompress(zip);
                Assert.Equal(Files["dir/a.txt"], back["a.txt"]);   // folder part is dropped on packing
                Assert.Equal(Files["b.bin"], back["b.bin"]);
            }
            Assert.Null(handler.ZipDeflateCompress(null));
        }

        [Fact]
        public void RejectsEmptyAndUnknownContainers()
        {
            var handler = new ZipContainerHandler();
            Assert.Equal(ZipError.FileNullOrEmpty, Assert.Throws<ZipException>(() => handler.Uncompress(new byte[0])).ZipError);
            Assert.Equal(ZipError.FileFormatNotSupported,
                Assert.Throws<ZipException>(() => handler.Uncompress(Encoding.ASCII.GetBytes("no archive at all"))).ZipError);
        }

        [Fact]
        public void LzX86DecompressionReportsInvalidAndFailedInput()
        {
            var handler = new ZipContainerHandler();
            Assert.Equal(Zallevia.Tool.Sdk.ZipContainerHandler.LzCompressionError.FileInvalid,
                Assert.Throws<ToolLzException>(() => handler.DecompressLzX86(new byte[12])).LzCompressionError);
            // 12-byte header (target size big endian at 8) + data: the native stand-in can't decode the format
            byte[] blob = { 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 4, 1, 2, 3 };
            Assert.Throws<ToolLzException>(() => handler.DecompressLzX86(blob));
        }
    }

    public class LzCompressionTests
    {
        [Fact]
        public void DecompressLzChecksHeaderAndReportsNativeFailure()
        {
            Assert.Equal(Zallevia.LzCompression.LzCompressionError.FileInvalid,
                Assert.Throws<Zallevia.LzCompression.LzCompressionException>(() => LzCompression.DecompressLz(new byte[5])).LzCompressionError);
            byte[] blob = { 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 4, 1, 2, 3 };
            var failed = Assert.Throws<Zallevia.LzCompression.LzCompressionException>(() => LzCompression.DecompressLzX86(blob));
            Assert.Equal(Zallevia.LzCompression.LzCompressionError.DecompressionFailed, failed.LzCompressionError);
            Assert.StartsWith("Decompression failed.", failed.Message);
        }
    }

    public class PackagingContainerTests
    {
        public enum Kind { Config, Data }

        [Fact]
        public void SavesContainerWithSectionsAndOpensItAgain()
        {
            using (var tmp = new TempDir())
            {
                string file = Path.Combine(tmp.Path, "tool.container");
                var container = new Container<Kind>();
                Assert.Throws<AccessViolationException>(() => container.AddSection("x", Kind.Data, "1", null));
                container.Init();
                container.User = "tester";
                container.AddSection("cfg", Kind.Config, "1.0", (name, dir) => { File.WriteAllText(Path.Combine(dir, "c.txt"), "hello"); return true; });
                container.AddSection("data", Kind.Data, "2.0", (name, dir) => { File.WriteAllText(Path.Combine(dir, "d.txt"), "x"); return true; });
                container.RemoveSection("data");
                Assert.Throws<InvalidDataException>(() => container.RemoveSection("data"));
                container.Save(file);
                container.Dispose();

                var seen = new List<string>();
                var opened = new Container<Kind>(file, (type, version) => (name, dir) =>
                {
                    seen.Add(type + " " + version + " " + File.ReadAllText(Path.Combine(dir, "c.txt")));
                    return true;
                });
                opened.Init();
                Assert.Equal("tester", opened.User);
                Assert.Equal(new[] { "Config 1.0 hello" }, seen);
                opened.Dispose();

                var failing = new Container<Kind>(file, (type, version) => (name, dir) => false);
                Assert.Throws<InvalidDataException>(() => failing.Init());
                failing.Dispose();

                var unsaved = new Container<Kind>();
                unsaved.Init();
                unsaved.AddSection("cfg", Kind.Config, "1.0", (name, dir) => false);
                Assert.Throws<InvalidDataException>(() => unsaved.Save(Path.Combine(tmp.Path, "failed.container")));
                unsaved.Dispose();
            }
        }
    }

    public class ArchivateTests
    {
        [Fact]
        public void BuildsPasswordZipWithCommentAndExtractsIt()
        {
            using (var src = new TempDir())
            using (var dest = new TempDir())
            {
                src.File("a.txt", "first");
                src.File(Path.Combine("sub", "b.txt"), "second");
                var archive = new CArchivate("backup", src.Path);
                Assert.Equal("backup.zip", archive.ArchivName);
                archive.Password = "secret";
                Assert.Null(archive.AddFilesToArchive(Path.Combine(src.Path, "*.txt"), "made by test", 6, true));
                Assert.Equal("made by test", archive.GetComment());

                Assert.Null(archive.ExtractFilesFromArchive(dest.Path, "*.*", true));
                Assert.Equal("second", File.ReadAllText(Path.Combine(dest.Path, "sub", "b.txt")));

                // existing file, no overwrite, quiet: counted as success
                var keep = new CArchivate.Option { Recursive = true, Overwrite = false, Quiet = true };
                Assert.Null(archive.ExtractFilesFromArchive(dest.Path, "a.txt", keep));

                var wrong = new CArchivate("backup", src.Path) { Password = "wrong" };
                Assert.NotNull(wrong.ExtractFilesFromArchive(dest.Path, "*.*", true));
            }
        }

        [Fact]
        public void RejectsBadNamesAndMissingFolders()
        {
            Assert.Throws<Exception>(() => new CArchivate("a/b"));
            Assert.Throws<Exception>(() => new CArchivate("ok", "/no/such/folder"));
            var archive = new CArchivate("ok");
            Assert.Throws<Exception>(() => archive.ExtractFilesFromArchive("/no/such/folder", "*.*", true));
        }
    }
}
