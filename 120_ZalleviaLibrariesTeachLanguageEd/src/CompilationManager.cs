using System;
using System.Text;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

using Zallevia.Libraries.TeachLanguageEditor.TTC;

namespace Zallevia.Libraries.TeachLanguageEditor.EditorCompiler
{
	/// <summary>
	/// This class dispatches compilation and cryptography tasks to a 
	/// worker thread which serves them one after another in the background.
	/// </summary>
	public class CompilationManager : ICompiler, IDisposable
	{
		#region Instance/Constructor

		internal CompilationManager(string projectsPath,
            string libPath)
		{
            this.projectsPath = projectsPath;
            // Each manager gets its own unique temp folder, so two instances never share dummy
            // images; Work deletes it on a normal exit.
            this.workingPath = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid().ToString());
			Directory.CreateDirectory(workingPath);
			this.compilerTasks = new Queue();
            this.urgentCompilerTasks = new Queue();
            cryptoTasks = new Queue<CryptoTask>();
			this.compilerTaskAdded = new AutoResetEvent(false);
			this.workerThread = new Thread(new ThreadStart(Work));
			this.workerThread.Name = "CompilationManager";
			this.workerThread.IsBackground = true;
			this.shouldAbort = false;
			// The thread starts before cleanedProjects and the compiler exist, but it blocks on
			// compilerTaskAdded until CompileSystem below signals it.
			this.workerThread.Start();
			this.cleanedProjects = new Hashtable();

            compiler = TeachLanguageCompiler.Instance;
            // compilerID must be set before CompileSystem queues the first task, because Work
            // passes it to every compiler call.
            compilerID = compiler.Register(workingPath, libPath);
            systemCompilationFinished = new AutoResetEvent(false);

            // Compile the _system project early to avoid waiting if a
            // program is saved the first time and needs to be compiled
            CompileSystem();
        }

		#endregion
		#region Attributes

		// The projects directory
		string projectsPath;

		// The working directory where files can be stored while they are compiled
		string workingPath;

		// The COM server to compile TTTasks
		TeachLanguageCompiler compiler;

		// The compiler ID retrieved from the compiler
		string compilerID;

		// A queue of all ITypedCompilerTasks pending for execution
		Queue compilerTasks;

        // Special tasks that need to be executed immediatetly
        Queue urgentCompilerTasks;

        // Cryptography tasks like decryption/encryption of a project
        Queue<CryptoTask> cryptoTasks;

		// The actual compiler task currently being executed
		CompilerTask currentTask;

        // The worker thread that will execute the dispatched background tasks
        Thread workerThread;

        // A flag which indicates whether a shutdown of the application has been
        // initiateted. The worker thread needs to abort any compilation and exit
        bool shouldAbort;
        // Thread safe access to shouldAbort
        bool ShouldAbort
        {
            // Dispose sets this flag from the caller's thread while Work reads it, so both sides
            // go through the same lock on this.
            get {
                Monitor.Enter(this);
                try { return shouldAbort; }
                finally { Monitor.Exit(this); }
            }
            set {
                Monitor.Enter(this);
                try { shouldAbort = value; }
                finally { Monitor.Exit(this); }
            }
        }

        // A monitor object which can be used to trigger the compilation thread
        // to wake up e.g. after a new compilation tasks has been added to the queue
        AutoResetEvent compilerTaskAdded;

		// Holds the hash code of all cleaned project
		Hashtable cleanedProjects;

		// Serializes all work in the shared working folder
		object workLock = new object();

        // Waiting object for system compilation to finish
        AutoResetEvent systemCompilationFinished;

        // Stores the last created system errors
        EditorCompilerError[] systemErrors;

		#endregion

		#region Public events

		/// <summary>
		/// This event will be fired after a program that has been 
		/// received by the CompileProgram method has been compiled
		/// </summary>
		public event CompilationFinishedEventhandler CompilationFinished;

		#endregion
		#region Public methods

        /// <summary>
        /// Compiles the system library
        /// </summary>
        /// <returns>A list of errors (if any)</returns>
        public EditorCompilerError[] CompileSystem()
        {
            // The _system task uses Guid.Empty and is never reported through CompilationFinished;
            // OnCompilationFinished and OnCompilationFailed only store systemErrors and release
            // the waiter.
            CompilerTask task = new CompilerTask("_system", "",
                CompilerTask.TaskTypes.System, true);

            lock (compilerTasks) compilerTasks.Enqueue(task);
            compilerTaskAdded.Set();

            // Blocks the caller until the worker signals. If Work has already exited, this never
            // returns.
            systemCompilationFinished.WaitOne();

            // null means the system compilation failed internally; a non-empty array means it
            // compiled with errors. In both cases Work rejects later program and data file tasks.
            return systemErrors;
        }

