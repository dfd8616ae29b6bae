/*
 * Runs TeachLanguage compilations for registered clients through one process-wide instance and one
 * background worker thread that calls TTCCompiler. A client registers a working path and library
 * path and gets a GUID string ID back. Compile then holds the instance lock while it puts a task
 * in currentTask, wakes the worker through compilationTaskAdded and waits on compilationFinished.
 * The worker re-initializes TTCCompiler only when the requesting client differs from the last one
 * it initialized, builds the project and stores its errors. Encryption and decryption skip the
 * worker and call TTCCompiler on the caller's thread under the same lock.
 */
using System;
using System.Collections.Generic;
using Zallevia.Libraries.TeachLanguageEditor.TTC;
using System.Threading;
using System.Collections;
using System.Runtime.CompilerServices;
using System.IO;

namespace Zallevia.Libraries.TeachLanguageEditor.EditorCompiler
{
    internal sealed class TeachLanguageCompiler
    {
        #region Public members

        /// <summary>
        /// Each read asks TTCCompiler for the version again; nothing is cached.
        /// </summary>
        public string Version
        {
            get { return TTCCompiler.GetVersion(); }
        }

        /// <summary>
        /// This instance initializes on first call.
        /// Yeah, this is a Singleton ;)
        /// </summary>
        public static TeachLanguageCompiler Instance
        {
            // The lock ensures that threads racing on first access create only one instance, so
            // only one worker thread is ever started by the constructor.
            get
            {
                lock (padlock)
                {
                    if (instance == null)
                        instance = new TeachLanguageCompiler();

                    return instance;
                }
            }
        }

        #endregion

        #region Private Classes

        /// <summary>
        /// Holds the two paths a client registered; the worker passes them to TTCCompiler.Init when
        /// it switches to that client.
        /// </summary>
        private class CompilerConfig
        {
            private string workingPath;
            private string libraryPath;

            public string WorkingPath
            {
                get { return workingPath; }
            }

            public string LibraryPath
            {
                get { return libraryPath; }
            }

            public CompilerConfig(string workingPath, string libraryPath)
            {
                this.workingPath = workingPath;
                this.libraryPath = libraryPath;
            }

            public override bool Equals(object obj)
            {
                // The cast throws InvalidCastException for a non-CompilerConfig argument and
                // NullReferenceException for null. The result is true only when both the working path
                // and the library path match.
                CompilerConfig cmp = (CompilerConfig) obj;
                bool ret = true;

                ret &= cmp.workingPath.Equals(workingPath);
                ret &= cmp.libraryPath.Equals(libraryPath);

                return ret;
            }

            /// <summary>
            /// Equal configs concatenate to the same string, so the hash agrees with Equals.
            /// </summary>
            public override int GetHashCode()
            {
                string hashData = workingPath + libraryPath;
                return hashData.GetHashCode();
            }
        }

        /// <summary>
        /// Carries one compile request from Compile to the worker; the worker fills Errors and
        /// Compile reads them after the finished signal.
        /// </summary>
        private class CompilationTask
        {
            private string projectName;
            private string compilerID;
            private TTCCompiler.CompilerError[] errors;

            public string ProjectName
            {
                get { return projectName; }
            }

            public string CompilerID
            {
                get { return compilerID; }
            }

            public TTCCompiler.CompilerError[] Errors
            {
                get { return errors; }
                set { errors = value; }
            }

            public CompilationTask(string projectName, string compilerID)
            {
                this.projectName = projectName;
                this.compilerID = compilerID;
            }
        }

        #endregion

        #region Private members

        /// <summary>
        /// Maps each client ID string to its CompilerConfig.
        /// </summary>
        private Hashtable clientMap;
        /// <summary>
        /// ID of the client whose paths TTCCompiler was last initialized with; it is set to null
        /// after a failed Init so that the next task initializes again.
        /// </summary>
        private string currentID;
        /// <summary>
        /// currentTask, compilationFailed and errorMessage are written by one thread and read by
        /// the other, with the two events ordering each handoff.
        /// </summary>
        private CompilationTask currentTask;
        /// <summary>
        /// Each Set of an AutoResetEvent releases a single WaitOne and then resets, so one Set in
        /// Compile matches one pass of the worker loop.
        /// </summary>
        private AutoResetEvent compilationTaskAdded;
        private AutoResetEvent compilationFinished;
        private bool compilationFailed;
        private string errorMessage;
        private static TeachLanguageCompiler instance;
        private static readonly object padlock = new object();

