namespace Zallevia.FunctionTool.APServices
{
    using System.Threading;
    using System.Threading.Tasks;
    using Zallevia.Common.Contract;
    using Zallevia.ComponentData.Contract.Device;

    /// <summary>
    /// Base of the repository's actions, run asynchronously with device progress.
    /// </summary>
    public abstract class AsyncAction : IAsyncAction<DeviceProgress>
    {
        protected AsyncAction(LocalizedString name)
        {
            Name = name;
        }

        public LocalizedString Name { get; }

        public abstract Task ExecuteAsync(CancellationToken ct, IAsyncProgress<DeviceProgress> progress);
    }

    /// <summary>
    /// An action on one item of the repository.
    /// </summary>
    public abstract class AsyncAction<T> : AsyncAction
    {
        protected AsyncAction(LocalizedString name, T item)
            : base(name)
        {
            Item = item;
        }

        public T Item { get; }
    }
}