		/// <summary>
		/// Dispatches a compilation task for a TTProgram to
		/// the compilation manager which will serve the task
		/// in the background
		/// </summary>
		public Guid CompileProgram(string projectName,
			string programName,
			CompilerPriority priority,
            bool modified)
		{
			Guid id = Guid.NewGuid();
			CompilerTask task = new CompilerTask(projectName,
				programName,
				CompilerTask.TaskTypes.Program,
                modified,
				id);

			// A priority not listed here is dropped without being queued, but the worker is still
			// woken and the ID is still returned.
			lock (compilerTasks)
			switch (priority)
			{
				case CompilerPriority.Normal:
					compilerTasks.Enqueue(task);
					break;
				case CompilerPriority.High:
					urgentCompilerTasks.Enqueue(task);
					break;
			}
			compilerTaskAdded.Set();
			return id;
		}

		/// <summary>
		/// Dispatches a compilation task for a global
		/// data file to the compilation manager which 
		/// will serve the task in the background
		/// </summary>
		public Guid CompileGlobalDataFile(string projectName,
			CompilerPriority priority,
            bool modified)
		{
			Guid id = Guid.NewGuid();
			CompilerTask task = new CompilerTask(projectName,
				"_globalvars",
				CompilerTask.TaskTypes.GlobalDataFile,
                modified,
				id);

			lock (compilerTasks)
			switch (priority)
			{
				case CompilerPriority.Normal:
					compilerTasks.Enqueue(task);
					break;
				case CompilerPriority.High:
					urgentCompilerTasks.Enqueue(task);
					break;
			}
			compilerTaskAdded.Set();
			return id;
		}

		/// <summary>
		/// This method should be called by the application when it is 
		/// about to close. It stops the worker thread
		/// </summary>
		public void Dispose()
		{
            ShouldAbort = true;
            compilerTaskAdded.Set();
            // Gives the worker 5 seconds (5000 ms) to finish the current task and clean up the
            // temp folder; after an abort, the cleanup at the end of Work is skipped.
            if (!workerThread.Join(5000))
            {
                workerThread.Abort();
            }
		}

		/// <summary>
		/// Gets the compilation errors for a certain data file of a project
		/// The method automatically cleans the whole project in case that has
		/// not been done yet
		/// </summary>
		/// <param name="projectName">The of the project</param>
		public EditorCompilerError[] GetGlobalDataFileErrors(string projectName)
		{
			try
			{
				// This runs on the caller's thread and compiles in the shared working folder,
				// outside the worker's queue.
				lock (workLock)
				{
				if (!cleanedProjects.ContainsKey(projectName))
				{
					CleanProject(projectName);
				}
				// This can be null when CleanupErrors hit an error it cannot cut out.
				return (EditorCompilerError[])cleanedProjects[projectName];
				}
			}
			catch (CompilerException) { return null; }
		}

		/// <summary>
		/// Encrypts a project and saves it to a package file
		/// </summary>
		/// <param name="projectDirectory">Project directory</param>
		/// <param name="encryptedPackageFile">Full path to the package file that has to be created</param>
		/// <param name="password">Password to encrypt the file</param>
		/// <returns>The result of the compiler</returns>
		public CryptoResult EncryptProject(string projectDirectory, string encryptedPackageFile, string password)
		{
			AutoResetEvent waitingObject = new AutoResetEvent(false);
            CryptoTask task = new CryptoTask
            {
                Action = CryptoTask.CryptoAction.Encrypt,
                ProjectDirectory = projectDirectory,
                ArchiveFile = encryptedPackageFile,
                TaskFinished = waitingObject,
                Password = password
            };
			lock (compilerTasks) cryptoTasks.Enqueue(task);
			compilerTaskAdded.Set();
			// The caller blocks until the worker runs the task; crypto tasks go ahead of all
			// queued compilations.
			waitingObject.WaitOne();
			waitingObject.Close();
			return UnmanagedToManagedCryptoResult(task.ReturnValue);
		}

