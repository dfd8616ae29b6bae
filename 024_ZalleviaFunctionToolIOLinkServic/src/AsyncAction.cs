/*
 * Base types for cancellable, progress-reporting device actions: AsyncAction sets a localized Name
 * once at construction and leaves ExecuteAsync to subclasses, while AsyncAction<T> also keeps the
 * Item that the action works on.
 */
namespace Zallevia.FunctionTool.IOLinkServices
{
    using System.Threading;
    using System.Threading.Tasks;
    using Zallevia.Common.Contract;
    using Zallevia.ComponentData.Contract.Device;

    public abstract class AsyncAction : IAsyncAction<DeviceProgress>
    {
        protected AsyncAction(LocalizedString name)
        {
            this.Name = name;
        }

        public LocalizedString Name { get; }

        public abstract Task ExecuteAsync(CancellationToken ct, IAsyncProgress<DeviceProgress> progress);
    }

    public abstract class AsyncAction<T> : AsyncAction
    {
        protected AsyncAction(LocalizedString name, T item)
            : base(name)
        {
            this.Item = item;
        }

        public T Item { get; }
    }
}
