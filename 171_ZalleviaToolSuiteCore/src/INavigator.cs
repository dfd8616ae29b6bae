/*
 * Asynchronous navigation to a target given as a Uri.
 */
using System;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.Core
{
	public interface INavigator
	{
		Task NavigateToAsync(Uri uri);
	}
}