		/// <summary>
		/// Decrypts a project from a package file
		/// </summary>
		/// <param name="encryptedPackageFile">File which should be decompressed</param>
		/// <param name="targetDirectory">Directory to extracht the archive into. This has to be the directory of the project</param>
		/// <param name="password">Password to decrypt the file</param>
		/// <returns>The result of the compiler</returns>
		public CryptoResult DecryptProject(string encryptedPackageFile, string targetDirectory, string password)
		{
			AutoResetEvent waitingObject = new AutoResetEvent(false);
            CryptoTask task = new CryptoTask
            {
                Action = CryptoTask.CryptoAction.Decrypt,
                ProjectDirectory = targetDirectory,
                ArchiveFile = encryptedPackageFile,
                TaskFinished = waitingObject,
                Password = password
            };
            lock (compilerTasks) cryptoTasks.Enqueue(task);
			compilerTaskAdded.Set();
			waitingObject.WaitOne();
			waitingObject.Close();
			return UnmanagedToManagedCryptoResult(task.ReturnValue);
		}

		#endregion
		#region Private methods

		// Retreives a task from the task queues
		// A crypto task has maximum priority
		// An urgent task is the second most urgen
		// A compiler task has the least priority
		private object GetNextCompilerTask()
		{
			// Fixed priority order: crypto first, then urgent, then normal. A steady stream of
			// urgent tasks can hold back normal ones indefinitely.
			lock (compilerTasks)
			{
			if (cryptoTasks.Count > 0)
            {
				return cryptoTasks.Dequeue();
			}
			if (urgentCompilerTasks.Count > 0)
			{
				return (CompilerTask)urgentCompilerTasks.Dequeue();
			}
			if (compilerTasks.Count > 0)
            {
				return (CompilerTask)compilerTasks.Dequeue();
			}
			return null;
			}
		}

		// Checks under the queue lock whether any task is waiting
		private bool HasPendingTasks()
		{
			lock (compilerTasks)
			{
				return (compilerTasks.Count > 0) || (urgentCompilerTasks.Count > 0) || (cryptoTasks.Count > 0);
			}
		}

		// The worker method which runs in the background on its own thread
		private void Work()
		{
			try
			{
				while (true)
				{
					// Wait until we are awaken by a new task
					compilerTaskAdded.WaitOne();
					// Dispose sets the flag and then signals, so the worker checks the flag right
					// after waking.
					if (ShouldAbort) break;

					// One wake-up can stand for several enqueues, because AutoResetEvent does not
					// count signals, so the loop drains every queue before waiting again.
					while (HasPendingTasks())
					{
						/* We retreive the next task. Pending 'CryptoTask's
						 * are served before any 'CompilerTask' */
                        CompilerTask task = null;
						CryptoTask cryptoTask = null;
						object todo = GetNextCompilerTask();

						if (todo is CompilerTask)
						{
							task = (CompilerTask)todo;
						}
						if (todo is CryptoTask)
						{
							cryptoTask = (CryptoTask)todo;
						}

						try
						{
							if (cryptoTask != null)
							{
								switch (cryptoTask.Action)
								{
									case CryptoTask.CryptoAction.Decrypt:
										cryptoTask.ReturnValue = compiler.DecryptProject(cryptoTask.ArchiveFile,
                                            cryptoTask.ProjectDirectory,
                                            cryptoTask.Password,
                                            compilerID);
										break;
									case CryptoTask.CryptoAction.Encrypt:
										cryptoTask.ReturnValue = compiler.EncryptProject(cryptoTask.ProjectDirectory,
                                            cryptoTask.ArchiveFile,
                                            cryptoTask.Password,
                                            compilerID);
										break;
								}
								cryptoTask.TaskFinished.Set();
							}
							else if (task != null)
							{
								lock (workLock)
								{
								// Special compiling routine for the _system project
								if (task.Type == CompilerTask.TaskTypes.System)
								{
									// Updates the whole _system library
									task.ProgramErrors = compiler.Compile(task.ProjectDir, compilerID);
								}
								else
								{
									// Updates some individual project or program
									if (systemErrors == null || systemErrors.Length > 0)
									{
										throw new CompilerException("Could not compile due to system errors! Fix errors and call CompileSystem first!");
									}

									// Create a dummy image of the project
									UpdateProjectImage(task);
									// The first pass compiles the project with empty program
									// files. Any data file errors are cut out so that the real
									// program can compile in the next pass.
									task.DataFileErrors = compiler.Compile(task.ProjectDir, compilerID);
									if (task.DataFileErrors.Length > 0) CleanupErrors(task.ProjectName, task.DataFileErrors);
									if (task.Type == CompilerTask.TaskTypes.Program)
									{
										// Only the program being compiled gets its real content;
										// all other .tip files stay empty in the working image.
										File.Copy(Path.Combine(Path.Combine(projectsPath, task.ProjectDir),
											task.ProgramFile), Path.Combine(Path.Combine(workingPath,
											task.ProjectDir), task.ProgramFile), true);
										task.ProgramErrors = compiler.Compile(task.ProjectDir, compilerID);
									}
								}
								}
								OnCompilationFinished(task);
							}
						}
						catch (CompilerException e)
						{
							OnCompilationFailed(task, e.Message);
							// Clearing currentTask makes the next UpdateProjectImage skip
							// refreshing the failed project's image.
							currentTask = null;
						}
						catch (Exception e)
						{
							if (e is ThreadAbortException) throw;
							if (task != null)
							{
								OnCompilationFailed(task, e.Message);
							}
							else if (cryptoTask != null)
							{
								cryptoTask.ReturnValue = TTCCompiler.ArchiveResult.Error;
								cryptoTask.TaskFinished.Set();
							}
							currentTask = null;
						}
						// Check if we have shutdown the application
						if (ShouldAbort) break;
					}
					// Check if we have shutdown the application
					if (ShouldAbort) break;
				}
				// This is reached only after a normal break; a thread abort skips unregistering
				// and deleting the temp folder.
				compiler.Unregister(compilerID);
				ClearWorkingDirectory();
				Directory.Delete(workingPath);
			}
			catch (ThreadAbortException)
			{
			}
		}

