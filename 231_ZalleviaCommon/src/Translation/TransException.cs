using System;

namespace Zallevia.Common.Translation
{
	/// <summary>A language or text the translation table does not hold.</summary>
	public class TransException : ArgumentException
	{
		public TransException(string message, string paramName)
			: base(message, paramName)
		{
		}
	}
}
