/*
 * Sets an event handle, returning false instead of throwing when it is null or already disposed.
 */
using System;
using System.Threading;

namespace Zallevia.Plugin.IOLink.RestUI {
    public static class EventWaitHandleExtensions
	{
		public static bool SetSave(this EventWaitHandle resetEvent)
		{
			try
			{
				return resetEvent?.Set() ?? false;
			}
			catch (ObjectDisposedException)
			{
			}

			return false;
		}
	}
}