		// Dispatches an event to the listeners indicating that a CompilerTask
		// has finished compileing successfully
		private void OnCompilationFinished(CompilerTask compilerTask)
		{
			if (compilerTask.IsSystem)
			{
				// A copy is stored so that later changes to the task's array do not affect
				// systemErrors.
				systemErrors = (EditorCompilerError[])compilerTask.ProgramErrors.Clone();
				systemCompilationFinished.Set();
			}
			else
			{
				if (CompilationFinished != null)
				{
					// InternalError is kept when the only error in either list is number 1000;
					// that error is not reported as an ordinary compile error.
					CompilationEventArgs.CompilationResult result =
						CompilationEventArgs.CompilationResult.InternalError;
					switch (compilerTask.Type)
					{
						case CompilerTask.TaskTypes.Program:
							if ((compilerTask.ProgramErrors.Length <= 0) &&
								(compilerTask.DataFileErrors.Length <= 0))
							{
								result = CompilationEventArgs.CompilationResult.ProgramSuccess;
							}
							else if ((!((compilerTask.ProgramErrors.Length == 1) &&
								(compilerTask.ProgramErrors[0].Number == 1000))) &&
								(!((compilerTask.DataFileErrors.Length == 1) &&
								(compilerTask.DataFileErrors[0].Number == 1000))))
							{
								result = CompilationEventArgs.CompilationResult.ProgramError;
							}
							break;
						case CompilerTask.TaskTypes.GlobalDataFile:
							if (compilerTask.DataFileErrors.Length <= 0)
							{
								result = CompilationEventArgs.CompilationResult.GlobalDataFileSuccess;
							}
							else if ((compilerTask.DataFileErrors.Length != 1) ||
								(compilerTask.DataFileErrors[0].Number != 1000))
							{
								result = CompilationEventArgs.CompilationResult.GlobalDataFileError;
							}
							break;
					}

					// Fire the event to notify the (editor) client
					CompilationEventArgs e = new CompilationEventArgs(result,
						compilerTask.ID,
						compilerTask.ProjectName,
						compilerTask.ProgramName,
						compilerTask.ProgramErrors,
						compilerTask.DataFileErrors,
                        compilerTask.Modified);
					// This event runs on the worker thread, so handlers that touch UI must marshal
					// to their own thread.
					CompilationFinished(e);
				}
			}
		}

		// Dispatches an event to the listeners indicating that a CompilerTask
		// finished with some compiler internal errors
		private void OnCompilationFailed(CompilerTask compilerTask,
			string errorMessage)
		{
			if (compilerTask.IsSystem)
			{
				systemErrors = null;
				systemCompilationFinished.Set();
			}
			else
			{
				if (CompilationFinished != null)
				{
					// Fire the event to notify the (editor) client
					CompilationEventArgs e = new CompilationEventArgs(compilerTask.ID,
						compilerTask.ProjectName,
						compilerTask.ProgramName,
						errorMessage,
                        compilerTask.Modified);
					CompilationFinished(e);
				}
			}
		}


