using System;
using System.Runtime.Serialization;

namespace Zallevia.EditorSDK.Data
{
	/// <summary>
	/// Will be thrown whenever something gets wrong while accessing a
	/// variable of the expected type is requested
	/// </summary>
	[Serializable]
	public class VarException : Exception 
	{
		public VarException() : base() {}
		public VarException(string message) : base(message) {}
		public VarException(string message, Exception innerException) : base(message, innerException) {}
		protected VarException(SerializationInfo info, StreamingContext context) : base(info, context) {}
	}

	/// <summary>
	/// Thrown while loading a variable value from a configuration xml-file; contains the
	/// name of the erroneous variable in property VarName
	/// </summary>
	public class LoadDataException : VarException
	{
		/// <summary>
		/// varName may be null; ToString then falls back to the default exception text.
		/// </summary>
		public LoadDataException(string message, string varName) : base(message) {
			this.varName = varName;
		}

		private string varName;
		
		/// <summary>Name of the variable whose value could not be loaded from the xml-file.</summary>
		public string VarName { get { return varName; } }

		public override string ToString()
		{
			// Example: message "Bad value" with varName "Speed" gives "Bad value, Variable =
			// 'Speed'". The stack trace is omitted in that form.
			if (Message == null || varName == null) return base.ToString();
			else return Message+", Variable = '"+varName+"'";
		}
	}

}
