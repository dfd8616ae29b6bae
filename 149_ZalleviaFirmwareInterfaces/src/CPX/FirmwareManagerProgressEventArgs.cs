/*
 * Carries one progress report from a firmware manager: a progress value, a message and an integer
 * action code, all set once in the constructor.
 */
using System;

namespace Zallevia.FirmwareInterfaces.CPX
{
	public class FirmwareManagerProgressEventArgs : EventArgs
	{
		public int Action { get; private set; }

		public string ActionMessage { get; private set; }

		public double Progress { get; private set; }

		public FirmwareManagerProgressEventArgs(double progress, string actionMessage, int action)
		{
			Progress = progress;
			ActionMessage = actionMessage;
			Action = action;
		}
	}
}