		// Maps an unmanaged archive return value to its 
		// managed equivalent
		static private CryptoResult UnmanagedToManagedCryptoResult(TTCCompiler.ArchiveResult returnValue)
		{
			CryptoResult result;
			switch (returnValue)
			{
				case TTCCompiler.ArchiveResult.ErrNoInit:
					result = CryptoResult.CompilerNotInitialized;
					break;
				case TTCCompiler.ArchiveResult.Ok:
					result = CryptoResult.Ok;
					break;
				case TTCCompiler.ArchiveResult.Error:
					result = CryptoResult.GenericError;
					break;
				case TTCCompiler.ArchiveResult.ErrPwdMissing:
					result = CryptoResult.PasswordMissing;
					break;
				case TTCCompiler.ArchiveResult.ErrPwdWrong:
					result = CryptoResult.PasswordWrong;
					break;
				case TTCCompiler.ArchiveResult.ErrOutputFolder:
					result = CryptoResult.OutputFolderInvalid;
					break;
				case TTCCompiler.ArchiveResult.ErrInputFolder:
					result = CryptoResult.InputFolderInvalid;
					break;
				case TTCCompiler.ArchiveResult.ErrNoArv:
					result = CryptoResult.InputArchiveInvalid;
					break;
				// Any archive value not listed above is reported as GenericError.
				default:
					result = CryptoResult.GenericError;
					break;
			}
			return result;
		}

		// Cleans an TTProject. This is noted to be a very
		// time consuming process and should therefore be the
		// worker thread
        private void CleanProject(string projectName)
		{
            // This locks on the string instance, which alone does not serialize equal names from
            // different sources; every caller already holds workLock, which does.
            lock (projectName)
            {
                try
                {
                    // Checked again inside the lock, so a project that was cleaned while waiting
                    // for the lock is not compiled a second time.
                    if (cleanedProjects.ContainsKey(projectName)) return;
                    CreateDummyImage(Path.Combine(projectsPath, projectName + ".tt"), Path.Combine(workingPath, projectName + ".tt"));
                    EditorCompilerError[] errors = compiler.Compile(projectName + ".tt", compilerID);
                    EditorCompilerError[] compilationResult = CleanupErrors(projectName, errors);
                    // The check above, made under workLock, keeps the key new here; the value may be
                    // null (see CleanupErrors).
                    cleanedProjects.Add(projectName, compilationResult);
                }
                catch (CompilerException)
                {
                    throw new CompilerException(
                        string.Format("Project {0} could not be cleaned!", projectName));
                }
            }
		}

		// Cleanup a number of compilation errors by cutting out all rows
		// in which an error occured. This enables us to recompile the
		// TTProject in the next step until we have no compilation errors left
		private EditorCompilerError[] CleanupErrors(string projectName,
			EditorCompilerError[] errors)
		{
			// Cup out all erroneous lines
			bool commented = false;
			foreach (EditorCompilerError error in errors)
			{
				// An error with no line or no file, or an error number 3, cannot be fixed by
				// commenting out a line, so the whole cleanup returns null.
				if ((error.Line == 0) ||
					(error.FileName.Length == 0) ||
					(error.Number == 3))
				{
					return null;
				}
				string fileName = Path.Combine(workingPath, error.FileName);
				if (File.Exists(fileName))
				{
					CommentRowInFile(fileName, error.Line);
					commented = true;
				}
			}
			// Nothing was cut out, so compiling again would give the same errors.
			if (!commented) return errors;
			// Errors from every pass are collected. For example, 2 errors in the first pass and 1
			// in the second give 3 entries.
			ArrayList errorList = new ArrayList(errors);
			// Recompile the project and clean up the remaining errors
			EditorCompilerError[] errors2 = compiler.Compile(projectName + ".tt", compilerID);
			if (errors2.Length > 0)
			{
				EditorCompilerError[] errors3 = CleanupErrors(projectName, errors2);
				if (errors3 != null)
				{
					errorList.AddRange(errors3);
				}
				else errorList.AddRange(errors2);
			}
			// Return the erroneous rows
			return (EditorCompilerError[])errorList.ToArray(typeof(EditorCompilerError));
		}

