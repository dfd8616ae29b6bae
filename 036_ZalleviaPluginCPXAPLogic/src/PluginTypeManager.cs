/*
 * Determines which plugin type applies to the device and publishes it as Type. The type comes from
 * the device description looked up by the main engineering component's order code for the current
 * UI culture. AP_I is promoted to AP_A when any mapped device belongs to the CPX-AP-A family.
 * Initialize resets the type to Undefined and computes it once, and each type request recomputes
 * it before answering. Changes raise PropertyChanged and a PluginTypeChanged message with the old
 * and new values.
 */
using System.Linq;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.DeviceDescription;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using JetBrains.Annotations;

namespace Zallevia.Plugin.CPX_AP.Logic
{
    public class PluginTypeManager : ObservableBase, IPluginTypeManager, INeedDeviceComponentConfigurationManager, INeedComponentManager,
        INeedApDeviceDescriptionProxy
    {
        #region Fields

        private bool _isInitialized;
        private ApPluginType _type;

        #endregion

        #region Properties

        
        public ApPluginType Type
        {
            get => _type;
            private set
            {
                // Same-value assignments return early, so no log, notification or message is
                // produced.
                if (value == _type)
                {
                    return;
                }

                var oldType = _type;
                _type = value;

                Messenger?.Logger?.Debug($"Plugin type set to: {value} (old: {oldType})");

                OnPropertyChanged(nameof(Type));

                Messenger?.Send(MessageTypes.PluginTypeChanged, this, new Interfaces.Messenger.MessageArgs.DataChangedMessageArgs<ApPluginType>(oldType, _type, LoggingLevel.Debug, $"{nameof(PluginTypeManager)} changed plugin type to: {_type}"));
            }
        }

        #endregion

        #region IPluginTypeManager Member

        public  void Initialize()
        {
            if (_isInitialized)
            {
                return;
            }

            // If the refresh below finds no component or description, the type stays Undefined.
            Type = ApPluginType.Undefined;
            RefreshPluginType();
            Messenger?.RegisterRequest<ApPluginType>(MessageTypes.PluginTypeRequest, OnPluginTypeRequest);

            _isInitialized = true;
        }

        private void RefreshPluginType()
        {
            var mainEngineeringComponent = DeviceComponentConfigurationManager.Value.MainEngineeringComponent?.ExportData();
            // Without a main component or a matching description the refresh returns, and Type
            // keeps whatever value it already had.
            if (mainEngineeringComponent is null)
            {
                return;
            }

            var deviceDescription = ApDeviceDescriptionProxy.Value.GetLatestApDeviceDescriptionForCulture(mainEngineeringComponent.Product.OrderCode,
                                                                                     System.Globalization.CultureInfo.CurrentUICulture, true);
            if (deviceDescription is null)
            {
                return;
            }
            // The setter runs here and possibly again below. A device that was AP_A and still
            // resolves to AP_A therefore sends two PluginTypeChanged messages, AP_A to AP_I and
            // then AP_I to AP_A.
            Type = deviceDescription.ProductDefinition.GetAssociatedPluginType();
            if (Type == ApPluginType.AP_I)
            {
                // The family string is compared with ordinal string equality, so any other
                // spelling leaves the type at AP_I.
                if (DeviceComponentConfigurationManager.Value.DeviceComponentMapping.Values.Any(x => x.ProductFamily == "CPX-AP-A"))
                {
                    Type = ApPluginType.AP_A;
                }
            }
        }

        private void OnPluginTypeRequest(object sender, Commissioning.Common.Interfaces.Messenger.RequestMessageArgs<ApPluginType> args)
        {
            // Refreshes first, so the answer reflects the configuration at request time and may
            // itself send a PluginTypeChanged message.
            RefreshPluginType();
            args?.AnswerMethod?.Invoke(Type);
        }

        protected override  void DisposeManaged()
        {
           base.DisposeManaged();
            Messenger?.DeregisterRequest<ApPluginType>(MessageTypes.PluginTypeRequest, OnPluginTypeRequest);
        }

        public IMessenger Messenger { get; set; }

        #endregion

        public ILazyRequest<IDeviceComponentConfigurationManager> DeviceComponentConfigurationManager { get; [UsedImplicitly] set; }
        public ILazyRequest<IComponentManager> ComponentManager { get; set; }
        public ILazyRequest<IApDeviceDescriptionProxy> ApDeviceDescriptionProxy { get; set; }
    }
}
