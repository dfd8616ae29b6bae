/*
 * Bundles a requested source kind with optional compilation event arguments, set once through one
 * of two constructors and exposed read-only afterwards.
 */
using Zallevia.Libraries.TeachLanguageEditor.EditorCompiler;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers
{
    internal class UpdateCompileStateParameters
    {
        public enum Source
        {
            PluginInput,
            GlobalVariables,
            ProjectVariables,
            DirectResult
        }

        private CompilationEventArgs args;
        private Source source;

        public CompilationEventArgs CompilationArgs { get { return args; } }
        public Source RequestedSource { get { return source; } }

        /// <summary>
        /// Leaves CompilationArgs null; the constructor below runs this one first, then stores the
        /// args.
        /// </summary>
        public UpdateCompileStateParameters(Source source)
        {
            this.source = source;
        }

        public UpdateCompileStateParameters(Source source, CompilationEventArgs args) : this(source)
        {
            this.args = args;
        }
    }
}
