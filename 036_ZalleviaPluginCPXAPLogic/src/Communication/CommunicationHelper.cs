/*
 * Runs an async delegate and catches every exception it raises. Cancellations are logged at debug
 * level and other exceptions at error level, tagged with the calling member's name.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

using Zallevia.Commissioning.Common.Interfaces.Messenger;

// ReSharper disable once CheckNamespace
namespace Zallevia.Plugin.CPX_AP.Logic.Communication
{
	// ReSharper disable once InconsistentNaming
	internal static class CommunicationHelper
	{
		public static async Task ExecuteSafeAsync(
			Func<Task> toExecute,
			IMessenger messenger = null,
			[CallerMemberName] string caller = null)
		{
			// Callers cannot see a failure, and with a null messenger or logger the exception is
			// dropped without a trace.
			try
			{
				await toExecute();
			}
			catch (Exception ex)
			{
				// Handle cancel gracefully
				if (ex.IsOperationCanceledException())
				{
					messenger?.Logger?.Debug("Call canceled: " + caller);
				}
				else
				{
					messenger?.Logger?.Error($"Exception during call to: {caller}\n{ex}");
				}
			}
		}
	}

}