		// This method opens a file, cuts out one of its lines, and saves it afterwards
		// Thats done because 'CleanupErrors' needs to cut out any erroneous line
		// thereby enabling successful recompilation of the file
		private void CommentRowInFile(string fileName, int row)
		{
			string lineRead;
			StringBuilder newContents;
			using (StreamReader sr = new StreamReader(new FileStream(fileName, FileMode.Open)))
			{
				newContents = new StringBuilder((int)sr.BaseStream.Length);
				int counter = 1;
				while ((lineRead = sr.ReadLine()) != null)
				{
					// Line numbers start at 1. For row 3, only the third line gets the "// "
					// prefix.
					if (row != counter++)
					{
						newContents.Append(lineRead).Append(Environment.NewLine);
					}
					else newContents.Append("// ").Append(lineRead).Append(Environment.NewLine);
				}
			}
			// The file is rewritten with Environment.NewLine endings and the writer's default
			// encoding, whatever the original used.
			using (StreamWriter sw = new StreamWriter(new FileStream(fileName, FileMode.Create)))
			{
				sw.Write(newContents.ToString());
			}
		}

		// Each TTProgram or global data file (*.tid) needs the whole project to compile
		// properly. That means that all 'dependency files' have to reside in the former
		// TTProject directory. But due to copy protection purposes the TTProject directories
		// have to stay locked in order to prohibit copying by the customer through
		// the FactoryTalk Assets Central Explorer/WindowsExplorer. Hence a working
		// directory will be used for all compilations. Because the contained data files
		// need to be available during compilation, a dummy image of that data files
		// need to be created within the working path. By the use of a dummy image
		// the time required for a copy operation is avoided
		private void UpdateProjectImage(CompilerTask compilerTask)
		{
			try
			{
				// Before switching projects, the previous project's image goes back to empty .tip
				// files, so the real program copied for that task does not remain.
				if (currentTask != null)
				{
					string oldProjectsDir = Path.Combine(projectsPath, currentTask.ProjectDir);
					string oldWorkingDir = Path.Combine(workingPath, currentTask.ProjectDir);
					if (Directory.Exists(oldProjectsDir))
					{
						UpdateDummyImage(oldProjectsDir, oldWorkingDir);
					}
				}

				currentTask = compilerTask;

				if (!compilerTask.IsGlobalProject)
				{
					if (!cleanedProjects.ContainsKey("_global")) CleanProject("_global");
				}

				if (cleanedProjects.ContainsKey(compilerTask.ProjectName))
				{
					string projectsDir = Path.Combine(projectsPath, compilerTask.ProjectDir);
					string workingDir = Path.Combine(workingPath, compilerTask.ProjectDir);
					UpdateDummyImage(projectsDir, workingDir);
					if (compilerTask.Type == CompilerTask.TaskTypes.GlobalDataFile)
					{
						// After a global data file changes, the project is cleaned again on the
						// next program compile.
						cleanedProjects.Remove(compilerTask.ProjectName);
					}
				}
				else
				{
					if (compilerTask.Type == CompilerTask.TaskTypes.GlobalDataFile)
					{
						CreateDummyImage(Path.Combine(projectsPath, compilerTask.ProjectDir),
							Path.Combine(workingPath, compilerTask.ProjectDir));
					}
					else CleanProject(compilerTask.ProjectName);
				}

				string projectDir = Path.Combine(projectsPath, compilerTask.ProjectDir);
				string workingDir2 = Path.Combine(workingPath, compilerTask.ProjectDir);
				// The real data file of the task is always copied over the dummy one. A missing
				// file ends up in the FileNotFoundException handler below.
				File.Copy(Path.Combine(projectDir, compilerTask.DataFile),
					Path.Combine(workingDir2, compilerTask.DataFile), true);
			}
			catch (FileNotFoundException e)
			{
				// Clear the dummy image
				ClearWorkingDirectory();
				currentTask = null;
				// The whole image is thrown away, so every project is cleaned again from scratch.
				cleanedProjects.Clear();
				string s = new FileInfo(e.FileName).Name;
				string msg = string.Format("The file {0} could not be found " +
					"within the project {1}", s, compilerTask.ProjectName);
				throw new CompilerException(msg);
			}
		}

