/*
 * A plain Exception subclass that adds nothing beyond the three standard constructors.
 */
using System;

namespace Zallevia.ProjectModel.Core
{
	public class SaveProjectException : Exception
	{
		public SaveProjectException() { }

		public SaveProjectException(string message) : base(message) { }

		public SaveProjectException(string message, Exception innerException) : base(message, innerException) {}
	}
}
