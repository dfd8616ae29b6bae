using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Numerics;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Parameters.TransientDefinitionFreeParameter;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.GeneratorClasses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger.MessageArgs;
using Zallevia.Plugin.CPX_AP.Logic.Communication.Parametrization;
using Zallevia.ComponentData.Contract;
using IApDevice = Zallevia.Plugin.CPX_AP.Interfaces.Data.IApDevice;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.ParamCtx
{
    /// <summary>
    /// ViewModel that handles module's device parameters.
    /// </summary>
    public class ParamCtxDeviceParametersViewModel : DeviceParametersViewModelBase
    {
        /// <summary>
        /// Filled by CreateDeviceParameterWrapper for every MD5-checked parameter, so a lock or
        /// unlock message reaches all of them at once.
        /// </summary>
        private List<LockableParameterWrapper> _safetyParameterWrappers = new List<LockableParameterWrapper>();
        private TransientDefinitionFreeParameter<EnumEntry>? _variantSwitchParameter;
        private TransientDefinitionFreeParameterWrapper? _variantSwitchParameterWrapper;

        /// <inheritdoc />
        protected override void Initialize()
        {
            // The base generates the parameters and their wrappers, so the variant parameter
            // exists only after this call and the cleanup below can act on it.
            base.Initialize();

            // Parameters are generated in base class, let's apply additional settings
            CleanupVariantSelectionParameter();
        }

        /// <inheritdoc />
        protected override bool IsDeviceParameterDisplayed(IParameter parameter)
        {
            // Read-only or non-writable parameters are not shown, because this screen only lists
            // editable values.
            return parameter != null && parameter.IsReadable && parameter.ParameterDefinition.IsWritable;
        }

        /// <param name="parameter">Parameter of device. It cannot be null.</param>
        /// <inheritdoc />
        protected override object CreateDeviceParameterWrapper(IParameter parameter)
        {
            if (parameter.ParameterDefinition.IsVariantSwitchParameter())
            {
                if (_variantSwitchParameter != null)
                {
                    _variantSwitchParameter.PropertyChanged -= VariantSwitchParameterOnPropertyChanged;
                    _variantSwitchParameter = null;
                }

                var enumEntries = new List<EnumEntry>();
                // The enum definition and its entries list are built together: the entries
                // reference enumDef and the list, and the list is filled only after the definition
                // exists.
                var enumDef = new GeneratorEnumDataTypeDefinition(
                    uint.MaxValue,
                    parameter.DataTypeDefinition.Name,
                    enumEntries,
                    parameter.DataTypeDefinition,
                    new List<IPropertyDefinitionAttribute>());
                CreateEnumEntries(ApDevice.Value.Variants, enumDef, enumEntries);
                _variantSwitchParameter = new TransientDefinitionFreeParameter<EnumEntry>(
                    parameter.Name,
                    parameter.Description,
                    parameter.ParameterAddress,
                    enumDef,
                    true,
                    null,
                    null);
                // The value is set from the module code before the change handler is attached, so
                // this initial selection is not written back to the device.
                UpdateVariantSwitchParameterValue();
                // Attached after the initial value so that it does not trigger a write to the
                // device, but before the cleanup so that an OE to non-OE switch is written.
                _variantSwitchParameter.PropertyChanged += VariantSwitchParameterOnPropertyChanged;
                CleanupVariantSelectionParameter();
                _variantSwitchParameterWrapper = new TransientDefinitionFreeParameterWrapper(_variantSwitchParameter);
                return _variantSwitchParameterWrapper;
            }

            // Handling MD5 checked safety parameter (needs to be locked by the simulation logic)
            if (Md5CheckedParameterWriter.IsMD5Parameter(parameter))
            {
                // The wrapper is kept so it can be locked later by a LockSafetyParametersUserInput
                // message.
                var wrapper = new LockableParameterWrapper(parameter, null);
                _safetyParameterWrappers.Add(wrapper);
                return wrapper;
            }

            return base.CreateDeviceParameterWrapper(parameter);
        }

        /// <summary>
        /// Variant switch parameter changed and needs an adecut reaction.
        /// </summary>
        private void VariantSwitchParameterOnPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(TransientDefinitionFreeParameter<EnumEntry>.Value))
            {
                // Must obey data type of real `variant_switch` parameter, but effectively must be the same
                var varSwitchParam = (TransientDefinitionFreeParameter<EnumEntry>)sender!;
                BigInteger moduleCode = varSwitchParam.Value.Index;

                if (ApDevice.Value.VariantSwitchParameter.DataTypeDefinition is IEnumDataTypeDefinition)
                {
                    // A code with no matching entry gives null, which is then passed to SetAs.
                    var enumEntry = ApDevice.Value.VariantSwitchParameter.LegalPossibilities.Cast<EnumEntry>().ToArray().FirstOrDefault(x => x.Index == moduleCode);
                    ApDevice.Value.VariantSwitchParameter.SetAs(enumEntry);
                }
                else
                {
                    // I have tried to assign `enumEntry` directly (not only module code) to real parameter
                    // but this sets the wrong value to parameter. It looks like it sets algorithm index (twice)
                    // because `UseBestFitAlgorithmUtil.ConvertGivenValueToBestFitValue` receives different value
                    // on start then it should (enum string, but integer is expected)
                    // For now, to keep IPE interface generic, we convert just module code instead.
                    ApDevice.Value.VariantSwitchParameter.SetAs((uint)moduleCode);
                }
            }
        }

        /// <summary>
        /// Generates enum entries for parameter used for variant switching.
        /// </summary>
        private static void CreateEnumEntries(IEnumerable<IVariantDefinition> variants, IEnumDataTypeDefinition enumDef, List<EnumEntry> enumEntries)
        {
            if (enumDef is null) throw new ArgumentNullException(nameof(enumDef));
            if (enumEntries is null) throw new ArgumentNullException(nameof(enumEntries));

            // Sorted by module code so the list shows variants in code order, regardless of the
            // order they are defined in.
            foreach (var variant in variants.OrderBy(x => x.GetModuleCode()))
            {
                var variantName = variant.Name.Value;
                // A name such as "<order code> <text>" is shown as "<text>"; a name without the
                // order code prefix is kept unchanged.
                if (variantName.StartsWith(variant.GetOrderCode()))
                {
                    variantName = variantName.Remove(0, variant.GetOrderCode().Length).Trim();
                }
                enumEntries.Add(new EnumEntry(
                    new BigInteger(variant.GetModuleCode()),
                    variantName,
                    enumEntries,
                    enumDef));
            }
        }

        /// <inheritdoc />
        protected override void RegisterMessenger(IMessenger? messenger)
        {
            base.RegisterMessenger(messenger);

            // Register to changes of current selected ApDevice
            messenger?.Register<DataChangedMessageArgs<IEngineeringComponent>>(MessageTypes.ApMasterEngineeringComponentChanged, OnApMasterChanged);

            // Register to get information from simulation logic about the lock state of safety parameters from UI
            messenger?.Register<DataMessageArgs<bool>>(MessageTypes.LockSafetyParametersUserInput, LockSafetyParametersUserInput);
        }

        /// <summary>
        /// Gets called when the current selected AP Device is changed.
        /// </summary>
        private void OnApMasterChanged(object sender, DataChangedMessageArgs<IEngineeringComponent> args)
        {
            CleanupVariantSelectionParameter();
        }

        /// <inheritdoc />
        protected override void DeregisterMessenger(IMessenger? messenger)
        {
            // Deregister message to avoid memory leaks
            messenger?.Deregister<DataChangedMessageArgs<IEngineeringComponent>>(MessageTypes.ApMasterEngineeringComponentChanged, OnApMasterChanged);
            messenger?.Deregister<DataMessageArgs<bool>>(MessageTypes.LockSafetyParametersUserInput, LockSafetyParametersUserInput);

            base.DeregisterMessenger(messenger);
        }

        /// <summary>
        /// Simulation logic needs to be able to open/close safety export.
        /// </summary>
        private void LockSafetyParametersUserInput(object sender, DataMessageArgs<bool> args)
        {
            // Each message sets the lock state of every safety wrapper created so far to
            // args.Data.
            foreach (var wrapper in _safetyParameterWrappers)
            {
                wrapper.SetLocked2(args.Data);
            }
        }

        /// <inheritdoc />
        protected override void OnApDeviceChanged(ILazyRequest<IApDevice> oldDevice, ILazyRequest<IApDevice> newDevice)
        {
            base.OnApDeviceChanged(oldDevice, newDevice);
            // Re-run the variant cleanup, because whether OE variants are allowed depends on the
            // current device context.
            CleanupVariantSelectionParameter();
        }

        /// <summary>
        /// Remove virtual illegal possibilities. There are not supported. Remove also other illegal possibilities and select the best fitting non oe variant.
        /// </summary>
        private void CleanupVariantSelectionParameter()
        {
            if (_variantSwitchParameter == null)
            {
                return;
            }

            // Taken as a snapshot, so adding illegal possibilities below does not change the
            // collection being looped over.
            var legalPossibilities = _variantSwitchParameter.LegalPossibilities.Cast<EnumEntry>().ToArray();
            var oeVariants = legalPossibilities.Where(x => Zallevia.Plugin.CPX_AP.Interfaces.VariantDefinitionExtensions.IsOEVariant(x.Name.Value, out _));

            // Different AP devices require different switching behavior. AXC F XF are not supporting OE variants.
            // Checking the EcBus within Ethernet does not work, since this would be a AXC F XF.
            // => Currently checking for AXC F XF.
            Zallevia.ComponentData.Contract.IComponent? apMaster = null;
            // The request callback sets apMaster. If there is no messenger or no reply, apMaster
            // stays null and all OE variants are allowed again.
            Messenger?.SendRequest<IEngineeringComponent>(MessageTypes.ApMasterEngineeringComponentRequest, this, new RequestMessageArgs<IEngineeringComponent>(
                (apMasterComp) =>
                {
                    apMaster = apMasterComp?.Component;
                }
            ));
            var ecBusComponent = apMaster?.GetEcBusInterfaceComponent();
            // Having an EcBus interface marks a master that does not support OE variants. There,
            // an OE selection is switched to its non-OE counterpart and OE variants are blocked.
            if (ecBusComponent != null)
            {
                var currentVariant = (EnumEntry)_variantSwitchParameter.ObjectValue;
                if (currentVariant != null)
                {
                    // Convert back to normal variant if it is supported.
                    if (Zallevia.Plugin.CPX_AP.Interfaces.VariantDefinitionExtensions.IsOEVariant(currentVariant.Name.Value, out string nonOeVariantName))
                    {
                        // Matched by display name, which is why CreateEnumEntries strips the order
                        // code the same way for every entry.
                        var nonOeVariant = legalPossibilities.FirstOrDefault(x => x.Name.Value == nonOeVariantName);
                        if (nonOeVariant != null)
                        {
                            // This assignment happens while the change handler is attached, so the
                            // real variant switch parameter is written too.
                            _variantSwitchParameter.ObjectValue = nonOeVariant;
                        }
                        else
                        {
                            Messenger?.Logger?.Warn("Failed to revert to non OE variant.", "");
                        }
                    }
                }

                foreach (var oeVariant in oeVariants)
                {
                    // Marked illegal only after the current value has been moved off any OE
                    // variant.
                    _variantSwitchParameter.AddIllegalPossibility(oeVariant);
                }
            }
            else
            {
                // Without an EcBus interface every variant is allowed, which also undoes
                // restrictions left over from a previous master.
                _variantSwitchParameter.RemoveAllIllegalPossibilities();
            }
        }

        /// <summary>
        /// Sets variant switch parameter enum value according to specified module code.
        /// </summary>
        private void UpdateVariantSwitchParameterValue()
        {
            if (_variantSwitchParameter == null)
            {
                return;
            }

            var moduleCode = ApDevice.Value.ModuleCode;
            // Entries are indexed by module code. If the code is unknown, null is passed to SetAs.
            var enumEntry = _variantSwitchParameter.LegalPossibilities.OfType<EnumEntry>().FirstOrDefault(x => x.Index == moduleCode);
            _variantSwitchParameter.SetAs(enumEntry);
        }

        /// <inheritdoc />
        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            _variantSwitchParameter = null;
            // Any later lock message would now throw, so the messenger must be deregistered before
            // this runs.
            _safetyParameterWrappers = null!;
        }
    }
}
