/*
 * Extension methods run a synchronous or asynchronous delegate while holding a MutexSlim. Each one
 * waits before the call and releases in a finally block, so the lock is freed even when the
 * delegate throws. The lock is not reentrant: calling Run again on the same mutex from inside the
 * delegate blocks forever.
 */
using System;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.Core
{
	public static class MutexHelper
	{
		public static void Run(this MutexSlim mutex, Action action)
		{
			mutex.Wait();
			try
			{
				action();
			}
			finally
			{
				mutex.Release();
			}
		}

		/// <summary>The value-returning form of Run.</summary>
		public static T Run<T>(this MutexSlim mutex, Func<T> func)
		{
			mutex.Wait();
			try
			{
				return func();
			}
			finally
			{
				mutex.Release();
			}
		}

		public static async Task RunAsync(this MutexSlim mutex, Func<Task> actionAsync)
		{
			await mutex.WaitAsync();
			try
			{
				await actionAsync();
			}
			finally
			{
				mutex.Release();
			}
		}

		public static async Task<T> RunAsync<T>(this MutexSlim mutex, Func<Task<T>> funcAsync)
		{
			await mutex.WaitAsync();
			try
			{
				T result = await funcAsync();
				return result;
			}
			finally
			{
				mutex.Release();
			}
		}
	}
}
