using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;
using Zallevia.Libraries.TeachLanguageEditor.EditorCompiler;

namespace CmxrComm.Tests
{
    /// <summary>120: the compiler front end compiles in its background worker through TTC (the native compiler stand-in).</summary>
    [Collection("Teach-language compiler")]
    public class CompilationManagerTests : IDisposable
    {
        private readonly TeachLanguageFolders folders = new TeachLanguageFolders();
        private readonly List<CompilationEventArgs> finished = new List<CompilationEventArgs>();
        private readonly AutoResetEvent compiled = new AutoResetEvent(false);
        private ICompiler compiler;

        public void Dispose()
        {
            if (compiler != null)
                ((IDisposable)compiler).Dispose();
            folders.Dispose();
        }

        private ICompiler Create()
        {
            compiler = CompilerFactory.CreateCompiler(folders.ProjectsPath, folders.LibraryPath);
            compiler.CompilationFinished += e =>
            {
                lock (finished)
                    finished.Add(e);
                compiled.Set();
            };
            return compiler;
        }

        private CompilationEventArgs WaitFor(Guid id)
        {
            while (true)
            {
                lock (finished)
                {
                    CompilationEventArgs done = finished.FirstOrDefault(e => e.CompilationID == id);
                    if (done != null)
                        return done;
                }
                Assert.True(compiled.WaitOne(30000), "no compilation finished");
            }
        }

        [Fact]
        public void CompileProgram_ReportsSuccessAndThenTheProgramsErrors()
        {
            ICompiler manager = Create();
            CompilationEventArgs result = WaitFor(manager.CompileProgram("Demo", "Main", CompilerPriority.High, true));
            Assert.Equal(CompilationEventArgs.CompilationResult.ProgramSuccess, result.Result);

            folders.Write(folders.ProjectsPath, "Demo.tt", "Main.tip", "i := 0\r\nGOTO\r\n");
            result = WaitFor(manager.CompileProgram("Demo", "Main", CompilerPriority.Normal, true));
            Assert.Equal(CompilationEventArgs.CompilationResult.ProgramError, result.Result);
            EditorCompilerError error = result.ProgramErrors.Single();
            Assert.Equal("Demo.tt/Main.tip", error.FileName);
            Assert.Equal(2, error.Line);
        }

        [Fact]
        public void AProgramWithoutItsFileIsReportedAsAnInternalErrorAndTheWorkerGoesOn()
        {
            // the program's data file is there, its program file is not
            folders.Write(folders.ProjectsPath, "Demo.tt", "Orphan.tid", "j : DINT\r\n");
            ICompiler manager = Create();
            CompilationEventArgs result = WaitFor(manager.CompileProgram("Demo", "Orphan", CompilerPriority.High, true));
            Assert.Equal(CompilationEventArgs.CompilationResult.InternalError, result.Result);
            Assert.False(string.IsNullOrEmpty(result.ErrorMessage));

            result = WaitFor(manager.CompileProgram("Demo", "Main", CompilerPriority.High, true));
            Assert.Equal(CompilationEventArgs.CompilationResult.ProgramSuccess, result.Result);
        }

        [Fact]
        public void CompileGlobalDataFile_ReportsTheDataFilesErrors()
        {
            ICompiler manager = Create();
            folders.Write(folders.ProjectsPath, "Demo.tt", "_globalvars.tid", "pCount : DINT := 3\r\npBroken DINT\r\n");
            CompilationEventArgs result = WaitFor(manager.CompileGlobalDataFile("Demo", CompilerPriority.High, true));
            Assert.Equal(CompilationEventArgs.CompilationResult.GlobalDataFileError, result.Result);
            Assert.Equal(2, result.DataFileErrors.Single().Line);
        }

        [Fact]
        public void SystemWithErrors_IsReportedAndNoProgramIsCompiled()
        {
            folders.Write(folders.LibraryPath, "_system.tt", "_system.tid", "speed DINT\r\n");
            ICompiler manager = Create();
            EditorCompilerError[] systemErrors = manager.CompileSystem();
            Assert.Equal("_system.tt/_system.tid", systemErrors.Single().FileName);

            CompilationEventArgs result = WaitFor(manager.CompileProgram("Demo", "Main", CompilerPriority.High, true));
            Assert.Equal(CompilationEventArgs.CompilationResult.InternalError, result.Result);
        }

        [Fact]
        public void EncryptAndDecryptProject_GoThroughTheWorker()
        {
            ICompiler manager = Create();
            string archive = Path.Combine(folders.Root, "demo.pkg");
            Assert.Equal(CryptoResult.Ok, manager.EncryptProject(Path.Combine(folders.ProjectsPath, "Demo.tt"), archive, "pw"));
            string target = Path.Combine(folders.Root, "back");
            Assert.Equal(CryptoResult.PasswordWrong, manager.DecryptProject(archive, target, "other"));
            Assert.Equal(CryptoResult.Ok, manager.DecryptProject(archive, target, "pw"));
            Assert.True(File.Exists(Path.Combine(target, "Main.tid")));
        }
    }
}
