using System;

namespace Zallevia.Libraries.TeachLanguageEditor.EditorCompiler
{
	/// <summary>
	/// Provides custom exception type for the editor compiler
	/// </summary>
	[Serializable]
	class CompilerException : Exception
	{
		#region Constructors

		/// <summary>
		/// Work catches this type to report InternalError; other exception types are not caught
		/// there.
		/// </summary>
		public CompilerException(string message) : base(message) { }

		#endregion
	}
}
