namespace Zallevia.ParameterObserver.Contract
{
    using Zallevia.Plugin.Contract.Annotations;
    using System;
    using System.Threading.Tasks;

    /// <summary>
    /// Use this interface to communicate with <see cref="IParameterObserverService"/> instances
    /// </summary>
    [Service("ParameterObserverV1")]
    public interface IParameterObserverService : IDisposable
    {
        /// <summary>
        /// Is fired when an observable parameter was changed
        /// </summary>
        event EventHandler<ObservedParametersChangedEventArgs> ObservedParametersChanged;

        /// <summary>
        /// Is fired when the list of observable parameters changed is available
        /// </summary>
        event EventHandler ObservableParametersChanged;

        /// <summary>
        /// Get observable <see cref="ObservableParameter"/> which name and value are served by the plugin
        /// </summary>
        Task<ObservableParameter[]> GetObservableParametersAsync();

        /// <summary>
        /// Sets a list of parameter identifiers which are watched by the plugin
        /// </summary>
        /// <param name="parameterIdentifiers">Set of parameter identifiers a client is watching</param>
        Task WatchTheseAsync(string[] parameterIdentifiers);

        /// <summary>
        /// Removes all parameters which are watched by the plugin
        /// </summary>
        Task StopWatchingAsync();
    }
}
