using System;

namespace Zallevia.Libraries.TeachLanguageEditor.EditorCompiler
{
	/// <summary>
	/// Event arguments for compilation finish event
	/// </summary>
	public class CompilationEventArgs : EventArgs
	{
		#region CompilationResult
		/// <summary>
		/// The compilation result
		/// </summary>
		public enum CompilationResult
		{
			/// <summary>
			/// The program compiled without any error
			/// </summary>
			ProgramSuccess,
			/// <summary>
			/// The program compiled with errors
			/// </summary>
			ProgramError,
			/// <summary>
			/// The globa data file compiled without any error
			/// </summary>
			GlobalDataFileSuccess,
			/// <summary>
			/// The global data file compiled with errors				
			/// </summary>
			GlobalDataFileError,
			/// <summary>
			/// Compilation failed due to some internal error
			/// </summary>
			InternalError
		}

		#endregion
		#region Local fields

		/// <summary>
		/// Set once in a constructor and exposed read-only, so one instance can be handed to every
		/// listener.
		/// </summary>
		private CompilationResult result;
		private Guid compilationID;
		private string projectName;
		private string programName;
		private EditorCompilerError[] programErrors;
		private EditorCompilerError[] dataFileErrors;
		private string errorMessage;
		private bool modified;

		#endregion
		#region Public properties

		/// <summary>
		/// The compilation result
		/// </summary>
		public CompilationResult Result
		{
			// For ProgramError and GlobalDataFileError, the error arrays hold the compiler's
			// entries; for InternalError, only ErrorMessage is set.
			get { return result; }
		}

		/// <summary>
		/// The compilation ID
		/// </summary>
		public Guid CompilationID
		{
			get { return compilationID; }
		}

		/// <summary>
		/// The project name
		/// </summary>
		public string ProjectName
		{
			get { return projectName; }
		}

		/// <summary>
		/// The program name
		/// </summary>
		public string ProgramName
		{
			get { return programName; }
		}

		/// <summary>
		/// Errors within the program (null if GlobalDataFile was compiled)
		/// </summary>
		public EditorCompilerError[] ProgramErrors
		{
			get { return programErrors; }
		}

		/// <summary>
		/// Errors within a data file (null if a program was compiled)
		/// </summary>
		public EditorCompilerError[] DataFileErrors
		{
			get { return dataFileErrors; }
		}

		/// <summary>
		/// The error message returned in case of CompilationResult.InternalError
		/// </summary>
		public string ErrorMessage
		{
			get { return errorMessage; }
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

		/// <summary>
		/// Creates an instance of CompilationEventArgs to report a compilation result
		/// </summary>
		public CompilationEventArgs(CompilationResult result,
			Guid compilationID,
			string projectName,
			string programName,
			EditorCompilerError[] programErrors,
			EditorCompilerError[] dataFileErrors,
			bool modified)
		{
			// Only the first constructor leaves errorMessage unset, so ErrorMessage is null for
			// every result except InternalError.
			this.result = result;
			this.compilationID = compilationID;
			this.projectName = projectName;
			this.programName = programName;
			this.programErrors = programErrors;
			this.dataFileErrors = dataFileErrors;
            // Modified is passed through unchanged from the request that queued the compilation,
            // so listeners can tell a save from a plain recheck.
            this.modified = modified;
		}

		/// <summary>
		/// Creates an instance of CompilationEventArgs to report a compilation error
		/// </summary>
		public CompilationEventArgs(Guid compilationID,
			string projectName,
			string programName,
			string errorMessage,
            bool modified)
			: this(CompilationResult.InternalError, compilationID, projectName, programName, null, null, modified)
		{
			// Both error arrays are always null in this form; listeners must check Result before
			// reading ProgramErrors or DataFileErrors.
			this.errorMessage = errorMessage;
		}

		#endregion
	}

}
