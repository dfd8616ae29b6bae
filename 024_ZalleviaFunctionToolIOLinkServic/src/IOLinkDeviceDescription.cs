/*
 * Extends DeviceDescription so that its Action property offers install or uninstall depending on
 * IsLocal, and adds hooks that the owning repository sets: GetRepository, GetOrderCode,
 * InternalDeviceId and RedfreshDetailsRemotely. Both nested actions resolve the repository through
 * GetRepository when they run and pass the description itself to its install or uninstall method.
 * Details are fetched remotely whenever they are read while still default and a refresh hook is
 * set.
 */
namespace Zallevia.FunctionTool.IOLinkServices
{
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Zallevia.Common.Contract;
    using Zallevia.ComponentData.Contract.Device;
    using Zallevia.ComponentData.Device;
    using Zallevia.ProductDefinition.IoddHandling.IODD_generic;

    public class IOLinkDeviceDescription : DeviceDescription
    {
        public IOLinkDeviceDescription()
        {
            // New instances start with InstallAction; the action switches only once an IsLocal
            // change is raised.
            this.Action = new InstallAction(this);
        }

        public IOLinkDeviceDescription(System.Guid id)
            : base(id)
        {
            this.Action = new InstallAction(this);
        }

        public static IOLinkDeviceDescription Create(DeviceDescriptionData data, Dictionary<object, object> importCache = null, System.Func<Zallevia.ComponentData.Contract.ItemData, System.Guid> idOverrideFunc = null)
        {
            IOLinkDeviceDescription result = new IOLinkDeviceDescription();
            // Create goes through the parameterless constructor, so the data is imported after
            // Action has been set to InstallAction.
            result.ImportData(data, importCache, idOverrideFunc);
            return result;
        }

        protected override void RaisePropertyChanged(string propertyName = null)
        {
            // Action is replaced before the base raises the event, so handlers of the IsLocal
            // change already see the matching action: local descriptions get UninstallAction, all
            // others InstallAction.
            if (propertyName == nameof(this.IsLocal))
            {
                IAsyncAction<DeviceProgress> action = !this.IsLocal
                    ? new InstallAction(this)
                    : (IAsyncAction<DeviceProgress>)new UninstallAction(this);
                this.Action = action;
            }

            base.RaisePropertyChanged(propertyName);
        }

        /// <summary>
        /// The nested actions never read this property; they resolve the repository through
        /// GetRepository.
        /// </summary>
        public IOLinkDeviceRepository Repository { get; set; }

        public System.Func<IOLinkDeviceRepository> GetRepository { get; set; }

        public System.Func<DeviceVariantT, string> GetOrderCode { get; set; }

        public int InternalDeviceId { get; set; }

        public System.Func<System.Globalization.CultureInfo, Task> RedfreshDetailsRemotely { get; set; }

        public override async Task<string> GetDetailsAsync(System.Globalization.CultureInfo culture)
        {
            // Without a RedfreshDetailsRemotely hook, default details are returned as they are.
            if (this.Details.IsDefault && this.RedfreshDetailsRemotely != null)
            {
                await this.RedfreshDetailsRemotely(culture);
            }

            return this.Details.GetValue(culture);
        }

        private class InstallAction : AsyncAction<IOLinkDeviceDescription>
        {
            private static readonly LocalizedString Title = Properties.Resources.IOL_Install;

            public InstallAction(IOLinkDeviceDescription deviceDescription)
                : base(Title, deviceDescription)
            {
            }

            public override Task ExecuteAsync(CancellationToken ct, IAsyncProgress<DeviceProgress> progress)
            {
                // If GetRepository is unset or returns null, the action completes at once without
                // doing anything.
                return this.Item.GetRepository?.Invoke()?.InstallDeviceDescriptionAsync(this.Item, ct, progress) ?? Task.CompletedTask;
            }
        }

        private class UninstallAction : AsyncAction<IOLinkDeviceDescription>
        {
            private static readonly LocalizedString Title = Properties.Resources.IOL_Uninstall;

            public UninstallAction(IOLinkDeviceDescription deviceDescription)
                : base(Title, deviceDescription)
            {
            }

            public override Task ExecuteAsync(CancellationToken ct, IAsyncProgress<DeviceProgress> progress)
            {
                return this.Item.GetRepository?.Invoke()?.UninstallDeviceDescriptionAsync(this.Item, ct, progress) ?? Task.CompletedTask;
            }
        }
    }
}