		// So what does that mean, a dummy image? Well, that means that all data files like
		// *.tid, *.tip, *.tiv etc. are in the TTProject directory and are all empty!
		// Only model files need to have the right content, because the right functions
		// and variables need to get resolved in order to create an appropriate SAP file from
		// a TTProgram and a tasks image file afterwards.
		private void CreateDummyImage(string sourcePath, string destPath)
		{
			DirectoryInfo source = new DirectoryInfo(sourcePath);
			DirectoryInfo dest = new DirectoryInfo(destPath);
			if (dest.Exists)
			{
				dest.Delete(true);
			}
			dest.Create();
			// _globalvars.tid is the only file copied with its real content; if it is missing,
			// this throws FileNotFoundException.
			File.Copy(Path.Combine(sourcePath, "_globalvars.tid"),
				Path.Combine(destPath, "_globalvars.tid"), true);
			FileInfo[] models = source.GetFiles();
			for (int i = 0; i < models.Length; i++)
			{
				if (models[i].Extension.ToLower().Equals(".tip"))
				{
					// Only .tip files are created, as empty files; other files in the project are
					// not mirrored.
					File.Create(Path.Combine(destPath, models[i].Name)).Close();
				}
			}
		}

		// Updates the dummy image. This means that the *.tip files will be 
		// merged, and the global data file is copied from the project
		private void UpdateDummyImage(string sourcePath, string destPath)
		{
			DirectoryInfo source = new DirectoryInfo(sourcePath);
			DirectoryInfo dest = new DirectoryInfo(destPath);
			FileInfo[] models = dest.GetFiles();
			for (int i = 0; i < models.Length; i++)
			{
				// Every file except _globalvars.tid is removed, which also drops a task's real
				// .tid and .tip copies.
				if (!models[i].Name.Equals("_globalvars.tid"))
				{
					File.Delete(models[i].FullName);
				}
			}
			models = source.GetFiles();
			for (int i = 0; i < models.Length; i++)
			{
				if (models[i].Extension.ToLower().Equals(".tip"))
				{
					File.Create(Path.Combine(dest.FullName, models[i].Name)).Close();
				}
			}
		}

		// This method simply clears the working directory for use by the next
		// CompilerTask
		private void ClearWorkingDirectory()
		{
			DirectoryInfo directory = new DirectoryInfo(workingPath);
			DirectoryInfo[] directories = directory.GetDirectories();
			for (int i = 0; i < directories.Length; i++)
			{
				directories[i].Delete(true);
			}
			FileInfo[] files = directory.GetFiles();
			for (int i = 0; i < files.Length; i++)
			{
				files[i].Delete();
			}
		}

		#endregion
		#region Private class CompilerTask

		/// <summary>
		/// This class represents a compiler task that will be serverd by a 
		/// CompilationManager instance in the background. Its needs a
		/// TTProject, type, corresponding TTProgram and the compilerItemID
		/// </summary>
		private class CompilerTask
		{
			#region Local fields

			private string projectName;
			private string programName;
			private TaskTypes type;
			private Guid id;
			private EditorCompilerError[] programErrors;
			private EditorCompilerError[] dataFileErrors;
            private bool modified;

			#endregion
			#region Enums

			/// <summary>
			/// The task type
			/// </summary>
			public enum TaskTypes
			{
				/// <summary>
				/// Compiles a system lib
				/// </summary>
				System,
				/// <summary>
				/// Compiles a globl data file
				/// </summary>
				GlobalDataFile,
				/// <summary>
				/// Compiles a TTProgram
				/// </summary>
				Program,

                /// <summary>
                /// The worker never queues a CompilerTask with this type; crypto work goes through
                /// CryptoTask.
                /// </summary>
                Encrypt,

                Decrypt
			};

			#endregion
			#region Public methods

			/// <summary>
			/// Gets the name of the TTProject
			/// </summary>
			public string ProjectName
			{
				get { return projectName; }
			}

			/// <summary>
			/// Gets the name of the TTProgram
			/// </summary>
			public string ProgramName
			{
				get { return programName; }
			}

			/// <summary>
			/// Gets the type of the task
			/// </summary>
			public TaskTypes Type
			{
				get { return type; }
			}

			/// <summary>
			/// Gets the compilation ID
			/// </summary>
			public Guid ID
			{
				get { return id; }
			}

			/// <summary>
			/// Gets or sets a list of compilation errors within the TTProgram
			/// </summary>
			public EditorCompilerError[] ProgramErrors
			{
				get { return programErrors; }
				set { programErrors = value; }
			}

			/// <summary>
			/// Gets or sets a list of compilation errors within a data file within the project
			/// </summary>
			public EditorCompilerError[] DataFileErrors
			{
				get { return dataFileErrors; }
				set { dataFileErrors = value; }
			}

			/// <summary>
			/// Gets the name of the TTProject directory
			/// </summary>
			public string ProjectDir
			{
				// The folder name is the project name plus ".tt"; for example, Demo becomes
				// Demo.tt.
				get { return projectName + ".tt"; }
			}

