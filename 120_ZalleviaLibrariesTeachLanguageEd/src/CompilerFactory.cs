namespace Zallevia.Libraries.TeachLanguageEditor.EditorCompiler
{
    /// <summary>
    /// Use this class to create compilation managers
    /// </summary>
    public class CompilerFactory
    {
        /// <summary>
        /// Creates a managed compiler
        /// </summary>
        public static ICompiler CreateCompiler(string projectsPath, string libPath)
        {
            // Each call starts a new worker thread and temp folder and blocks until the _system
            // library has been compiled.
            return new CompilationManager(projectsPath, libPath);
        }
    }
}
