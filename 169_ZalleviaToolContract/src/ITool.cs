#region Using

using System;
using System.Threading.Tasks;

#endregion

namespace Zallevia.Tool.Contract
{
	/// <summary>
	/// Interface provided by all tool implementations.
	/// </summary>
	public interface ITool : IDisposable
	{
		/// <summary>
		/// Indicates if tool state has changed 
		/// </summary>
		event EventHandler<ToolStateEventArgs> StateChanged;

		/// <summary>
		/// Initialize the tool.
		/// </summary>
		/// <exception cref="InvalidOperationException">If tool state does not equal <see cref="ToolState.Undefined" />.</exception>
		Task InitializeAsync(IHost host);

		/// <summary>
		/// Start  the tool.
		/// </summary>
		/// <exception cref="InvalidOperationException">If tool state does not equal <see cref="ToolState.Initialized" />.</exception>
		Task StartAsync();

		/// <summary>
		/// Stop the tool. 
		/// Host has to wait up to <see cref="ToolManifest.TimeoutForStop" /> seconds for tool state changed to <see cref="ToolState.Stopped" />.
		/// Implementation should stop all background activities including background worker thread to avoid unnecessary blocking.
		/// </summary>
		/// <exception cref="InvalidOperationException">If tool state does not equal <see cref="ToolState.Started" />.</exception>
		Task StopAsync();

		/// <summary>
		/// Implementations have to implement all plug-in entry points specified by <see cref="ToolManifest" /> derived class.
		/// </summary>
		/// <typeparam name="TService"></typeparam>
		/// <returns></returns>
		Task<TService> GetServiceAsync<TService>();
	}

	/// <summary>
	/// Lifecycle state of a tool.
	/// </summary>
	public enum ToolState
	{
		/// <summary>
		/// Tool has not been initialized yet.
		/// </summary>
		Undefined,
		/// <summary>
		/// Tool has been initialized.
		/// </summary>
		Initialized,
		/// <summary>
		/// Tool has been started.
		/// </summary>
		Started,
		/// <summary>
		/// Tool has been stopped.
		/// </summary>
		Stopped,
		// The drives tool (059) reports the end of its life as Unloaded
		Unloaded = Stopped + 1,
}

	/// <summary>
	/// Event data for a change of the tool state.
	/// </summary>
	public class ToolStateEventArgs : EventArgs
	{
		#region Properties

		/// <summary>
		/// The new state of the tool.
		/// </summary>
		public virtual ToolState State { get; set; }

		#endregion
	}
}
