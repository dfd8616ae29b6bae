/*
 * Holds the source a compile-state update is requested from, optionally together with the
 * compilation event arguments; both are set only by the constructors and exposed read-only.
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

		/// <summary>
		/// Stays null when the single-argument constructor is used.
		/// </summary>
		private CompilationEventArgs args = null;
		private Source source;

		public CompilationEventArgs CompilationArgs { get { return args; } }
		public Source RequestedSource { get { return source; } }

		public UpdateCompileStateParameters(Source source)
		{
			this.source = source;
		}

		public UpdateCompileStateParameters(Source source, CompilationEventArgs args)
			: this(source)
		{
			this.args = args;
		}
	}
}
