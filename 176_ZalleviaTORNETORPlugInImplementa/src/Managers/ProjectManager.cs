/*
 * Keeps a local on-disk copy of controller data and compiles it: each project is a ".tt" directory
 * under the projects directory holding "_globalvars.tid" and "project.dsc", and each program in it
 * is a set of ".tip", ".tid" and ".dsc" files. AfterOpen registers the command handlers. If the
 * controller_data directory is absent or the stored MD5 hash no longer matches it, AfterOpen
 * unpacks minimum.img. It then reads the local firmware version, deletes the endpoints file and
 * creates the compiler. The command handlers change projects and programs on disk and then
 * broadcast a status-changed command. CompileAllPrograms queues one job per global data file and
 * per program and keeps their Guids in compilerGuids. OnCompilationFinished runs on the UI thread,
 * removes each Guid as its result arrives and writes the summary once the table is empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using ICSharpCode.SharpZipLib.Zip;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationAccess;

using Zallevia.Libraries.TeachLanguageEditor.EditorCompiler;

using MessageBoxEx = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox;


using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers
{
	/// <summary>
	/// Implements data and file management.
	/// </summary>
	public partial class ProjectManager : ManagerBase
	{
		/// <summary>
		/// Directory under the device path that holds all controller data; RootDirectory,
		/// ListAllProjects, AfterOpen and CreateTopLevelDirectory all build their paths from it.
		/// </summary>
		public const string ControllerDataDirectoryName = "controller_data";
		/// <summary>
		/// Path below controller_data where the project ".tt" directories live; ProjectsDirectory,
		/// ListAllProjects and the compiler all use it.
		/// </summary>
		public const string ProjectsDirectoryName = @"application\control\teachcontrol";
		public const string SystemDirectoryName = @"system\teachcontrol";
		public const string DescriptionsFileName = "descriptions.xml";

		#region Constructed Types

		public partial class Project
		{
			private string name;
			private string description;
			private string creationTime;
			private string lastWriteTime;
			private Program[] programs;

			public string Name { get { return this.name; } }
			public string Description { get { return this.description; } }
			public string CreationTime { get { return this.creationTime; } }
			public string LastWriteTime { get { return this.lastWriteTime; } }
			public Program[] Programs { get { return this.programs; } }

			/// <summary>
			/// Snapshot of one project directory as ListAllProjects builds it. Both times are
			/// already formatted local strings rather than DateTime values, and programs holds the
			/// array exactly as it was passed in.
			/// </summary>
			public Project (string name, string description, string creationTime, string lastWriteTime, Program[] programs)
			{
				this.name = name;
				this.description = description;
				this.creationTime = creationTime;
				this.lastWriteTime = lastWriteTime;
				this.programs = programs;
			}
		}

		public class Program
		{
			private string name;
			private string description;
			private string creationTime;
			private string lastWriteTime;

			public string Name { get { return this.name; } }
			public string Description { get { return this.description; } }
			public string CreationTime { get { return this.creationTime; } }
			public string LastWriteTime { get { return this.lastWriteTime; } }

			/// <summary>
			/// Snapshot of one ".tip" file, with its description read from the matching ".dsc"
			/// file; in this code it is only created by the private ListAllPrograms.
			/// </summary>
			public Program (string name, string description, string creationTime, string lastWriteTime)
			{
				this.name = name;
				this.description = description;
				this.creationTime = creationTime;
				this.lastWriteTime = lastWriteTime;
			}
		}

		#endregion

		#region Static Methods

		/// <summary>
		/// Searches for *.tt directories in a specified directory.
		/// </summary>
		/// <param name="directory">The directory to search in.</param>
		/// <returns>An array of all found projects (relative paths)</returns>
		public static string[] FindProjects (string directory)
		{
			// Only the direct subdirectories are checked, and the ".tt" match ignores case. The
			// extension is removed from each name, so "Weld.TT" is returned as "Weld".
			// GetDirectories throws if the directory does not exist.
			ArrayList projects = new ArrayList();
			DirectoryInfo dirInfo = new DirectoryInfo (directory);
			DirectoryInfo[] subDirs = dirInfo.GetDirectories();
			foreach (DirectoryInfo subDir in subDirs)
			{
				if (subDir.Name.ToLower(CultureInfo.InvariantCulture).EndsWith(".tt"))
				{
					string name = Path.GetFileNameWithoutExtension(subDir.Name);
					projects.Add(name);
				}
			}
			return (string[])projects.ToArray(typeof(string));
		}

		
		/// <summary>
		/// Searches for programs in the specified directory.
		/// </summary>
		/// <param name="directory">The directory to search in.</param>
		/// <returns>An array of all found programs in the specified directory (relative pathes).</returns>
		public static string[] FindPrograms (string directory)
		{
			// Only files whose extension is ".tip" (any case) are counted, so a ".tid" or ".dsc"
			// file with no matching ".tip" is never reported; "Main.TIP" is returned as "Main".
			ArrayList programs = new ArrayList();
			DirectoryInfo dirInfo = new DirectoryInfo (directory);
			FileInfo[] files = dirInfo.GetFiles();
			foreach (FileInfo fileInfo in files)
			{
				if (fileInfo.Extension.ToLower(CultureInfo.InvariantCulture) == ".tip")
				{
					string name = Path.GetFileNameWithoutExtension(fileInfo.Name);
					programs.Add(name);
				}
			}
			return (String[])programs.ToArray(typeof(String));
		}

		
		/// <summary>
		/// Copies all the specified program files from one directory to another.
		/// </summary>
		/// <param name="programs">The file name base of the programs.</param>
		/// <param name="sourceDirectory">The source directory.</param>
		/// <param name="targetDirectory">The target directory (will be created, if it does not exist).</param>
		/// <returns>Returns true, if the copy operation success.</returns>
		public static bool CopyPrograms (string[] programs, string sourceDirectory, string targetDirectory)
		{
			// Each program is handled as three files. When a source file is missing, an empty
			// target file is created, so the target always ends up with the full set. Any
			// exception ends the whole loop and returns false, and the files copied up to that
			// point stay in place.
			try
			{
				foreach	(string program_i in programs)
				{
					string sourceProgramBasePath = Path.Combine(sourceDirectory, program_i);
					string targetProgramBasePath = Path.Combine(targetDirectory, program_i);
					
					string[] extensions = new string[] { ".tip", ".tid", ".dsc" };

					foreach (string extension_i in extensions)
					{
						string sourcePath = sourceProgramBasePath + extension_i;
						string targetPath = targetProgramBasePath + extension_i;
						
						// The target directory is created on the first pass; on later passes the
						// Exists check makes this step do nothing.
						if (!Directory.Exists(targetDirectory))
							Directory.CreateDirectory(targetDirectory);
						
						// An existing target is overwritten. For a missing source, the using block
						// closes the handle that File.Create opens, so the empty file is not left
						// open.
						if (File.Exists(sourcePath))
							File.Copy(sourcePath,targetPath,true);
						else
							using (File.Create(targetPath)) {}
					}
				}
			}
			catch
			{
				return false;
			}
			
			return true;
		}
		
		
		/// <summary>
		/// Copies all the specified projects progam files to another directory.
		/// </summary>
		/// <param name="projects">The project names.</param>
		/// <param name="sourceDirectory">The source directory.</param>
		/// <param name="targetDirectory">The target directory (will be created, if it does not exist).</param>
		/// <param name="deleteTargetFirst">Indicates, if the target project path should be deleted first.</param>
		/// <returns>Returns true, if the copy operation success.</returns>
		public static bool CopyProjects (string[] projects, string sourceDirectory, string targetDirectory, bool deleteTargetFirst)
		{
			// For each project the steps are: optionally wipe the target, make sure the target
			// directory exists, copy the global variables and the description (or create empty
			// files), copy every program, and finally copy the directory's last-write time. An
			// exception in any project returns false, and the projects handled before it stay
			// copied.
			try
			{
				foreach	(string project_i in projects)
				{
					#region GlobalVars
					string sourceProjectPath = Path.Combine(sourceDirectory, project_i + ".tt");
					string targetProjectPath = Path.Combine(targetDirectory, project_i + ".tt");
					
					// With deleteTargetFirst, programs that exist only in the target are removed;
					// without it, they remain next to the newly copied files.
					if (deleteTargetFirst && Directory.Exists(targetProjectPath))
						Directory.Delete(targetProjectPath, true);

					if (!Directory.Exists(targetProjectPath))
						Directory.CreateDirectory(targetProjectPath);
					
					string sourceGlobalVarsPath = Path.Combine(sourceProjectPath, @"_globalvars.tid");
					string targetGlobalVarsPath = Path.Combine(targetProjectPath, @"_globalvars.tid");

					if (File.Exists(sourceGlobalVarsPath))
						File.Copy(sourceGlobalVarsPath, targetGlobalVarsPath, true);
					else
						using (File.Create(targetGlobalVarsPath)) {}
					#endregion
					
					#region Description
					string sourceDescriptionPath = Path.Combine(sourceProjectPath, @"project.dsc");
					string targetDescriptionPath = Path.Combine(targetProjectPath, @"project.dsc");
					
					if (File.Exists(sourceDescriptionPath))
						File.Copy(sourceDescriptionPath, targetDescriptionPath, true);
					else
						using (File.Create(targetDescriptionPath)) {}
					#endregion
					
					#region Programs
					// Only programs that have a ".tip" in the source are copied; if the source
					// project directory is missing, FindPrograms throws and the catch returns
					// false.
					string[] programs = FindPrograms(sourceProjectPath);
					
					foreach (string program_i in programs)
					{
						string[] extensions = new string[] { ".tip", ".tid", ".dsc" };

						foreach (string extension_i in extensions)
						{
							string relativePath = program_i + extension_i;

							string sourcePath = Path.Combine(sourceProjectPath, relativePath);
							string targetPath = Path.Combine(targetProjectPath, relativePath);
						
							if (File.Exists(sourcePath))
								File.Copy(sourcePath, targetPath, true);
							else
								using (File.Create(targetPath)) {}
						}
					}
					#endregion
					
					// The timestamp is set last because writing files into the target directory
					// updates its last-write time; ListAllProjects shows this value as the
					// project's LastWriteTime.
					DirectoryInfo fromDir = new DirectoryInfo(sourceProjectPath);
					DirectoryInfo toDir = new DirectoryInfo(targetProjectPath);
					toDir.LastWriteTimeUtc = fromDir.LastWriteTimeUtc;
				}
			}
			catch
			{
				return false;
			}

			return true;
		}
		
		public static bool IsProjectExisting(string projectsBaseDirectory, string projectName)
		{
			return Directory.Exists(Path.Combine(projectsBaseDirectory, projectName + ".tt"));
		}
		
		/// <summary>
		/// A program counts as existing if either its ".tip" or its ".tid" file is present, so a
		/// lone ".dsc" does not count. If the project directory is missing, the result is false.
		/// CreateProgram uses the same two-file rule for its name check.
		/// </summary>
		public static bool IsProgramExisting(string projectDirectory, string programName)
		{
			if (Directory.Exists(projectDirectory))
			{
				string filePath = Path.Combine(projectDirectory, programName);

				if (File.Exists(filePath + ".tip") || File.Exists(filePath + ".tid"))
					return true; // Already in use
			}

			return false;
		}
		#endregion

		#region Properties
		
		/// <summary>
		/// Gets the current engineering service provider.
		/// </summary>
		private IEditorServiceProvider ServiceProvider
		{
			// The plugin's DataManager serves both as the service provider for variables and
			// commands and as the registry where AfterOpen and BeforeClose register and remove the
			// command handlers.
			get{return Plugin.DataManager;}
		}
		
		
		/// <summary>
		/// Gets the framework form (owner form for message boxes).
		/// </summary>
		private Form OwnerForm
		{
			get{return this.Plugin.DrivesGuiManager.FrameworkForm;}
		}
		
		
		/// <summary>
		/// Returns the information if the plugin is doing a compilation.
		/// </summary>
		private bool IsCompiling
		{
			// True while at least one compilation queued by CompileAllPrograms has not yet been
			// reported back through OnCompilationFinished.
			get{return (this.compilerGuids.Count>0);}
		}
		
		
		#endregion

		#region Local Directory Properties
		
		private string TornetorDataDirectory
		{
			// Read again from the system DevicePath variable on every access, so RootDirectory,
			// ProjectsDirectory and SystemDirectory always follow the current value.
			get{return VariableAccess.GetVariables(ServiceProvider).System.DevicePath.Value.StringValue;}
		}
		
		
		/// <summary>
		/// Gets the root controller data directory.
		/// </summary>
		private string RootDirectory
		{
			get{return Path.Combine(this.TornetorDataDirectory, ProjectManager.ControllerDataDirectoryName);}
		}
		
		
		/// <summary>
		/// Gets the projects directory.
		/// </summary>
		private string ProjectsDirectory
		{
			// Example: with a device path of D:\dev this gives
			// D:\dev\controller_data\application\control\teachcontrol.
			get{return Path.Combine(this.RootDirectory, ProjectsDirectoryName);}
		}
		
		
		/// <summary>
		/// Gets the system directory.
		/// </summary>
		private string SystemDirectory
		{
			get{return Path.Combine(this.RootDirectory, SystemDirectoryName);}
		}
		
		#endregion
		
		#region Compiler
		
		/// <summary>
		/// Gets the compiler.
		/// </summary>
		public ICompiler Compiler
		{
			get{return this.compiler;}
		}

		
		/// <summary>
		/// Does some compilation stuff.
		/// </summary>
		private void CompileAllPrograms()
		{
			// The compile button is disabled first. It is enabled again either below, when the
			// system compilation fails, or in OnCompilationFinished once every queued Guid has
			// been reported. Resetting compileErrors and projectErrors starts a fresh tally for
			// this run.
			VariableAccess.GetVariables(ServiceProvider).Runtime.Gui.EnableCompileButton.Value = false;
			compileErrors = 0;
			projectErrors.Clear();
			
			// Each project adds one to the project count and its number of programs to the program
			// count; the global data file jobs queued below are not part of the program count.
			ProjectManager.Project[] projects = ListAllProjects(ServiceProvider);
				
			int numCompiledProjects = 0;
			int numCompiledPrograms = 0;
				
			foreach (ProjectManager.Project project_i in projects)
			{
				numCompiledProjects++;
				numCompiledPrograms += project_i.Programs.Length;
			}
			
			this.Plugin.WriteToOutputWindow(
				string.Format(
					CultureInfo.CurrentCulture,
					this.Plugin.GetTranslation("OutputWindow_CompilationStarted"),
					numCompiledPrograms.ToString(CultureInfo.InvariantCulture),
					numCompiledProjects.ToString(CultureInfo.InvariantCulture)));
			
			// The system is compiled before any project is queued if the CheckEndpointsFile
			// handler sets a non-null ReturnValue, or if no system compilation has succeeded yet
			// in this session. Because compileSystemSucceeded starts out false, the first run
			// always compiles the system.
			CommandEventArgs args = new CommandEventArgs(null);
			this.ServiceProvider.SendCommand("CheckEndpointsFile", args);
			
			if (args.ReturnValue != null || !compileSystemSucceeded)
			{
				EditorCompilerError[] systemCompilerErrors = this.Compiler.CompileSystem();
				// The editor is flagged for re-initialisation after every system compilation,
				// whether it succeeded or failed.
				VariableAccess.GetVariables(ServiceProvider).Runtime.ReInitializeEditorNecessary.Value = true;
				
				// A null or empty error array both count as success.
				if (systemCompilerErrors == null || systemCompilerErrors.Length == 0)
					compileSystemSucceeded = true;
				else
				{
					MessageBoxEx.Show(
						this.OwnerForm,
						this.ServiceProvider,
						"CompileMessage_SystemError", "MessageBoxTitle_Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					// No jobs are queued on this path, so no finish event will arrive to enable
					// the button; it is enabled here before returning.
					Plugin.WriteToOutputWindow(OutputMessageType.Error, Plugin.GetTranslation("OutputWindow_CompilationAborted"));
					compileSystemSucceeded = false;
					VariableAccess.GetVariables(ServiceProvider).Runtime.Gui.EnableCompileButton.Value = true;
					return;
				}
			}
			
			foreach (ProjectManager.Project currProject in projects)
			{
				// Both compile calls return a Guid and report their results later through
				// CompilationFinished. The Guids are stored as keys with null values, so the table
				// works as the set of jobs still running. Example: two projects with 3 and 1
				// programs queue 2 + 4 = 6 jobs, and the summary is written when the sixth Guid is
				// removed.
				Guid guid1 = this.Compiler.CompileGlobalDataFile(
					currProject.Name, CompilerPriority.Normal, false); // Starts compilation process
				compilerGuids.Add(guid1, null);
				
				foreach (ProjectManager.Program currProgram in currProject.Programs)
				{
					Guid guid = this.Compiler.CompileProgram(
						currProject.Name, currProgram.Name, CompilerPriority.Normal, false); // Starts compilation process
					compilerGuids.Add(guid, null);
				}
			}
		}
		
		#endregion

		#region Construction/Destruction
		
		/// <summary>
		/// Returns all projects in seperate data structure
		/// </summary>
		/// <param name="serviceProvider">The current services</param>
		/// <returns>An arraylist of all present projects</returns>
		public static Project[] ListAllProjects(IEditorServiceProvider serviceProvider)
		{
			// Because this method is static, it builds the path from DevicePath itself instead of
			// using the instance properties. Every subdirectory counts as a project, whether or
			// not it ends in ".tt", unlike FindProjects. The name is the directory name with its
			// last extension removed.
			ArrayList projects = new ArrayList();

			string tornetorDataDirectory = VariableAccess.GetVariables(serviceProvider).System.DevicePath.Value.StringValue;
			
			DirectoryInfo projectsDirectory = new DirectoryInfo(
				Path.Combine(
				tornetorDataDirectory, 
				Path.Combine(ControllerDataDirectoryName, ProjectsDirectoryName)));

			DirectoryInfo[] dirInfos = projectsDirectory.GetDirectories();

			foreach (DirectoryInfo subDir_i in dirInfos)
			{
				string name = Path.GetFileNameWithoutExtension(subDir_i.Name);

				// The times are converted to local time and formatted with the current culture's
				// short date and time patterns; InvariantCulture only affects how the two parts
				// are joined, so the text still depends on the user's culture.
				DateTime ctl = subDir_i.CreationTimeUtc.ToLocalTime();
				string creationTime = string.Format(
					CultureInfo.InvariantCulture, "{0} {1}", ctl.ToShortDateString(), ctl.ToShortTimeString());

				DateTime ltl = subDir_i.LastWriteTimeUtc.ToLocalTime();
				string lastWriteTime = string.Format(
					CultureInfo.InvariantCulture, "{0} {1}", ltl.ToShortDateString(), ltl.ToShortTimeString());

				string description = string.Empty;
				// If the description file is missing, the description stays an empty string.
				FileInfo descriptionFileInfo = new FileInfo(Path.Combine(subDir_i.FullName, "project.dsc"));

				if (descriptionFileInfo.Exists)
				{
					using (StreamReader reader = descriptionFileInfo.OpenText())
					{
						description = reader.ReadToEnd();
					}
				}

				ProjectManager.Program[] programs = ListAllPrograms(subDir_i);

				ProjectManager.Project project = new ProjectManager.Project(
					name, description, creationTime, lastWriteTime, programs);
				// The encryption flag reflects whether the marker file is present in the project
				// directory.
				project.Encrypt = File.Exists(Path.Combine(subDir_i.FullName, EncryptMarkerFileName));

				// "_global.tt" (any case) is placed at index 0, so it is listed first and
				// CompileAllPrograms queues it first; all other projects keep the order
				// GetDirectories returned.
				if (String.Compare(subDir_i.Name, "_global.tt", true, CultureInfo.InvariantCulture) == 0)
					projects.Insert(0, project);
				else	
					projects.Add(project);
			}

			return (Project[])projects.ToArray(typeof(Project));
		}


		/// <summary>
		/// Gets all the present programs of the desired project
		/// </summary>
		/// <param name="serviceProvider">An instance of IEditorServiceProvider</param>
		/// <param name="projectName">The name of the project</param>
		/// <returns>An arraylist of present Project instances</returns>
		public static Program[] ListAllPrograms(IEditorServiceProvider serviceProvider, string projectName)
		{
			// Returns null rather than an empty array when the project directory does not exist,
			// so callers must check the result before iterating.
			string tornetorDataDirectory = VariableAccess.GetVariables(serviceProvider).System.DevicePath.Value.StringValue;
			
			string projectSuperiorDirectory = Path.Combine(tornetorDataDirectory, Path.Combine (ControllerDataDirectoryName, ProjectsDirectoryName));
			string projectDirectory= Path.Combine(projectSuperiorDirectory, projectName + ".tt");

			DirectoryInfo projectInfo = new DirectoryInfo(projectDirectory);

			if (projectInfo.Exists)
				return ListAllPrograms(projectInfo);
			else
				return null;
		}



		private static Program[] ListAllPrograms(DirectoryInfo projectDirectory)
		{
			ArrayList programs = new ArrayList();

			FileInfo[] files = projectDirectory.GetFiles("*.tip");

			foreach (FileInfo fileInfo_i in files)
			{
				string name = Path.GetFileNameWithoutExtension(fileInfo_i.Name);

				DateTime ctl = fileInfo_i.CreationTimeUtc.ToLocalTime();
				string creationTime = string.Format(
					CultureInfo.InvariantCulture, "{0} {1}", ctl.ToShortDateString(), ctl.ToShortTimeString());

				DateTime ltl = fileInfo_i.LastWriteTimeUtc.ToLocalTime();
				string lastWriteTime = string.Format(
					CultureInfo.InvariantCulture, "{0} {1}", ltl.ToShortDateString(), ltl.ToShortTimeString());

				string description = string.Empty;
				// The description comes from "<name>.dsc" next to the ".tip" file; if that file is
				// missing, the description is an empty string.
				FileInfo descriptionFileInfo = new FileInfo(Path.Combine(projectDirectory.FullName, name + ".dsc"));

				if (descriptionFileInfo.Exists)
				{
					using (StreamReader reader = descriptionFileInfo.OpenText())
					{
						description = reader.ReadToEnd();
					}
				}

				programs.Add(new Program(name, description, creationTime, lastWriteTime));
			}

			return (Program[])programs.ToArray(typeof(Program));
		}

		public static string GetProgramDescription(IEditorServiceProvider serviceProvider, string projectName, string programName)
		{
			// Lists every project, reading all their descriptions, to find a name match, then
			// lists that project's programs again. Both name comparisons are ordinal and
			// case-sensitive. Returns an empty string when no project or program matches.
			ProjectManager.Project[] projects = ListAllProjects(serviceProvider);
			foreach (ProjectManager.Project project_i in projects)
			{
				if (!project_i.Name.Equals(projectName))
					continue;

				ProjectManager.Program[] programs = ListAllPrograms(serviceProvider, projectName);

				foreach (ProjectManager.Program program_i in programs)
				{
					if (!program_i.Name.Equals(programName))
						continue;

					return program_i.Description;
				}
			}

			return "";
		}
		#endregion
		
		#region Work methods

		#region Compiler Handler
		
		/// <summary>
		/// Handles the compilation finished event.
		/// </summary>
		/// <param name="args">Some args.</param>
		private void compiler_CompilationFinished(CompilationEventArgs args)
		{
			// The compiler may raise this event on its own thread. BeginInvoke queues
			// OnCompilationFinished on the framework form's UI thread without waiting, so the
			// shared counters and tables are updated there and the compiler thread is not held up.
			CompilationFinishedEventhandler eh = new CompilationFinishedEventhandler(OnCompilationFinished);
			this.Plugin.DrivesGuiManager.FrameworkForm.BeginInvoke(eh, new object[] {args});
		}
		
		
		/// <summary>
		/// Handles the compilation finished event.
		/// </summary>
		/// <param name="args">Some args.</param>
		private void OnCompilationFinished(CompilationEventArgs args)
		{
			// Every finished compilation, including ones not queued by CompileAllPrograms, first
			// passes its raw result on through UpdateCompileState.
			ServiceProvider.SendCommand(
				"UpdateCompileState", 
				new CommandEventArgs(
				new UpdateCompileStateParameters(
					UpdateCompileStateParameters.Source.DirectResult,
					args)));

			// Only Guids queued by CompileAllPrograms are counted here. A compilation not in the
			// table goes to the else-if branch, which only writes a warning for the internal error
			// with number 1000.
			if (compilerGuids.ContainsKey(args.CompilationID)) 
			{
				if (args.Result == CompilationEventArgs.CompilationResult.ProgramError)
				{
					compileErrors++;
					
					string message = this.Plugin.GetTranslation("OutputWindow_CompilationErrorProgram");
					message = string.Format(CultureInfo.InvariantCulture, message, args.ProjectName, args.ProgramName);
					this.Plugin.WriteToOutputWindow(OutputMessageType.Error, message);
				}
				else if (args.Result == CompilationEventArgs.CompilationResult.GlobalDataFileError)
				{
					compileErrors++;
					
					string message = this.Plugin.GetTranslation("OutputWindow_CompilationErrorVariables");
					message = string.Format(CultureInfo.InvariantCulture, message, args.ProjectName);
					this.Plugin.WriteToOutputWindow(OutputMessageType.Error, message);
				}
				else if (args.Result == CompilationEventArgs.CompilationResult.InternalError)
				{
					// An internal error whose only data-file or program error has number 1000
					// records the project name, once per project, so several failing jobs of one
					// project produce a single warning. Other internal errors are neither counted
					// nor reported.
					if (((args.DataFileErrors != null) && (args.DataFileErrors.Length == 1) && (args.DataFileErrors[0].Number == 1000)) ||
						((args.ProgramErrors != null) && (args.ProgramErrors.Length == 1) && (args.ProgramErrors[0].Number == 1000)))
                      { 
                          if (!projectErrors.ContainsKey(args.ProjectName))
                               projectErrors.Add (args.ProjectName, null);	
                      }
				}

				// The Guid is removed for every tracked result, whatever its outcome, so the count
				// reaches zero after the last job.
				compilerGuids.Remove(args.CompilationID);
				
				// Each project recorded in projectErrors adds one warning and one error to the
				// total. Example: two program errors plus one project with error 1000 make the
				// finish message report 3.
				if (compilerGuids.Count == 0)
				{
					foreach (string projectName in projectErrors.Keys)
					{
						string message = this.Plugin.GetTranslation("OutputWindow_CompilationErrorProjectname");
						message = string.Format(CultureInfo.InvariantCulture, message, projectName);
						this.Plugin.WriteToOutputWindow(OutputMessageType.Warning, message);
						compileErrors++;
                      
					}
					
					string textFinish = this.Plugin.GetTranslation("OutputWindow_CompilationFinished");
					textFinish = string.Format(CultureInfo.InvariantCulture, textFinish, compileErrors.ToString(CultureInfo.InvariantCulture));
					this.Plugin.WriteToOutputWindow(textFinish);
					VariableAccess.GetVariables(ServiceProvider).Runtime.Gui.EnableCompileButton.Value = true;
				}
			} 
			else if ((args.Result == CompilationEventArgs.CompilationResult.InternalError) && (args.DataFileErrors != null) && (args.DataFileErrors.Length == 1) && (args.DataFileErrors[0].Number == 1000)  ||
                ((args.Result == CompilationEventArgs.CompilationResult.InternalError) && (args.ProgramErrors != null) && (args.ProgramErrors.Length == 1) && (args.ProgramErrors[0].Number == 1000)))
			{
				string message = this.Plugin.GetTranslation("OutputWindow_CompilationErrorProjectname");
				message = string.Format(CultureInfo.InvariantCulture, message, args.ProjectName);
				this.Plugin.WriteToOutputWindow(OutputMessageType.Warning, message);
			}

			// IsCompiling is checked after the removal above, so this runs for the last job of a
			// batch or for an untracked result when no batch is pending. When the compiler reports
			// the source as modified and the result is either a program success or a global data
			// file error, the variable state is refreshed: "_global" (any case) refreshes the
			// global variables, and any other project refreshes its project variables.
			if (!this.IsCompiling
				&& args.Modified)
			{
				if ((args.Result == CompilationEventArgs.CompilationResult.ProgramSuccess)
					|| (args.Result == CompilationEventArgs.CompilationResult.GlobalDataFileError))
				{
					if (args.ProjectName.ToLower(CultureInfo.InvariantCulture) == "_global")
						ServiceProvider.SendCommand("UpdateCompileState", new CommandEventArgs(new UpdateCompileStateParameters(UpdateCompileStateParameters.Source.GlobalVariables)));
					else
						ServiceProvider.SendCommand("UpdateCompileState", new CommandEventArgs(new UpdateCompileStateParameters(UpdateCompileStateParameters.Source.ProjectVariables, args)));
				}
			}
		}
		
		#endregion
		#region Opening
        

		/// <summary>
		/// Is executed after the plugin has been opened.
		/// </summary>
		protected override void AfterOpen()
		{
			// Handlers are registered first. The tree is unpacked or updated before the firmware
			// version is read and before the compiler is created, because both of those read from
			// controller_data.
			base.AfterOpen();

			Plugin.DataManager.RegCommandHandler("AddProject", new CommandEventHandler(CommandEventHandler_AddProject));
			Plugin.DataManager.RegCommandHandler("EditProject", new CommandEventHandler(CommandEventHandler_EditProject));
            Plugin.DataManager.RegCommandHandler("RemoveProject", new CommandEventHandler(CommandEventHandler_RemoveProject));
			Plugin.DataManager.RegCommandHandler("AddProgram", new CommandEventHandler(CommandEventHandler_AddProgram));
			Plugin.DataManager.RegCommandHandler("EditProgram", new CommandEventHandler(CommandEventHandler_EditProgram));
			Plugin.DataManager.RegCommandHandler("RemoveProgram", new CommandEventHandler(CommandEventHandler_RemoveProgram));
			Plugin.DataManager.RegCommandHandler("Compile", new CommandEventHandler(CommandEventHandler_Compile));

            // Existence is recorded before CreateTopLevelDirectory can create the directory. The
            // information box is shown only when the directory already existed and the image
            // changed, that is, for an update rather than a first install.
            bool topLevelDirectoryExists = Directory.Exists(this.RootDirectory);
			
			// Check version of minimum.img
			bool systemFirmwareIsUpToDate = this.IsMinimumSystemUpToDate();
			
			// IsMinimumSystemUpToDate opens minimum.img even when controller_data is absent, so a
			// missing image throws here and stops the rest of the open.
			if ((!topLevelDirectoryExists) || (!systemFirmwareIsUpToDate))
			{
				this.CreateTopLevelDirectory();
				if ((topLevelDirectoryExists) && (!systemFirmwareIsUpToDate))
					MessageBoxEx.Show(
						this.OwnerForm,
						this.ServiceProvider,
						"StatusMessage_LocalFirmwareUpdated", "MessageBoxTitle_Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

			#region Read 
			// The version stays " - " when the version file is missing or unreadable, or when its
			// PackageName does not match; any exception is swallowed so opening continues.
			var fw_version = " - ";
			
			try 
			{	
				string stDataDirectory = Path.Combine(VariableAccess.GetVariables(ServiceProvider).System.DevicePath.Value.StringValue,ControllerDataDirectoryName);

				string versionFile = Path.Combine(stDataDirectory, "versionInfo.txt");
				if(File.Exists(versionFile) == true)
				{
					RegexConfigurationAccess cfgFile = new RegexConfigurationAccess();

					using (StreamReader reader = new StreamReader(versionFile, Encoding.Default))
					{
						cfgFile.ReadConfiguration(reader);
					}
					string buildNumber = cfgFile["Version"]["PackageName"].Value;

					// Only the first two dot-separated number groups after the expected prefix are
					// captured, and ".*" takes the rest; a package name of the prefix followed by
					// "2.14.3" gives "2.14".
					Match m = Regex.Match(buildNumber, @"^ZALLEVIA-CMXR-Control_(?<Version>\d+\.\d+).*$", RegexOptions.ExplicitCapture);
					if (m.Success)
						fw_version = m.Groups["Version"].Value;
				}
			}
			catch {}


			// The raw and the main local firmware version are set to the same value.
			VariableAccess.GetVariables(ServiceProvider).Runtime.FirmwareVersionLocal.Raw.Value = fw_version;
			VariableAccess.GetVariables(ServiceProvider).Runtime.FirmwareVersionLocal.Main.Value = fw_version;
			#endregion

			#region Delete endpoints file
		
			// The endpoints file is removed at every open. The read-only flag is toggled off only
			// when it is set, because FileInfo.Delete fails on read-only files. Any failure is
			// ignored.
			string endpointFilePath = Path.Combine( this.RootDirectory, "system" + @"\teachcontrol\_system.tt\endpoints.ttp" );

			FileInfo endpointFileInfo = new FileInfo(endpointFilePath);

			if (endpointFileInfo.Exists)
			{
				try
				{
					if((endpointFileInfo.Attributes & FileAttributes.ReadOnly) != 0)
						endpointFileInfo.Attributes ^= FileAttributes.ReadOnly;

					endpointFileInfo.Delete();
				}
				catch{}
			}

			#endregion

			// The compiler is created last, on the directories that now exist. Its finish event is
			// subscribed, and the empty ProjectsStatusChanged command lets listeners refresh.
			this.compiler = CompilerFactory.CreateCompiler(this.ProjectsDirectory, this.SystemDirectory);
			this.compiler.CompilationFinished += new CompilationFinishedEventhandler(this.compiler_CompilationFinished);
			this.ServiceProvider.SendCommand("ProjectsStatusChanged", CommandEventArgs.Empty);
			
		}

		#endregion

		#region Closing
		
		/// <summary>
		/// Is executed before the plugin is closed.
		/// </summary>
		protected override void BeforeClose()
		{
			Plugin.DataManager.UnregCommandHandler("AddProject", new CommandEventHandler(CommandEventHandler_AddProject));
			Plugin.DataManager.UnregCommandHandler("EditProject", new CommandEventHandler(CommandEventHandler_EditProject));
			Plugin.DataManager.UnregCommandHandler("RemoveProject", new CommandEventHandler(CommandEventHandler_RemoveProject));
			Plugin.DataManager.UnregCommandHandler("AddProgram", new CommandEventHandler(CommandEventHandler_AddProgram));
			Plugin.DataManager.UnregCommandHandler("EditProgram", new CommandEventHandler(CommandEventHandler_EditProgram));
			Plugin.DataManager.UnregCommandHandler("RemoveProgram", new CommandEventHandler(CommandEventHandler_RemoveProgram));
			Plugin.DataManager.UnregCommandHandler("Compile", new CommandEventHandler(CommandEventHandler_Compile));

			if (this.compiler != null)
			{
				// A new delegate instance removes the subscription because delegates with the same
				// target and method compare as equal. Setting the field to null keeps a later
				// ReCreateCompiler from disposing the compiler a second time.
				this.compiler.CompilationFinished -= new CompilationFinishedEventhandler(this.compiler_CompilationFinished);
				this.compiler.Dispose();
				this.compiler = null;
			}

			// The base class is called last here, the reverse of AfterOpen, which calls it first.
			base.BeforeClose();
		}
		#endregion

		#region Directory Checks
		/// <summary>
		/// Method to check, if the last firmware is present on the local drive
		/// </summary>
		/// <returns>True, if the stored hash matches the controller file image.</returns>
		private bool IsMinimumSystemUpToDate()
		{
			//Hash file
			FileInfo systemHashFile = new FileInfo(Path.Combine(this.TornetorDataDirectory,"systemHash"));

			// A missing systemHash file returns false and forces extraction.
			if(!systemHashFile.Exists)
				return false;

			//stored hash value of the controller image
			TextReader reader = new StreamReader(systemHashFile.FullName);
			string fromFile = reader.ReadToEnd();
			reader.Close();

			FileInfo MinSysImgFileInfo = new FileInfo(Path.Combine(Plugin.DeviceFamilyPath,"minimum.img"));

			MD5 md5 = MD5.Create();
			// OpenRead throws if minimum.img is missing.
			Stream fsMin = MinSysImgFileInfo.OpenRead();
			byte[] hashOfSysImg = md5.ComputeHash(fsMin);
			// BitConverter.ToString gives uppercase hex pairs joined by hyphens, such as
			// "0A-1B-...". The comparison is exact and case-sensitive, so the stored text must be
			// exactly what CreateTopLevelDirectory writes.
			string systemHash = BitConverter.ToString(hashOfSysImg);
			md5.Clear();
			fsMin.Close();
            
			// unzip only if hash is not the same:
			if (fromFile.Equals(systemHash)) 
				return true; 
			else
				return false;

		}

		
		/// <summary>
		/// Method to check and create the Top Level Directory.
		/// </summary>
		/// <remarks>
		///		Checks, if the top-level directory exists in the device path.
		///		If it does not exist, minimum.img will be unzipped to the device path.
		///	</remarks>
		private void CreateTopLevelDirectory()
		{
			// Requires both the device path and minimum.img to exist, and throws otherwise. On a
			// first install the image is unpacked straight into controller_data. If
			// controller_data already exists, the image is unpacked into a new sibling directory,
			// the old projects tree is copied into it, the old directory is deleted and the new
			// one is renamed into its place. This way the projects survive while the system files
			// are replaced.
			DirectoryInfo tornetorDataDirInfo = new DirectoryInfo(this.TornetorDataDirectory);
			FileInfo systemFileInfo = new FileInfo(Path.Combine(Plugin.DeviceFamilyPath,"minimum.img"));
            
			if (!tornetorDataDirInfo.Exists)
				throw new DirectoryNotFoundException(
					string.Format(
					CultureInfo.InvariantCulture,  "The given TORNETOR project directory does not exist! [{0}]", tornetorDataDirInfo.FullName));

			if (!systemFileInfo.Exists)
				throw new FileNotFoundException(
					"The controller fileimage does not exist!", 
					systemFileInfo.FullName);

			DirectoryInfo topLevelDirectory = new DirectoryInfo(Path.Combine(this.TornetorDataDirectory, ControllerDataDirectoryName));
            
			DirectoryInfo targetTopLevelDirectory;
			if (topLevelDirectory.Exists)
				targetTopLevelDirectory = tornetorDataDirInfo.CreateSubdirectory("controller_data_" + Guid.NewGuid().ToString());
			else
				targetTopLevelDirectory = topLevelDirectory;

			FastZip fz = new FastZip();
			// CreateEmptyDirectories also creates folders that are empty in the archive, and
			// RestoreDateTimeOnExtract keeps the archive's timestamps on the files.
			fz.CreateEmptyDirectories = true;
			fz.RestoreDateTimeOnExtract = true;
			// The archive is password protected; this value is passed to the extractor.
			fz.Password = "<image-password>";
			
			try
			{
				// An empty file filter extracts every entry.
				fz.ExtractZip(systemFileInfo.FullName, targetTopLevelDirectory.FullName, string.Empty);

				if (targetTopLevelDirectory != topLevelDirectory)
				{
					string oldProjectsDirectory = Path.Combine(topLevelDirectory.FullName, ProjectsDirectoryName);
					string newProjectsDirectory = Path.Combine(targetTopLevelDirectory.FullName, ProjectsDirectoryName);
					
					// If the copy or the delete throws, the catch rethrows, and the temporary
					// directory remains next to controller_data.
					Utils.CopyDirectory(oldProjectsDirectory, newProjectsDirectory, null, null);
					topLevelDirectory.Delete(true);
					targetTopLevelDirectory.MoveTo(topLevelDirectory.FullName);
				}

				//For next updatecheck File "systemHash" is written into the device-directory. 
				//If there is a change in the latest firmware, unzipping is needed.
				MD5 md5 = MD5.Create();
				// The hash is written only after a successful extraction. After a failure the
				// stored hash still differs from the image, or is missing, so the next open tries
				// again.
				Stream fs = systemFileInfo.OpenRead();
				byte[] hashOfSysImg = md5.ComputeHash(fs);
				string systemHash = BitConverter.ToString(hashOfSysImg);
				md5.Clear();
				fs.Close();

				FileInfo f = new FileInfo(Path.Combine(this.TornetorDataDirectory,"systemHash"));

				// Write adds no newline, so the file holds exactly the string
				// IsMinimumSystemUpToDate computes and compares.
				TextWriter tw = new StreamWriter(f.FullName);
				tw.Write(systemHash);
				tw.Close();
			}
			catch
			{
				// The exception is rethrown unchanged, so it reaches the caller of AfterOpen.
				throw;
			}
		}
		#endregion
		#region Helper methods
				
		/// <summary>
		/// Creates a project directory, containing the global variables file and the project description.
		/// </summary>
		/// <param name="projectName">Name of the project.</param>
		/// <param name="description">The proejct description.</param>
		/// <returns>Returns the directory info of the created proejct directory.</returns>
		public DirectoryInfo CreateProject(string projectName, string description)
		{
			// CreateSubdirectory returns the directory even if it already exists. In that case the
			// following steps empty "_globalvars.tid" and overwrite "project.dsc", so callers must
			// check the name first (for example with IsProjectExisting).
			DirectoryInfo projectsDirInfo = new DirectoryInfo(this.ProjectsDirectory);
			DirectoryInfo projectDirInfo = projectsDirInfo.CreateSubdirectory(projectName + ".tt");
			
			// Create global vars file
			File.Create(Path.Combine(projectDirInfo.FullName, "_globalvars.tid")).Close();

			// Create description file
			using (StreamWriter writer = new StreamWriter(Path.Combine(projectDirInfo.FullName, "project.dsc")))
			{
				writer.Write(description);
			}
			
			return projectDirInfo;
		}

		public bool EditProject(string projectName, string newProjectName, string description)
		{
			// The directory is moved only when the names differ ignoring case in the current
			// culture. For a case-only change such as "Weld" to "WELD", the description is written
			// through the new path without a move.
			string newProjectPath = Path.Combine(this.ProjectsDirectory, newProjectName + ".tt");
			
			if (newProjectName.ToLower(CultureInfo.CurrentCulture) != projectName.ToLower(CultureInfo.CurrentCulture))
			{
				DirectoryInfo projectDirInfo = new DirectoryInfo(Path.Combine(this.ProjectsDirectory, projectName + ".tt"));
				// The false results lead CommandEventHandler_EditProject to set a non-null
				// ReturnValue for the sender.
				if (!projectDirInfo.Exists)
				{
					MessageBoxEx.Show(
						this.OwnerForm,
						this.ServiceProvider,
						"ProjectManager_ProjectNotExistingAnymore", "MessageBoxTitle_Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

					return false;
				}

				if (Directory.Exists(newProjectPath))
				{
					MessageBoxEx.Show(
						this.OwnerForm,
						this.ServiceProvider,
						"ProjectManager_NameInUse", "MessageBoxTitle_Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}

				projectDirInfo.MoveTo(newProjectPath);
			}

			// The description is written after the move, at the new location.
			using (StreamWriter writer = new StreamWriter(Path.Combine(newProjectPath, "project.dsc")))
			{
				writer.Write(description);
			}

			return true;
		}

		/// <summary>
		/// Removes a given top-level directory content from local file system.
		/// </summary>
		/// <param name="projectName">Name of the project.</param>
		private void RemoveProject(string projectName)
		{
			// Deletes recursively, and does nothing if the project is already gone.
			DirectoryInfo projectInfo = new DirectoryInfo(Path.Combine(this.ProjectsDirectory, projectName + ".tt"));

			if (projectInfo.Exists)
				projectInfo.Delete(true);
		}


		private bool CreateProgram(string projectName, string programName, string description)
		{
			// The name counts as in use when its ".tip" or ".tid" exists. Otherwise empty ".tip"
			// and ".tid" files are created and the description is written to ".dsc", overwriting
			// any leftover ".dsc" file.
			string projectPath = Path.Combine(this.ProjectsDirectory, projectName + ".tt");
			string filePath = Path.Combine(projectPath, programName);

			if (File.Exists(filePath + ".tip") || File.Exists(filePath + ".tid"))
			{
				MessageBoxEx.Show(
					this.OwnerForm,
					this.ServiceProvider,
					"ProjectManager_NameInUse", "MessageBoxTitle_Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				
				return false; // Already in use
			}

			File.Create(filePath + ".tip").Close();
			File.Create(filePath + ".tid").Close();

			using (StreamWriter writer = new StreamWriter(filePath + ".dsc"))
			{
				writer.Write(description);
			}

			return true;
		}
		
		private bool EditProgram(string projectName, string programName, string newProgramName, string description)
		{
			string projectPath = Path.Combine(this.ProjectsDirectory, projectName + ".tt");
			string filePath = Path.Combine(projectPath, programName);
			string newFilePath = Path.Combine(projectPath, newProgramName);

			// A rename happens only when the names differ ignoring case. It requires the ".tip" to
			// exist, and the new name is rejected if any of its three files exists, which is
			// stricter than CreateProgram's two-file check. Each file is moved only if it is
			// present, so a program with no ".tid" still has none after the rename.
			if (newProgramName.ToLower(CultureInfo.CurrentCulture) != programName.ToLower(CultureInfo.CurrentCulture))
			{
				if (!File.Exists(filePath + ".tip"))
				{
					MessageBoxEx.Show(
						this.OwnerForm,
						this.ServiceProvider,
						"ProjectManager_ProgramNotExistingAnymore", "MessageBoxTitle_Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

					return false;
				}

				if (File.Exists(newFilePath + ".tip") || File.Exists(newFilePath + ".tid") || File.Exists(newFilePath + ".dsc"))
				{
					MessageBoxEx.Show(
						this.OwnerForm,
						this.ServiceProvider,
						"ProjectManager_NameInUse", "MessageBoxTitle_Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}

				if (File.Exists(filePath + ".tip"))
					File.Move(filePath + ".tip", newFilePath + ".tip");

				if (File.Exists(filePath + ".tid"))
					File.Move(filePath + ".tid", newFilePath + ".tid");

				if (File.Exists(filePath + ".dsc"))
					File.Move(filePath + ".dsc", newFilePath + ".dsc");

			}

			// Written at the new path, which creates ".dsc" if the program had none.
			using (StreamWriter writer = new StreamWriter(newFilePath + ".dsc"))
			{
				writer.Write(description);
			}

			return true;
		}

		/// <summary>
		/// Deletes whichever of the three files exist and skips the others; the project directory
		/// itself is left alone.
		/// </summary>
		private void RemoveProgram(string projectName, string programName)
		{
			string projectPath = Path.Combine(this.ProjectsDirectory, projectName + ".tt");

			FileInfo tipFileInfo = new FileInfo(Path.Combine(projectPath, programName + ".tip"));
			FileInfo tidFileInfo = new FileInfo(Path.Combine(projectPath, programName + ".tid"));
			FileInfo dscFileInfo = new FileInfo(Path.Combine(projectPath, programName + ".dsc"));

			if (tipFileInfo.Exists) tipFileInfo.Delete();
			if (tidFileInfo.Exists) tidFileInfo.Delete();
			if (dscFileInfo.Exists) dscFileInfo.Delete();
		}

		#endregion

		#region Command Handler
		
        private void CommandEventHandler_AddProject(string command, CommandEventArgs e)
        {
			// Parameters of any other type are ignored without a broadcast. The encryption setting
			// is applied after CreateProject because it needs the project directory to exist.
			CmxrGuiManager.AddProjectParameters parameters = e.Parameter as CmxrGuiManager.AddProjectParameters;

			if (parameters != null)
			{
				this.CreateProject(parameters.ProjectName, parameters.Description);
				this.SetLocalProjectEncrypted(parameters.ProjectName, parameters.Encrypt);

				this.ServiceProvider.SendCommand("ProjectsStatusChanged", new CommandEventArgs(parameters));
			}

		}

        private void CommandEventHandler_EditProject(string command, CommandEventArgs e)
        {
            CmxrGuiManager.EditProjectParameters parameters = e.Parameter as CmxrGuiManager.EditProjectParameters;

            if (parameters != null)
            {
				// The encryption setting is applied to the new name only on success, since after a
				// failure that directory may be missing or belong to another project. The status
				// is broadcast either way so the views refresh.
				bool succeeded = this.EditProject(parameters.ProjectName, parameters.NewProjectName, parameters.Description);
				if (succeeded) this.SetLocalProjectEncrypted(parameters.NewProjectName, parameters.Encrypt);

				this.ServiceProvider.SendCommand("ProjectsStatusChanged", new CommandEventArgs(parameters));

				if (!succeeded)
					e.ReturnValue = new object();
            }
        }

        private void CommandEventHandler_RemoveProject(string command, CommandEventArgs e)
        {
            CmxrGuiManager.ManageProjectParameters parameters = e.Parameter as CmxrGuiManager.ManageProjectParameters;

            if (parameters != null)
            {
                this.RemoveProject(parameters.ProjectName);

                // Unlike the other handlers, this broadcast carries empty arguments instead of the
                // parameters.
                this.ServiceProvider.SendCommand("ProjectsStatusChanged", CommandEventArgs.Empty);
            }
        }

        private void CommandEventHandler_AddProgram(string command, CommandEventArgs e)
        {
			CmxrGuiManager.AddProgramParameters parameters = e.Parameter as CmxrGuiManager.AddProgramParameters;

			if (parameters != null)
			{
				// The status is broadcast whether or not CreateProgram created the files.
				this.CreateProgram(parameters.ProjectName, parameters.ProgramName, parameters.Description);

				this.ServiceProvider.SendCommand("ProgramsStatusChanged", new CommandEventArgs(parameters));
			}
        }

        private void CommandEventHandler_EditProgram(string command, CommandEventArgs e)
        {
            CmxrGuiManager.EditProgramParameters parameters = e.Parameter as CmxrGuiManager.EditProgramParameters;

            if (parameters != null)
            {
				bool succeeded = this.EditProgram(parameters.ProjectName, parameters.ProgramName, parameters.NewProgramName, parameters.Description);

				// Broadcast on success and failure alike; a non-null ReturnValue tells the sender
				// the edit failed.
				this.ServiceProvider.SendCommand("ProgramsStatusChanged", new CommandEventArgs(parameters));

				if (!succeeded)
					e.ReturnValue = new object();
			}
        }

        private void CommandEventHandler_RemoveProgram(string command, CommandEventArgs e)
        {
			CmxrGuiManager.ManageProgramParameters parameters = e.Parameter as CmxrGuiManager.ManageProgramParameters;

			if (parameters != null)
			{
				this.RemoveProgram(parameters.ProjectName, parameters.ProgramName);

				this.ServiceProvider.SendCommand("ProgramsStatusChanged", new CommandEventArgs(parameters));
			}
        }

		private void CommandEventHandler_Compile(string command, CommandEventArgs e)
		{
			// The command arguments are not used; every Compile command compiles all projects.
			this.CompileAllPrograms();
		}
        #endregion

		#endregion
		
        internal void ReCreateCompiler()
        {
            // The old compiler is detached before it is disposed, so its finish events no longer
            // reach this manager. The new one is built on the current ProjectsDirectory and
            // SystemDirectory, for example after DevicePath has changed.
            if (compiler != null)
            {
                compiler.CompilationFinished -= new CompilationFinishedEventhandler(this.compiler_CompilationFinished);
                this.compiler.Dispose();
                compiler = null;
            }
            this.compiler = CompilerFactory.CreateCompiler(this.ProjectsDirectory, this.SystemDirectory);
            this.compiler.CompilationFinished += new CompilationFinishedEventhandler(this.compiler_CompilationFinished);
        }
        
        /// <summary>
        /// Stays false until CompileSystem returns no errors; while it is false, every
        /// CompileAllPrograms run compiles the system first.
        /// </summary>
        private bool compileSystemSucceeded = false;
		
		#region Member Variables
		
		/// <summary>
		/// The compiler.
		/// </summary>
		private ICompiler compiler = null;
	
	    /// <summary>
		/// Storing current compilation errors.
		/// </summary>
		private int compileErrors;

		/// <summary>
		/// A temporary storage of all current Guids for compilation.
		/// </summary>
		private Hashtable compilerGuids = new Hashtable(1024);

		
		/// <summary>
		/// A temporary storage of all current project errors.
		/// </summary>
		private Hashtable projectErrors = new Hashtable(32);
		
		
		/// <summary>
		/// Casts the base plugin to DrivesPlugin, which throws InvalidCastException if the plugin
		/// is of another type.
		/// </summary>
		public Zallevia.TORNETOR.PlugInBase.Drives.DrivesPlugin Plugin
		{
			get{return (DrivesPlugin)base.Plugin;}
		}
		
		#endregion
	}
}
