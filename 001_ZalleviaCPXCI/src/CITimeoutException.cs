using System;
namespace Zallevia.CPX.CI
{
	/// <summary>
	/// This exception is thrown if a timeout occurs.
	/// </summary>
	public class CITimeoutException : Exception
	{
		public CITimeoutException()
		{
		}

		public CITimeoutException(string message)
			: base(message)
		{
		}

		public CITimeoutException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
