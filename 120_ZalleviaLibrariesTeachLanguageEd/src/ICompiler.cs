using System;

namespace Zallevia.Libraries.TeachLanguageEditor.EditorCompiler
{
    /// <summary>
    /// Delegate for an event afterwhich the compilation task has been finished.
    /// </summary>
    /// <param name="args">Array of compilation results.</param>
    public delegate void CompilationFinishedEventhandler(CompilationEventArgs args);

    /// <summary>
    /// Enumeration identifying the priority of the compilation.
    /// If the compiler has multiple compile commands, the compiler can then determine
    /// which command should be deferred and which one processedd ahead.
    /// </summary>
    public enum CompilerPriority
    {
        /// <summary>
        /// No priority, deferred.
        /// </summary>
        Normal,
        /// <summary>
        /// Has to be compiled as soon as possible.
        /// </summary>
        High
    }

    /// <summary>
    /// Result values of decryption and encryption.
    /// </summary>
    public enum CryptoResult
    {
        /// <summary>
        /// The compiler object has not been initialized.
        /// </summary>
        CompilerNotInitialized,
        /// <summary>
        /// No error occurred.
        /// </summary>
        Ok,
        /// <summary>
        /// An error has occured (probably internal).
        /// </summary>
        GenericError,
        /// <summary>
        /// The password has not been provided.
        /// </summary>
        PasswordMissing,
        /// <summary>
        /// The password provided is wrong.
        /// </summary>
        PasswordWrong,
        /// <summary>
        /// The output folder is invalid.
        /// </summary>
        OutputFolderInvalid,
        /// <summary>
        /// The input folder is invalid.
        /// </summary>
        InputFolderInvalid,
        /// <summary>
        /// The input archive is invalid.
        /// </summary>
        InputArchiveInvalid
    }

    /// <summary>
    /// Interface of the compiler.
    /// </summary>
    public interface ICompiler: IDisposable
    {
        #region Public events

        /// <summary>
        /// This event is fired if one or more compilation tasks have been finished.
        /// </summary>
        event CompilationFinishedEventhandler CompilationFinished;

        #endregion

        #region Public methods

        /// <summary>
        /// Starts the system compilation.
        /// </summary>
        /// <returns>System compilation results.</returns>
        EditorCompilerError[] CompileSystem();

        /// <summary>
        /// Starts the compilation of a specific program item.
        /// </summary>
        /// <param name="projectName">The name of the project. The projectName can be obtained with ProjectDirectory.Properties.Name.</param>
        /// <param name="programName">The name of the program (.tp). Obtained through ProjectDirectory.Properties.ProgramName.</param>
        /// <param name="priority">Priority of the compile command.</param>
        /// <param name="modified">The program has been modified and a compilation is necessary.</param>
        Guid CompileProgram(string projectName, string programName, CompilerPriority priority, bool modified);

        /// <summary>
        /// Starts the compilation of th global data file.
        /// </summary>
        /// <param name="projectName">The name of the project.</param>
        /// <param name="priority">Priority of the compile command.</param>
        /// <param name="modified">The global data file has been modified and a compilation is necessary.</param>
        Guid CompileGlobalDataFile(string projectName, CompilerPriority priority, bool modified);

        /// <summary>
        /// Gets all the errors for the global data file.
        /// </summary>
        /// <param name="projectName">The name of the project. The projectName can be obtained with ProjectDirectory.Properties.Name.</param>
        /// <returns>The errors as an array.</returns>
        EditorCompilerError[] GetGlobalDataFileErrors(string projectName);

        /// <summary>
        /// Encrypts a whole project folder. Normally all project data are located at the project folder.
        /// So for protecting your project, encrypt via this function.
        /// </summary>
        /// <param name="projectDirectory">Directory of the project (= root of the project hierarchy.</param>
        /// <param name="targetFile">Package file of encryption.</param>
        /// <param name="password">Password for protection.</param>
        /// <returns>Result value of compilation.</returns>
        CryptoResult EncryptProject(string projectDirectory, string targetFile, string password);

        /// <summary>
        /// Decrypts a package file to its content to a folder structure.
        /// </summary>
        /// <param name="sourceFile">Encrypted package file.</param>
        /// <param name="targetDirectory">Project folder, where the functions should unpack the source data to.</param>
        /// <param name="password">Password for un-protection.</param>
        /// <returns>Result value of compilation.</returns>
        CryptoResult DecryptProject(string sourceFile, string targetDirectory, string password);

        #endregion
    }
}
