/*
 * Loader created inside a plug-in domain. Its UI dispatcher belongs either to a new STA thread or
 * to the constructing thread. When it owns that thread, CleanUp queues a dispatcher shutdown and
 * joins the thread before releasing the dispatcher.
 */
using System.Windows.Threading;

namespace Zallevia.Plugin.Hosting.AppDomainIsolation
{
  internal class AppDomainPluginLoader : PluginLoader
  {
    private readonly bool _createNewThread;

    public AppDomainPluginLoader(bool createNewThread = false) : base(
      createNewThread
        ? STAWorker.Run("Plugin Main Thread").Dispatcher
        : Dispatcher.CurrentDispatcher)
    {
      _createNewThread = createNewThread;
    }

    public int UiThreadId => UiDispatcher.Thread.ManagedThreadId;

    public override void CleanUp()
    {
      base.CleanUp();
      if (_createNewThread)
      {
        UiDispatcher.BeginInvoke(DispatcherPriority.Normal, new System.Action(UiDispatcher.InvokeShutdown));
        // Join blocks until the queued InvokeShutdown has run and the STA thread has exited.
        UiDispatcher.Thread.Join();
        UiDispatcher = null;
      }
    }
  }
}
