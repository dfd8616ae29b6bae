using System;
using System.Threading.Tasks;
using Zallevia.ToolData.Contract;
using Zallevia.ToolSuite.SDK;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Zallevia.ToolSuite.Core.Remoting
{

    /// <summary>
    /// Wraps data service as a remoting object
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class ToolDataServiceWrapper : LoggingWrapper<IToolDataService>, IToolDataService
    {
        /// <summary>
        /// Constructor for remoting wrapper for <see cref="IToolDataService"/>
        /// </summary>
        /// <param name="dataService">The wrapped data service</param>
        /// <param name="context">The wrapping context</param>
        public ToolDataServiceWrapper(IToolDataService dataService, WrapperContext context) : base(dataService, context) { }

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        public void Dispose()
        {
            // The wrapper holds no finalizer work of its own; disposal only forwards to the
            // wrapped service.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes this instance gracefully.
        /// </summary>
        /// <param name="disposing">Whether to release managed resources</param>
        // ReSharper disable once VirtualMemberNeverOverridden.Global
        protected virtual void Dispose(bool disposing)
        {
            // The bool result reports whether the forwarded Dispose completed without an
            // exception, so the trace line is written only on success.
            if (SafeInvoke(dataService => { dataService.Dispose(); }))
            {
                TraceInfo(@"Disposed the tool data service.");
            }
        }

        /// <summary>
        /// Saves changes of all loaded <see cref="IDataSet"/> instances.
        /// </summary>
        /// <returns>A task that represents the asynchronous save operation.</returns>
        public Task SaveAsync(ITransaction transaction)
        {
            // Failures are caught and logged instead of surfacing as an exception, so callers
            // awaiting the returned task cannot rely on it to detect a failed save.
            return SafeInvokeAsync(dataService => dataService.SaveAsync(transaction));
        }

        /// <summary>
        /// Loads all tool related data, which are persistent, from CODESYS.
        /// </summary>
        /// <param name="savedDataSets">The <see cref="IDataSet"/> instances of the last save states with which the
        /// loaded <see cref="IDataSet"/> should be merged.</param>
        /// <returns>A task that represents the asynchronous load operation.</returns>
        public Task LoadAsync(IEnumerable<IDataSet> savedDataSets)
        {
            // savedDataSets is passed through as is; an empty sequence means there is nothing to
            // merge with.
            return SafeInvokeAsync(dataService => dataService.LoadAsync(savedDataSets));
        }

        /// <summary>
        /// Copies unsaved changes into new data set instances. Not yet saved sub type data will be removed from the original data sets. 
        /// </summary>
        /// <returns>The new <see cref="IDataSet"/> instances which hold the unsaved changes.</returns>
        public Task<IEnumerable<IDataSet>> CopyToAsync()
        {
            // On failure the result is null, not an empty sequence, so callers must check for null
            // before enumerating.
            return SafeInvokeAsync(dataService => dataService.CopyToAsync(), () => default(IEnumerable<IDataSet>));
        }

        /// <summary>
        /// Pastes unsaved changes from the <see cref="IDataSet"/> to the loaded <see cref="IDataSet"/> instances.
        /// </summary>
        /// <param name="copiedDataSets">The <see cref="IDataSet"/> instances to paste from.</param>
        /// <returns>A task that represents the asynchronous paste operation.</returns>
        public Task PasteFromAsync(IEnumerable<IDataSet> copiedDataSets)
        {
            return SafeInvokeAsync(dataService => dataService.PasteFromAsync(copiedDataSets));
        }

        /// <summary>
        /// Resets the loaded data sets so that no data is altered. All changes will be lost.
        /// </summary>
        public Task ResetAsync()
        {
            // Reset discards all unsaved changes in the wrapped service; the wrapper adds no
            // confirmation or undo.
            return SafeInvokeAsync(dataService => dataService.ResetAsync());
        }

        /// <summary>
        /// Determines whether there are unsaved changes in memory that have to be saved.
        /// </summary>
        /// <value><c>true</c> if unsaved data exist; otherwise, <c>false</c>.</value>
        public bool IsSaveRequired => SafeInvoke(dataService => dataService.IsSaveRequired, () => default(bool));

        /// <summary>
        /// Overrides <see cref="IToolDataService.IsSaveRequiredChanged"/> to safely add and remove to event or fail quietly
        /// </summary>
        public event EventHandler<SaveRequiredEventArgs> IsSaveRequiredChanged
        {
            // The handler is attached to the wrapped service, so the event is raised by the
            // service itself; the wrapper never raises it.
            add { SafeInvoke(service => service.IsSaveRequiredChanged += value); }
            remove { SafeInvoke(service => service.IsSaveRequiredChanged -= value); }
        }
    }
}
