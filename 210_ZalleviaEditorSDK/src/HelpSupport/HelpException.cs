using System;

namespace Zallevia.EditorSDK.HelpSupport
{
	/// <summary>Error of the context help (unsupported help type, missing help entry).</summary>
	public class HelpException : Exception
	{
		public HelpException(string message)
			: base(message)
		{
		}

		public HelpException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
