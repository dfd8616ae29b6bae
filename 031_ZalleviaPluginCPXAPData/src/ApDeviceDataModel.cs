/*
 * Supplies a device data model on top of the legacy-typed APDD data model, exposing product
 * metadata read from the product definition and the device's identity parameters. The current
 * variant is resolved lazily from the chosen variant, the initial order code or the default
 * variant, and is then stored back. After the base class loads parameters, the override scans them
 * once and caches the firmware, product key, serial number, AP lib, hardware and ASIC hardware
 * version parameters. Until that load has run, those properties are null and no read-only project
 * address is reported.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Zallevia.Plugin.CPX_AP.Common.Properties;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Commissioning.DataModel;
using Zallevia.Commissioning.DataModel.Apdd;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;

namespace Zallevia.Plugin.CPX_AP.Data
{
    public class ApDeviceDataModel : ApddDataModel, IApDeviceDataModel
    {
        /// <summary>
        /// Always passes the legacy model type to the base; the base data model is optional and may
        /// be null.
        /// </summary>
        public ApDeviceDataModel(IDataModel? baseDataModel = null) : base(PredefinedDataModelType.Legacy, baseDataModel)
        {
        }

        /// <summary>
        /// Reading this property has a side effect: when no variant is set, it assigns one to
        /// VariantDefinition, so later reads return that stored variant.
        /// </summary>
        public IVariantDefinition? CurrentVariantDefinition
        {
            get
            {
                var variantDefinition = VariantDefinition;
                // Without a chosen variant: the variant of the order code the model was created for, else the default one.
                var moduleCode = variantDefinition == null
                    ? (GetVariantDefinitions().FirstOrDefault(v => v.GetOrderCode() == InitialOrderCode) ?? ProductDefinition.GetDefaultVariantDefinition()).GetModuleCode()
                    : variantDefinition.GetModuleCode();

                // Guarantee not null CurrentVariantDefinition
                if (VariantDefinition == null)
                {
                    // The lookup is by module code, not by order code, so if several variants
                    // share a module code the first of them is stored. First throws when no
                    // variant has that module code.
                    VariantDefinition = GetVariantDefinitions().First(v => v.GetModuleCode() == moduleCode);
                }

                return VariantDefinition;
            }
        }

        /// <inheritdoc />
        public string Description => CurrentVariantDefinition!.Description.Value;

        /// <inheritdoc />
        public string ProductFamily => ProductDefinition.GetProductFamily();
        
        /// <inheritdoc />
        public ushort ProductCategory => ProductDefinition.GetProductCategory() ?? 0;

        /// <inheritdoc />
        public int VendorId => ProductDefinition.GetVendorID() ?? 0;

        /// <inheritdoc />
        public int StartupParameterSize
        {
            get
            {
                // The product definition reports its size wrapped in a meta-info object; only its
                // StartupParameterSize value is returned.
                var startUpParameterSizeInBytes = ProductDefinition.GetProductMetaInfoStartupParameterSize();
                return startUpParameterSizeInBytes.StartupParameterSize;
            }
        }
        
        /// <inheritdoc />
        public string DeviceDescriptionFileVersion => ProductDefinition.GetProductDefinitionFileVersion();

        /// <inheritdoc />
        public IParameter? ProductKeyParameter { get; private set; }
        
        /// <inheritdoc />
        public IParameter? SerialNumberParameter { get; private set; }
        
        /// <inheritdoc />
        public IParameter? ApLibVersionParameter { get; private set; }
        
        /// <inheritdoc />
        public IParameter? FirmwareVersionParameter { get; private set; }
        
        /// <inheritdoc />
        public IParameter? HardwareVersionParameter { get; private set; }
        
        /// <inheritdoc />
        public IParameter? ApAsicHardwareVersionParameter { get; private set; }

        /// <inheritdoc />
        public IReadOnlyList<IParameter>? GetDeviceParameters(System.Func<IParameter, bool>? filter = null)
        {
            var parameters = GetParameters(false);
            // A null parameter list is returned as is. Without a filter the list from
            // GetParameters is returned directly; with a filter a new list is built.
            if (filter != null && parameters != null)
            {
                parameters = parameters.Where(filter).ToList();
            }

            return parameters;
        }

        /// <inheritdoc />
        public byte[] GetApddRawData()
        {
            // The Firmware container wins. The Default one is used when the Firmware container is
            // missing or its content is null, and then it must exist.
            return GetDataContainerByProductDescriptionKey("Firmware")?.GetContent() ??
                   GetDataContainerByProductDescriptionKey("Default").GetContent();
        }

        /// <inheritdoc />
        public IProductDefinition GetPrioritizedInterpreter()
        {
            // There is a single product definition here, so it serves as the prioritized
            // interpreter and as the source of channel definitions.
            return ProductDefinition;
        }

        /// <inheritdoc />
        public IReadOnlyList<IChannelDefinition> GetPrioritizedChannelDefinitions(IVariantDefinition? deviceVariantDefinition)
        {
            return ProductDefinition.GetVariantSpecificChannelDefinitions(deviceVariantDefinition);
        }
        

        /// <inheritdoc />
        public override IEnumerable<IParameterAddress> ReadOnlyParameterAddressesNeededInProjectDataModel
        {
            get
            {
                // Stays empty until OnParametersLoaded has found a firmware version parameter.
                if (FirmwareVersionParameter != null)
                {
                    var addresses = new[] { FirmwareVersionParameter.ParameterAddress };
                    return addresses;
                }

                return Enumerable.Empty<IParameterAddress>();
            }
        }

        protected override void OnParametersLoaded(ILookup<IParameterAddress, IParameter> parameters)
        {
            // The base handling runs first, so base state is loaded before the cached parameter
            // properties are set.
            base.OnParametersLoaded(parameters);
            // Flattens the lookup groups; for each kind the first matching parameter in group
            // order wins, and a kind with no match leaves its property null.
            var parameterList = parameters.SelectMany(x => x).ToList();
            FirmwareVersionParameter = parameterList.FirstOrDefault(r => r.ParameterDefinition.IsFirmwareVersionParameter());
            ProductKeyParameter = parameterList.FirstOrDefault(r => r.ParameterDefinition.IsProductKeyParameter());
            SerialNumberParameter = parameterList.FirstOrDefault(r => r.ParameterDefinition.IsFieldbusSerialNumberParameter());
            ApLibVersionParameter = parameterList.FirstOrDefault(r => r.ParameterDefinition.IsLibApVersionParameter());
            HardwareVersionParameter = parameterList.FirstOrDefault(r => r.ParameterDefinition.IsHardwareVersionParameter());
            ApAsicHardwareVersionParameter = parameterList.FirstOrDefault(r => r.ParameterDefinition.IsApAsicHardwareVersionParameter());
        }

        /// <summary>
        /// The new keyword hides the base class event. Handlers that subscribe through a base-typed
        /// reference attach to the base event and are not reached by OnPropertyChanged here.
        /// </summary>
        public new event System.ComponentModel.PropertyChangedEventHandler? PropertyChanged;
        /// <summary>
        /// CallerMemberName fills in the calling property's name when no name is passed.
        /// </summary>
        [NotifyPropertyChangedInvocator] protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null) => PropertyChanged?.Invoke(this, new(propertyName));
    }
}
