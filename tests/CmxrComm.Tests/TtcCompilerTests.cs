using System;
using System.IO;
using System.Linq;
using Xunit;
using Zallevia.Libraries.TeachLanguageEditor.TTC;

namespace CmxrComm.Tests
{
    /// <summary>269: the wrapper of the native teach-language compiler (its stand-in).</summary>
    [Collection("Teach-language compiler")]
    public class TtcCompilerTests : IDisposable
    {
        private readonly TeachLanguageFolders folders = new TeachLanguageFolders();

        public void Dispose()
        {
            folders.Dispose();
        }

        [Fact]
        public void Build_ReportsTheLinesItCannotAccept()
        {
            folders.Write(folders.ProjectsPath, "Bad.tt", "Main.tip", "i := 1\r\nIF i > 0 THEN\r\n  ### \r\nWHILE DO\r\n");
            Assert.StartsWith("TTC", TTCCompiler.GetVersion());
            Assert.True(TTCCompiler.Init(folders.ProjectsPath, folders.LibraryPath));
            Assert.True(TTCCompiler.Build("Bad.tt"));
            int count;
            TTCCompiler.CompilerError[] errors = TTCCompiler.Errors(out count);
            Assert.Equal(count, errors.Length);
            Assert.Equal(new[] { 3, 4, 2 }, errors.Select(e => e.mLine));
            Assert.All(errors, e => Assert.Equal("Bad.tt/Main.tip", e.mFileName));
            Assert.Equal(7, errors[2].mErrorNr); // the IF of line 2 is not closed
            Assert.Equal("IF", errors[2].mParam);

            Assert.True(TTCCompiler.Build("Demo.tt"));
            Assert.Empty(TTCCompiler.Errors(out count));
            Assert.True(TTCCompiler.Build("_system.tt")); // from the library folder
            Assert.False(TTCCompiler.Build("Missing.tt"));
            Assert.True(TTCCompiler.Destroy("Demo.tt"));
        }

        [Fact]
        public void EncryptAndDecrypt_RestoreTheProjectOnlyWithItsPassword()
        {
            Assert.True(TTCCompiler.Init(folders.ProjectsPath, string.Empty));
            string archive = Path.Combine(folders.Root, "demo.arv");
            string project = Path.Combine(folders.ProjectsPath, "Demo.tt");
            Assert.Equal(TTCCompiler.ArchiveResult.Ok, TTCCompiler.Encrypt(project, archive, "s3cret"));
            Assert.DoesNotContain("WHILE", File.ReadAllText(archive));
            Assert.Equal(TTCCompiler.ArchiveResult.ErrPwdMissing, TTCCompiler.Encrypt(project, archive + "2", ""));
            Assert.Equal(TTCCompiler.ArchiveResult.ErrInputFolder, TTCCompiler.Encrypt(project + "x", archive + "2", "s3cret"));

            string target = Path.Combine(folders.Root, "restored");
            Assert.Equal(TTCCompiler.ArchiveResult.ErrPwdWrong, TTCCompiler.Decrypt(archive, target, "guess"));
            Assert.Equal(TTCCompiler.ArchiveResult.Ok, TTCCompiler.Decrypt(archive, target, "s3cret"));
            Assert.Equal(File.ReadAllText(Path.Combine(project, "Main.tip")), File.ReadAllText(Path.Combine(target, "Main.tip")));
            Assert.Equal(TTCCompiler.ArchiveResult.ErrNoArv, TTCCompiler.Decrypt(Path.Combine(project, "Main.tip"), target, "s3cret"));
        }
    }
}