        private TeachLanguageCompiler()
        {
            clientMap = new Hashtable();
            compilationTaskAdded = new AutoResetEvent(false);
            compilationFinished = new AutoResetEvent(false);

            Thread t = new Thread(new ThreadStart(Work));
            
            t.Name = "TeachLanguageCompiler";
            // As a background thread, the endless worker loop does not keep the process alive at
            // exit.
            t.IsBackground = true;
            t.Start();
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Registers a new client for TeachLanguage compilation.
        /// </summary>
        /// <remarks>Initialization takes about 1 sec (using new compiler).</remarks>
        /// <param name="workingPath">Path to a folder, where all TeachLanguage projects have their own subfolders.</param>
        /// <param name="libraryPath">Path to a folder, where all TeachLanguage libraries lie.</param>
        /// <returns>Unique ID of the register for the host process.</returns>
        public string Register(string workingPath, string libraryPath)
        {
            // Takes the same lock as Compile, so registration waits until a running compilation
            // has finished.
            lock (this)
            {
                string cmpID;
                // A new GUID is drawn until one is found that is not already a key.
                do
                {
                    cmpID = Guid.NewGuid().ToString();
                } while (clientMap.ContainsKey(cmpID));

                CompilerConfig newConfig = new CompilerConfig(workingPath, libraryPath);
                clientMap.Add(cmpID, newConfig);

                return cmpID;
            }
        }

        /// <summary>
        /// Unregisteres the client.
        /// </summary>
        /// <param name="compilerID">Client's ID.</param>
        public void Unregister(string compilerID)
        {
            lock (this)
            {
                // An unknown ID throws rather than being ignored.
                if (!clientMap.ContainsKey(compilerID))
                    throw new Exception("Client could not be found!");

                clientMap.Remove(compilerID);
            }
        }

        /// <summary>
        /// Synchronous compilation of a TeachLanguage project in the preinitialized environment.
        /// </summary>
        /// <param name="projectName">Name of the project (including suffix!).</param>
        /// <param name="compilerID">Client's ID.</param>
        /// <exception cref="System.Exception">Client could not be found!</exception>
        /// <exception cref="CompilerException">Project could not be compiled!</exception>
        public EditorCompilerError[] Compile(string projectName, string compilerID)
        {
            // The lock is held for the whole wait, so only one task is in flight and currentTask
            // cannot be replaced before the worker finishes with it.
            lock (this)
            {
                if (!clientMap.ContainsKey(compilerID))
                    throw new Exception("Client could not be found!");

                currentTask = new CompilationTask(projectName, compilerID);

                // Signalling before waiting hands the task to the worker; compilationFinished is
                // then set exactly once by that worker pass.
                compilationTaskAdded.Set();
                compilationFinished.WaitOne();

                // A build failure is returned as data rather than thrown: the worker then stores a
                // single error numbered 1000, so this test passes and a one-element array comes
                // back. Only an Init failure or unreadable errors reach the throw, with the
                // worker's errorMessage.
                if (!compilationFailed || (currentTask.Errors != null && currentTask.Errors.Length == 1 && currentTask.Errors[0].mErrorNr == 1000))
                {
                    // When compilationFailed is false, Errors is non-null, because a null result
                    // from ReadErrors sets the failure flag.
                    EditorCompilerError[] errors = new EditorCompilerError[currentTask.Errors.Length];
                    for (int i=0; i<currentTask.Errors.Length; i++)
                        errors[i] = new EditorCompilerError(currentTask.Errors[i]);
                    return errors;
                }
                else
                    throw new CompilerException(errorMessage);
            }
        }

        /// <summary>
        /// Encrypts a whole project folder. Normally all project data are located at the project folder.
        /// So for protecting your project, encrypt via this function.
        /// </summary>
        /// <param name="projectDirectory">Directory of the project (= root of the project hierarchy.</param>
        /// <param name="encryptedPackageFile">Package file of encryption.</param>
        /// <param name="password">Password for protection.</param>
        /// <param name="compilerID">Client's ID.</param>
        /// <returns>Result value of compilation.</returns>
        public TTCCompiler.ArchiveResult EncryptProject(string projectDirectory, string encryptedPackageFile, string password, string compilerID)
        {
            lock (this)
            {
                if (!clientMap.ContainsKey(compilerID))
                    throw new Exception("Client could not be found!");

                // The client ID is only checked here and its paths are not used; the lock keeps
                // this call from overlapping a compilation.
                TTCCompiler.ArchiveResult ret = TTCCompiler.Encrypt(projectDirectory, encryptedPackageFile, password);

                return ret;
            }
        }

        /// <summary>
        /// Decrypts a package file to its content to a folder structure.
        /// </summary>
        /// <param name="sourceFile">Encrypted package file.</param>
        /// <param name="targetDirectory">Project folder, where the functions should unpack the source data to.</param>
        /// <param name="password">Password for un-protection.</param>
        /// <param name="compilerID">Client's ID.</param>
        /// <returns>Result value of compilation.</returns>
        public TTCCompiler.ArchiveResult DecryptProject(string sourceFile, string targetDirectory, string password, string compilerID)
        {
            lock (this)
            {
                if (!clientMap.ContainsKey(compilerID))
                    throw new Exception("Client could not be found!");

                TTCCompiler.ArchiveResult ret = TTCCompiler.Decrypt(sourceFile, targetDirectory, password);

                return ret;
            }
		}
        
        #endregion

        #region Private methods

        /// <summary>
        /// Endless loop that handles one task for each compilationTaskAdded signal.
        /// </summary>
        private void Work()
        {
            while (true)
            {
                compilationTaskAdded.WaitOne();
                // The failure state is reset on each pass so that results from the previous task
                // do not leak into this one.
                compilationFailed = false;
                errorMessage = "";

                // On the first task currentID is null, and string.Equals(null) is false, so the
                // compiler is always initialized before the first build.
                if (!currentTask.CompilerID.Equals(currentID))
                {
                    // The map is read without locking here, but Compile holds the lock while
                    // waiting, so Register and Unregister cannot change it meanwhile.
                    CompilerConfig cnf = (CompilerConfig)clientMap[currentTask.CompilerID];

                    if (Init(cnf.WorkingPath, cnf.LibraryPath))
                    {
                        currentID = currentTask.CompilerID;
                    }
                    else
                    {
                        errorMessage = "Compiler could not be initialized!";
                        compilationFailed = true;
                        currentID = null;
                    }
                }

                if (!compilationFailed)
                {
                    if (Build(currentTask.ProjectName))
                    {
                        currentTask.Errors = ReadErrors();
                        if (currentTask.Errors == null)
                        {
                            errorMessage = "Could not read compiler errors!";
                            compilationFailed = true;
                        }
                    }
                    else
                    {
                        // Stands for the failed build as error number 1000 at line and column 0
                        // with empty texts, which Compile recognises as a reportable result.
                        TTCCompiler.CompilerError err = new TTCCompiler.CompilerError();
                        err.mColumn = 0;
                        err.mLine = 0;
                        err.mErrorNr = 1000;
                        err.mFileName = string.Empty;
                        err.mParam = string.Empty;
                        currentTask.Errors = new TTCCompiler.CompilerError[]{err};

                        errorMessage = string.Format("Project {0} could not be compiled!", currentTask.ProjectName);
                        compilationFailed = true;
                    }
                }

                // Set on every path, including failures, so the waiting Compile call is always
                // released.
                compilationFinished.Set();
            }
        }

        /// <summary>
        /// Any exception from TTCCompiler.Init is reported as false, which the worker turns into
        /// the "could not be initialized" failure.
        /// </summary>
        private bool Init(string workingPath, string libraryPath)
        {
          bool result;
          try
          {
            result = TTCCompiler.Init(workingPath, libraryPath);
          }
          catch
          {
            result = false;
          }

          return result;
        }

        /// <summary>
        /// If the first build fails, "_global.tt" is built and the project is tried once more. For
        /// example, a failed first build followed by a good global build returns the result of the
        /// second project build, and a failed global build returns false. Exceptions also give
        /// false.
        /// </summary>
        private bool Build(string projectName)
        {
            bool result;
            try
            {
                result = TTCCompiler.Build(projectName);
                if (!result)
                {
                    result = TTCCompiler.Build("_global.tt");
                    if (result)
                    {
                        result = TTCCompiler.Build(projectName);
                    }
                }
            }
            catch
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// The count output is ignored because callers use the array length; an exception gives
        /// null, which the worker reports as unreadable errors.
        /// </summary>
        private TTCCompiler.CompilerError[] ReadErrors()
        {
            try
            {
                int errCnt;
                return TTCCompiler.Errors(out errCnt);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Like Init and Build, this turns any exception from TTCCompiler into a false result.
        /// </summary>
        private bool Destroy(string projectName)
        {
            bool result;
            try
            {
                result = TTCCompiler.Destroy(projectName);
            }
            catch
            {
                result = false;
            }

            return result;
        }

        #endregion
    }
}
