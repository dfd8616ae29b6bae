using Zallevia.Libraries.TeachLanguageEditor.TTC;

namespace Zallevia.Libraries.TeachLanguageEditor.EditorCompiler
{
	/// <summary>
	/// Represents an error within a Teach Language file
	/// </summary>
	public class EditorCompilerError
	{
		#region Attributes

		private int number;
		private string fileName;
		private string parameter;
		private int line;
		/// <summary>
		/// All fields are set only by the constructors, so an error is immutable once created.
		/// </summary>
		private int column;

		#endregion
		#region Accessors

		/// <summary>
		/// Gets the error number
		/// </summary>
		public int Number
		{
			get { return number; }
		}

		/// <summary>
		/// Gets the name of the file in which the error occurred
		/// </summary>
		public string FileName
		{
			get { return fileName; }
		}

		/// <summary>
		/// Gets addition info about the error
		/// </summary>
		public string Parameter
		{
			get { return parameter; }
		}

		/// <summary>
		/// Gets the line in which the error occurred
		/// </summary>
		public int Line
		{
			get { return line; }
		}

		/// <summary>
		/// Gets the beginning column of the error
		/// </summary>
		public int Column
		{
			get { return column; }
		}

		#endregion
		#region Constructors

		/// <summary>
		/// Wrapps an TTCCompiler.CompilerError struct
		/// </summary>
		/// <param name="error"></param>
		internal EditorCompilerError(TTCCompiler.CompilerError error)
		{
			// This copies the compiler's error struct one field at a time, so later changes to the
			// struct do not affect this error.
			this.number = error.mErrorNr;
			this.fileName = error.mFileName;
			this.parameter = error.mParam;
			this.line = error.mLine;
			this.column = error.mColumn;
		}

		/// <summary>
		/// Line 0 or an empty FileName makes CleanupErrors stop cutting lines and return null.
		/// </summary>
		public EditorCompilerError(int number, string fileName, string parameter, int line, int column){
			this.number = number;
			this.fileName = fileName;
			this.parameter = parameter;
			this.line = line;
			this.column = column;
		}

		#endregion
	}
}
