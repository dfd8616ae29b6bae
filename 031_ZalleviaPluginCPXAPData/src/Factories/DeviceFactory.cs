/*
 * Creates ApDevice objects either from a device description or from an existing data model. The
 * description path first adds a device data model through the data model manager and then takes
 * the data model path. That path looks up image markup, finds the model's position in the manager,
 * moves it to a requested index when the move succeeds, and builds the ApDevice with that
 * position. Logging is optional: the logger is resolved from Logging on first use, and each log
 * call is skipped while it is null.
 */
using System;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Common.Contract.Log;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Common.Properties;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.DeviceDescription;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Factories;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.VariantDefinition;

namespace Zallevia.Plugin.CPX_AP.Data.Factories
{
    public class DeviceFactory : IDeviceFactory
    {
        [CanBeNull]
        private readonly ILazyRequest<IMessenger> _messenger;
        private readonly ILazyRequest<IApDataModelManager> _apDataModelManager;
        private readonly ILazyRequest<IXamlMarkupProvider> _xamlMarkupProvider;

        public DeviceFactory([CanBeNull] ILazyRequest<IMessenger> messenger,
                             ILazyRequest<IApDataModelManager> apDataModelManager,
                             [CanBeNull] ILazyRequest<IXamlMarkupProvider> xamlMarkupProvider)
        {
            this._messenger = messenger;
            this._apDataModelManager = apDataModelManager ?? throw new ArgumentNullException(nameof(apDataModelManager));
            this._xamlMarkupProvider = xamlMarkupProvider;
        }

        private ILogAdapter _logger;
        /// <summary>
        /// Only a non-null logger is cached, so while Logging is unset the lookup is retried on
        /// every access.
        /// </summary>
        private ILogAdapter Logger => this._logger ?? (this._logger = this.Logging?.Value.GetLogger(this.GetType().ToString()));
        public ILazyRequest<ILogging> Logging { get; set; }

        public IApDevice CreateDevice(string orderCode, IApDeviceDescription deviceDescription, int? index)
        {
            if (deviceDescription == null)
            {
                throw new ArgumentNullException(nameof(deviceDescription));
            }

            this.Logger?.Debug("Creating device (order code: " + orderCode + ") ...");

            // The data model is added before the device exists, so the overload below can find its
            // position with IndexOf.
            var deviceDataModel = this._apDataModelManager.Value.AddDeviceDataModel(orderCode, deviceDescription, index, false);
            return this.CreateDevice(deviceDataModel, index);
        }

        public IApDevice CreateDevice(IApDeviceDataModel deviceDataModel, int? index)
        {
            if (deviceDataModel == null)
            {
                throw new ArgumentNullException(nameof(deviceDataModel));
            }

            this.Logger?.Debug($"Creating device (module code: {deviceDataModel.CurrentVariantDefinition.GetModuleCode()}) ...");

            this.GetImageInfo(deviceDataModel.ProductFamily, deviceDataModel.CurrentVariantDefinition.GetOrderCode(), deviceDataModel.CurrentVariantDefinition.GetModuleCode(), out var imageBytes, out var imageType);

            // Add to data model update its index because DataModel interface has no Index.
            int indexOfDataModel = this._apDataModelManager.Value.IndexOf(deviceDataModel);

            // Move the data model if the index is not the requested one.
            if (index.HasValue && indexOfDataModel != index.Value && this._apDataModelManager.Value.MoveDataModel(indexOfDataModel, index.Value, true))
            {
                indexOfDataModel = index.Value;
            }

            var device = new ApDevice(this._messenger, deviceDataModel, indexOfDataModel, imageBytes, imageType);

            this.Logger?.Debug($"Created device (module code: {deviceDataModel.CurrentVariantDefinition.GetModuleCode()}).");
            return device;
        }

        private void GetImageInfo(string productFamily, string orderCode, uint moduleCode, out byte[] imageBytes, out DeviceImageType imageType)
        {
            imageBytes = null;
            // These defaults, a Png type with no bytes, are what callers get when no markup is
            // found.
            imageType = DeviceImageType.Png;

            if (this._xamlMarkupProvider != null && this._xamlMarkupProvider.Value.TryGetXamlMarkup(productFamily, orderCode, out var xamlMarkup))
            {
                imageType = DeviceImageType.XamlMarkup;
                // The markup text is stored as UTF-8 bytes and tagged XamlMarkup instead of Png.
                imageBytes = System.Text.Encoding.UTF8.GetBytes(xamlMarkup);
            }
            else
            {
                var msg = $"Missing image for device with module code: {moduleCode}";
                // When the helper does not run the throwing callback, execution goes on to the
                // warning and the device is created without image bytes.
                DebugHelper.IfDebugAndNotBuildServerOrUnitTest(() => { throw new Exception(msg); });
                this.Logger?.Warn(msg);
            }
        }
    }
}