			/// <summary>
			/// Gets the name of the TTProgram
			/// </summary>
			public string ProgramFile
			{
				get { return programName + ".tip"; }
			}

			/// <summary>
			/// Gets the name of the data file
			/// </summary>
			public string DataFile
			{
				get { return programName + ".tid"; }
			}

			/// <summary>
			/// Checks whether this is the _system project
			/// </summary>
			public bool IsSystem
			{
				// Matches case-sensitively, so only the exact name _system marks a system task.
				get { return projectName.Equals("_system"); }
			}

			/// <summary>
			/// Checks whether this is the _global project
			/// </summary>
			public bool IsGlobalProject
			{
				get { return projectName.Equals("_global"); }
			}

            /// <summary>
            /// Specifies whether the corresponding file was modified or unchanged
            /// </summary>
            public bool Modified
            {
                get { return modified; }
            }

			#endregion
			#region Constructors

			public CompilerTask(string projectName,
				string programName,
				TaskTypes type,
                bool modified)
				: this(projectName, programName, type, modified, Guid.Empty) { }

			public CompilerTask(string projectName,
				string programName,
				TaskTypes type,
                bool modified,
				Guid id)
			{
				this.projectName = projectName;
				this.programName = programName;
				this.type = type;
				this.id = id;
				this.programErrors = new EditorCompilerError[] { };
				this.dataFileErrors = new EditorCompilerError[] { };
			    this.modified = modified;
			}

			#endregion
			#region Overridden methods

			public override bool Equals(object obj)
			{
				// The cast throws InvalidCastException for non-task objects, so the null check
				// only catches a null argument.
				CompilerTask task = (CompilerTask)obj;
				if (task == null) return false;
				bool ret = true;
				ret &= task.projectName.Equals(projectName);
				ret &= task.programName.Equals(programName);
				ret &= task.type.Equals(type);
				return ret;
			}

			public override int GetHashCode()
			{
				// Consistent with Equals: ID and Modified are ignored, so two requests for the
				// same program are equal.
				string s = projectName + programName + Enum.GetName(typeof(TaskTypes), type);
				return s.GetHashCode();
			}

			#endregion
		}

		#endregion
        #region Private class CryptoTask

        /// <summary>
        /// This class holds the data for a crypto task
        /// </summary>
        private class CryptoTask
        {
            #region Private class attributes

            /// <summary>
            /// The project directory to encrypt/decrypt
            /// </summary>
            private string projectDirectory;

            /// <summary>
            /// The archive file to encrypt/decrypt
            /// </summary>
            private string encryptedArchive;

            /// <summary>
            /// The password to encrypt/decrypt
            /// </summary>
            private string password;

            /// <summary>
            /// The action that will be performed when processing the task
            /// </summary>
            private CryptoAction action;

            /// <summary>
            /// A waiting object that can be used to wait until the task has finished
            /// </summary>
            private AutoResetEvent taskFinished;

            /// <summary>
            /// The compiler method return value
            /// </summary>
            private TTCCompiler.ArchiveResult returnValue;

            #endregion
            #region Public properties

            /// <summary>
            /// The project directory to encrypt/decrypt
            /// </summary>
            public string ProjectDirectory
            {
                get { return projectDirectory; }
                set { projectDirectory = value; }
            }

            /// <summary>
            /// The archive file to encrypt/decrypt
            /// </summary>
            public string ArchiveFile
            {
                get { return encryptedArchive; }
                set { encryptedArchive = value; }
            }

            /// <summary>
            /// The password to encrypt/decrypt
            /// </summary>
            public string Password
            {
                get { return password; }
                set { password = value; }
            }

            /// <summary>
            /// The action that will be performed when processing the task
            /// </summary>
            public CryptoAction Action
            {
                get { return action; }
                set { action = value; }
            }

            /// <summary>
            /// A waiting object that can be used to wait until the task has finished
            /// </summary>
            public AutoResetEvent TaskFinished
            {
                get { return taskFinished; }
                set { taskFinished = value; }
            }

            /// <summary>
            /// The compiler method return value
            /// </summary>
            public TTCCompiler.ArchiveResult ReturnValue
            {
                get { return returnValue; }
                set { returnValue = value; }
            }
            #endregion

            /// <summary>
            /// The action to perform on a project
            /// </summary>
            public enum CryptoAction
            {
                /// <summary>
                /// Encrypts the project
                /// </summary>
                Encrypt,
                /// <summary>
                /// Decrypts the project
                /// </summary>
                Decrypt
            };
        }

        #endregion		
	}
}
