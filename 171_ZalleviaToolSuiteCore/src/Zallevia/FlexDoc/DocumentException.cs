/*
 * Defines an exception type that adds nothing to Exception, forwarding each constructor's
 * arguments to the base.
 */
using System;

namespace Zallevia.FlexDoc
{
	public class DocumentException : Exception
	{
		public DocumentException() : base()
		{
			
		}

		public DocumentException(String message, Exception innerException) : base(message, innerException)
		{
			
		}
		
		public DocumentException(String message) : base (message) 
		{
		}
	}
}
