/*
 * Event arguments that carry one connection result to subscribers, set once in the constructor and
 * exposed read-only.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication
{
	using System;

	public class ConnectionResultEventArgs : EventArgs
	{
		#region Public Properties

		public IConnectionResult ConnectionResult { get; }

		#endregion Public Properties

		#region Public Constructors

		/// <param name="connectionResult"></param>
		public ConnectionResultEventArgs(IConnectionResult connectionResult)
		{
			// Stored as passed in, with no null check.
			ConnectionResult = connectionResult;
		}

		#endregion Public Constructors
	}
}
