/*
 * FromResult returns a task already finished by a TaskCompletionSource, and CompletedTask lazily
 * caches one such task.
 */
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.Core
{
	public static class TaskHelper
	{
		private static Task _completedTask;
		public static Task CompletedTask => _completedTask ?? (_completedTask = FromResult(false));

		public static Task<T> FromResult<T>(T result)
		{
			var source = new TaskCompletionSource<T>();
			source.SetResult(result);
			return source.Task;
		}
	}
}
