// The formulas of the drive logics: the CMMT-AS ones of 053 derive from these and name the addresses, enumeration entries
// and pages; CmmtAsFormulasManager creates them. Each base holds the calculation; the device names what it is
// calculated on. Texts come from the drives localisation (065) where it has one for the formula.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.LogicBase.Helpers;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.LogicBase.Formulas
{
    /// <summary>Helpers the device formulas share.</summary>
    internal static class DeviceFormulaHelper
    {
        /// <summary>Only a change of the value, or a full recalculation (empty name), is calculated.</summary>
        public static bool IsValueChange(string propertyName) => propertyName == nameof(ICalculatable.ObjectValue) || propertyName == string.Empty || propertyName == null;

        /// <summary>An action that opens a page of the tool ("local:{root}/{page}").</summary>
        public static AdditionalAction NavigateAction(ILogic logic, string keyText, string messageText, string root, string page)
        {
            return new AdditionalAction(keyText, messageText,
                () => logic?.HostServicesProvider?.GetNavigationService()?.NavigateToAsync(new Uri($"local:{root}/{page}")));
        }

        /// <summary>The item of a dictionary list head for the index; the item is added to the head when it is missing.</summary>
        public static IToolValue GetDictionaryItem(ILogic logic, InternalParameterAddress head, ushort index)
        {
            if (logic == null || head == null)
            {
                return null;
            }

            var appendix = index.ToString(CultureInfo.InvariantCulture);
            var item = logic.GetToolValue(head.GetInternalParameterAddressWithAppendix(appendix));
            if (item == null)
            {
                logic.GetToolValue(head)?.AddDictionaryItemForDictionaryListHeads(appendix);
                item = logic.GetToolValue(head.GetInternalParameterAddressWithAppendix(appendix));
            }

            return item;
        }

        /// <summary>The first parameter whose value is the entry looked for.</summary>
        public static IToolParameter FindConfigured(IEnumerable<IToolParameter> parameters, EnumEntry entry)
        {
            return parameters?.FirstOrDefault(p => p != null && Equals(p.ObjectValue as EnumEntry, entry));
        }

        /// <summary>Feed constant = 1000 * numerator / denominator (as AxisFeedConstantEncoder3Formula of 053).</summary>
        public static void CalculateFeedConstant(Formula formula, IToolParameter numerator, IToolParameter denominator, IToolValue target)
        {
            if (target != null)
            {
                target.ReinitGroup = ReInitGroupHelper.GetStrongestReInitGroup(numerator, denominator);
            }

            if (numerator != null && denominator != null && target != null)
            {
                target.SetAs(1000d * numerator.GetAs<uint>() / denominator.GetAs<uint>());
            }
        }

        /// <summary>Splits the feed constant into numerator and denominator (as AxisFeedConstantEncoder3ReverseFormula of 053).</summary>
        public static void SplitFeedConstant(IMessenger messenger, IToolValue input, IToolParameter numerator, IToolParameter denominator)
        {
            if (input == null || input.HasErrors)
            {
                return;
            }

            var fraction = new ContinuedFraction(input.GetAs<double>() / 1000d);
            var limited = fraction.GetBestApproximation(131072u, 131072u);
            var original = fraction.GetOriginalFraction();
            input.ReinitGroup = ReInitGroupHelper.GetStrongestReInitGroup(numerator, denominator);
            if (limited.Numerator != original.Numerator || limited.Denominator != original.Denominator)
            {
                var newValue = (double)limited.Numerator / limited.Denominator * 1000;
                messenger?.Send(MessageTypeDefines.ToolValueApproximated, new DataMessageArgs<Tuple<object, object, object>>(
                    new Tuple<object, object, object>(input.InternalParameterAddress, (double)original.Numerator / original.Denominator * 1000, newValue),
                    LoggingLevel.Information, "Feedconstant approximated"));
                input.SetAs(newValue);
            }

            numerator?.SetAs(limited.Numerator);
            denominator?.SetAs(limited.Denominator);
        }
    }

    /// <summary>Sets the unit parameters to the entries the active user unit maps them to.</summary>
    public abstract class ActiveUserUnitFormula : Formula
    {
        protected ActiveUserUnitFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {
        }

        /// <summary>(user unit, target parameter, entry the target takes for that user unit).</summary>
        protected abstract List<Tuple<EnumEntry, ParameterAddress, EnumEntry>> MappingList { get; }

        protected abstract ParameterAddress ActiveUserUnitParameterAddress { get; }

        protected override void Calculate(IEnumerable<IToolParameter> toolParametersInputs, IEnumerable<IToolValue> internalParametersInputs,
            IEnumerable<IToolParameter> toolParametersTargets, IEnumerable<IToolValue> internalParametersTargets, string addressString, string propertyName)
        {
            var userUnit = GetInputToolParameter(ActiveUserUnitParameterAddress)?.ObjectValue as EnumEntry;
            if (!DeviceFormulaHelper.IsValueChange(propertyName) || userUnit == null || MappingList == null)
            {
                return;
            }

            foreach (var mapping in MappingList.Where(m => Equals(m.Item1, userUnit)))
            {
                GetTargetToolParameter(mapping.Item2)?.SetAs(mapping.Item3);
            }
        }
    }

    public abstract class AxisFeedConstantEncoder1Formula : Formula
    {
        protected AxisFeedConstantEncoder1Formula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {
        }

        protected abstract ParameterAddress AxisFeedConstantEncoder1NumeratorValueParameterAddress { get; }
        protected abstract ParameterAddress AxisFeedConstantEncoder1DenominatorValueParameterAddress { get; }
        protected abstract InternalParameterAddress AxisFeedConstantEncoder1ValueParameterAddress { get; }

        protected override void Calculate(IEnumerable<IToolParameter> toolParametersInputs, IEnumerable<IToolValue> internalParametersInputs,
            IEnumerable<IToolParameter> toolParametersTargets, IEnumerable<IToolValue> internalParametersTargets, string addressString, string propertyName)
        {
            if (DeviceFormulaHelper.IsValueChange(propertyName))
            {
                DeviceFormulaHelper.CalculateFeedConstant(this, GetInputToolParameter(AxisFeedConstantEncoder1NumeratorValueParameterAddress),
                    GetInputToolParameter(AxisFeedConstantEncoder1DenominatorValueParameterAddress), GetTargetToolValue(AxisFeedConstantEncoder1ValueParameterAddress));
            }
        }
    }

    public abstract class AxisFeedConstantEncoder1ReverseFormula : Formula
    {
        protected AxisFeedConstantEncoder1ReverseFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {
        }

        protected abstract ParameterAddress AxisFeedConstantEncoder1NumeratorValueParameterAddress { get; }
        protected abstract ParameterAddress AxisFeedConstantEncoder1DenominatorValueParameterAddress { get; }
        protected abstract InternalParameterAddress AxisFeedConstantEncoder1ValueParameterAddress { get; }

        protected override void Calculate(IEnumerable<IToolParameter> toolParametersInputs, IEnumerable<IToolValue> internalParametersInputs,
            IEnumerable<IToolParameter> toolParametersTargets, IEnumerable<IToolValue> internalParametersTargets, string addressString, string propertyName)
        {
            if (DeviceFormulaHelper.IsValueChange(propertyName))
            {
                DeviceFormulaHelper.SplitFeedConstant(Messenger, GetInputToolValue(AxisFeedConstantEncoder1ValueParameterAddress),
                    GetTargetToolParameter(AxisFeedConstantEncoder1NumeratorValueParameterAddress), GetTargetToolParameter(AxisFeedConstantEncoder1DenominatorValueParameterAddress));
            }
        }
    }

    public abstract class AxisFeedConstantEncoder2Formula : Formula
    {
        protected AxisFeedConstantEncoder2Formula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {
        }

        protected abstract ParameterAddress AxisFeedConstantEncoder2NumeratorValueParameterAddress { get; }
        protected abstract ParameterAddress AxisFeedConstantEncoder2DenominatorValueParameterAddress { get; }
        protected abstract InternalParameterAddress AxisFeedConstantEncoder2ValueParameterAddress { get; }

        protected override void Calculate(IEnumerable<IToolParameter> toolParametersInputs, IEnumerable<IToolValue> internalParametersInputs,
            IEnumerable<IToolParameter> toolParametersTargets, IEnumerable<IToolValue> internalParametersTargets, string addressString, string propertyName)
        {
            if (DeviceFormulaHelper.IsValueChange(propertyName))
            {
                DeviceFormulaHelper.CalculateFeedConstant(this, GetInputToolParameter(AxisFeedConstantEncoder2NumeratorValueParameterAddress),
                    GetInputToolParameter(AxisFeedConstantEncoder2DenominatorValueParameterAddress), GetTargetToolValue(AxisFeedConstantEncoder2ValueParameterAddress));
            }
        }
    }

    public abstract class AxisFeedConstantEncoder2ReverseFormula : Formula
    {
        protected AxisFeedConstantEncoder2ReverseFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {
        }

        protected abstract ParameterAddress AxisFeedConstantEncoder2NumeratorValueParameterAddress { get; }
        protected abstract ParameterAddress AxisFeedConstantEncoder2DenominatorValueParameterAddress { get; }
        protected abstract InternalParameterAddress AxisFeedConstantEncoder2ValueParameterAddress { get; }

        protected override void Calculate(IEnumerable<IToolParameter> toolParametersInputs, IEnumerable<IToolValue> internalParametersInputs,
            IEnumerable<IToolParameter> toolParametersTargets, IEnumerable<IToolValue> internalParametersTargets, string addressString, string propertyName)
        {
            if (DeviceFormulaHelper.IsValueChange(propertyName))
            {
                DeviceFormulaHelper.SplitFeedConstant(Messenger, GetInputToolValue(AxisFeedConstantEncoder2ValueParameterAddress),
                    GetTargetToolParameter(AxisFeedConstantEncoder2NumeratorValueParameterAddress), GetTargetToolParameter(AxisFeedConstantEncoder2DenominatorValueParameterAddress));
            }
        }
    }

    public abstract class AxisFeedConstantEncoderEmulationFormula : Formula
    {
        protected AxisFeedConstantEncoderEmulationFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {
        }

        protected abstract ParameterAddress AxisFeedConstantEncoderEmulationNumeratorValueParameterAddress { get; }
        protected abstract ParameterAddress AxisFeedConstantEncoderEmulationDenominatorValueParameterAddress { get; }
        protected abstract InternalParameterAddress AxisFeedConstantEncoderEmulationValueParameterAddress { get; }

        protected override void Calculate(IEnumerable<IToolParameter> toolParametersInputs, IEnumerable<IToolValue> internalParametersInputs,
            IEnumerable<IToolParameter> toolParametersTargets, IEnumerable<IToolValue> internalParametersTargets, string addressString, string propertyName)
        {
            if (DeviceFormulaHelper.IsValueChange(propertyName))
            {
                DeviceFormulaHelper.CalculateFeedConstant(this, GetInputToolParameter(AxisFeedConstantEncoderEmulationNumeratorValueParameterAddress),
                    GetInputToolParameter(AxisFeedConstantEncoderEmulationDenominatorValueParameterAddress), GetTargetToolValue(AxisFeedConstantEncoderEmulationValueParameterAddress));
            }
        }
    }

    public abstract class AxisFeedConstantEncoderEmulationReverseFormula : Formula
    {
        protected AxisFeedConstantEncoderEmulationReverseFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {
        }

        protected abstract ParameterAddress AxisFeedConstantEncoderEmulationNumeratorValueParameterAddress { get; }
        protected abstract ParameterAddress AxisFeedConstantEncoderEmulationDenominatorValueParameterAddress { get; }
        protected abstract InternalParameterAddress AxisFeedConstantEncoderEmulationValueParameterAddress { get; }

        protected override void Calculate(IEnumerable<IToolParameter> toolParametersInputs, IEnumerable<IToolValue> internalParametersInputs,
            IEnumerable<IToolParameter> toolParametersTargets, IEnumerable<IToolValue> internalParametersTargets, string addressString, string propertyName)
        {
            if (DeviceFormulaHelper.IsValueChange(propertyName))
            {
                DeviceFormulaHelper.SplitFeedConstant(Messenger, GetInputToolValue(AxisFeedConstantEncoderEmulationValueParameterAddress),
                    GetTargetToolParameter(AxisFeedConstantEncoderEmulationNumeratorValueParameterAddress), GetTargetToolParameter(AxisFeedConstantEncoderEmulationDenominatorValueParameterAddress));
            }
        }
    }

    /// <summary>
    /// Writes which digital output is configured for a cam switch (its name, in the item of the cam's index of a dictionary
    /// list) and warns at the cam mode while the cam is active without an output, offering the digital I/O page.
    /// </summary>
    public abstract class CamConnectorFormula : Formula
    {
        protected CamConnectorFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {
        }

        protected abstract IEnumerable<ParameterAddress> DigitalOutputsParameterAddresses { get; }
        protected abstract EnumEntry EnumEntrySearchValue { get; }
        protected abstract EnumEntry EnumEntryModeInactiveValue { get; }
        protected abstract ParameterAddress CamModeParameterAddress { get; }
        protected abstract ushort ComponentIndexer { get; }
        protected abstract InternalParameterAddress DictionaryListHeadParameterAddress { get; }
        protected abstract string PageNavigationKey { get; }
        protected abstract string ParameterisationNavigationKey { get; }

        protected override void Calculate(IEnumerable<IToolParameter> toolParametersInputs, IEnumerable<IToolValue> internalParametersInputs,
            IEnumerable<IToolParameter> toolParametersTargets, IEnumerable<IToolValue> internalParametersTargets, string addressString, string propertyName)
        {
            if (!DeviceFormulaHelper.IsValueChange(propertyName) || DigitalOutputsParameterAddresses == null)
            {
                return;
            }

            var output = DeviceFormulaHelper.FindConfigured(DigitalOutputsParameterAddresses.Select(GetInputToolParameter), EnumEntrySearchValue);
            DeviceFormulaHelper.GetDictionaryItem(Logic, DictionaryListHeadParameterAddress, ComponentIndexer)?.SetAs(output?.Name ?? string.Empty);

            var camMode = GetInputToolParameter(CamModeParameterAddress);
            if (camMode == null)
            {
                return;
            }

            camMode.RemoveWarningPossibility(this);
            if (output == null && camMode.ObjectValue is EnumEntry mode && !Equals(mode, EnumEntryModeInactiveValue))
            {
                camMode.AddWarningPossibility(mode, this, DeviceFormulaHelper.NavigateAction(Logic, Translation.ParameterConflictResetText,
                    string.Join(Environment.NewLine, DigitalOutputsParameterAddresses.Select(GetInputToolParameter).Where(p => p != null).Select(p => p.ParameterIdentifier + ": " + p.Name)),
                    ParameterisationNavigationKey, PageNavigationKey));
            }
        }
    }

    /// <summary>
    /// The back-EMF constant of the motor from its torque constant: in SI units (V·s/rad and N·m/A) both have the same value.
    /// </summary>
    public abstract class EMKConstantFormula : Formula
    {
        protected EMKConstantFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {
        }

        protected abstract ParameterAddress TorqueConstantParameterAddress { get; }
        protected abstract InternalParameterAddress EMKConstantInternalParameterAddress { get; }

        protected override void Calculate(IEnumerable<IToolParameter> toolParametersInputs, IEnumerable<IToolValue> internalParametersInputs,
            IEnumerable<IToolParameter> toolParametersTargets, IEnumerable<IToolValue> internalParametersTargets, string addressString, string propertyName)
        {
            var torqueConstant = GetInputToolParameter(TorqueConstantParameterAddress);
            var emkConstant = GetTargetToolValue(EMKConstantInternalParameterAddress);
            if (DeviceFormulaHelper.IsValueChange(propertyName) && torqueConstant?.ObjectValue != null && emkConstant != null)
            {
                emkConstant.SetAs(torqueConstant.GetAs<double>());
            }
        }
    }

    /// <summary>
    /// Checks the homing method against the switches it needs: a method on the negative or positive limit switch needs that
    /// switch on a digital input or as hardware limit switch (and a valid limit switch configuration), a method on the
    /// reference switch needs the reference switch. A method whose switch is missing is marked as a warning possibility of
    /// the homing method, with actions that open the axis page (edit the homing method) or the digital I/O page (edit the
    /// limit switches).
    /// </summary>
    public abstract class HomingMethodFormula : Formula
    {
        protected HomingMethodFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {
        }

        protected abstract List<InternalParameterAddress> DigitalIoInternalParameterAddresses { get; }
        protected abstract List<ParameterAddress> DigitalIoParameterAddresses { get; }
        protected abstract ParameterAddress NegativeLimitParameterAddress { get; }
        protected abstract ParameterAddress PositiveLimitParameterAddress { get; }
        protected abstract ParameterAddress ReferenceSwitchParameterAddress { get; }
        protected abstract InternalParameterAddress ReferenceSwitchInternalParameterAddress { get; }
        protected abstract InternalParameterAddress LimitSwitchConfigurationInternalParameterAddress { get; }
        protected abstract InternalParameterAddress HomingSwitchConfigurationInternalParameterAddress { get; }
        protected abstract ParameterAddress HomingMethodParameterAddress { get; }
        protected abstract EnumEntry HomingMethod1EnumEntry { get; }
        protected abstract EnumEntry HomingMethod2EnumEntry { get; }
        protected abstract EnumEntry HomingMethod17EnumEntry { get; }
        protected abstract EnumEntry HomingMethod18EnumEntry { get; }
        protected abstract EnumEntry HomingMethod7EnumEntry { get; }
        protected abstract EnumEntry HomingMethod11EnumEntry { get; }
        protected abstract EnumEntry HomingMethod23EnumEntry { get; }
        protected abstract EnumEntry HomingMethod27EnumEntry { get; }
        protected abstract EnumEntry HomingMethodMinus27EnumEntry { get; }
        protected abstract EnumEntry HomingMethodMinus23EnumEntry { get; }
        protected abstract EnumEntry InLimitNegativeEnumEntry { get; }
        protected abstract EnumEntry InLimitPositiveEnumEntry { get; }
        protected abstract EnumEntry InNoFunctionEnumEntry { get; }
        protected abstract EnumEntry HlSwitchDisabledEnumEntry { get; }
        protected abstract EnumEntry LimitSwitchInvalidConfiguration { get; }
        protected abstract string ParameterisationNavigationKey { get; }
        protected abstract string DigitalIoNavigationKey { get; }
        protected abstract string AxisNavigationKey { get; }

        protected override void Calculate(IEnumerable<IToolParameter> toolParametersInputs, IEnumerable<IToolValue> internalParametersInputs,
            IEnumerable<IToolParameter> toolParametersTargets, IEnumerable<IToolValue> internalParametersTargets, string addressString, string propertyName)
        {
            var homingMethod = GetInputToolParameter(HomingMethodParameterAddress);
            if (!DeviceFormulaHelper.IsValueChange(propertyName) || homingMethod == null)
            {
                return;
            }

            var inputs = (DigitalIoParameterAddresses ?? new List<ParameterAddress>()).Select(GetInputToolParameter).ToList();
            var hardwareSwitches = (DigitalIoInternalParameterAddresses ?? new List<InternalParameterAddress>())
                .Select(a => (Logic?.GetToolValue(a)?.ObjectValue as EnumEntry)?.XmlName).Where(n => n != null).ToList();
            var limitSwitchesValid = !Equals(Logic?.GetToolValue(LimitSwitchConfigurationInternalParameterAddress)?.ObjectValue as EnumEntry, LimitSwitchInvalidConfiguration);
            var negativeSwitch = IsSwitchOn(NegativeLimitParameterAddress) || hardwareSwitches.Any(n => n.StartsWith("LimitNegative", StringComparison.Ordinal));
            var positiveSwitch = IsSwitchOn(PositiveLimitParameterAddress) || hardwareSwitches.Any(n => n.StartsWith("LimitPositive", StringComparison.Ordinal));
            var negativeInput = DeviceFormulaHelper.FindConfigured(inputs, InLimitNegativeEnumEntry) != null;
            var positiveInput = DeviceFormulaHelper.FindConfigured(inputs, InLimitPositiveEnumEntry) != null;
            var referenceSwitch = IsSwitchOn(ReferenceSwitchParameterAddress) || IsConfigured(ReferenceSwitchInternalParameterAddress) ||
                                  IsConfigured(HomingSwitchConfigurationInternalParameterAddress);

            homingMethod.RemoveWarningPossibility(this);
            if (!(limitSwitchesValid && (negativeSwitch || negativeInput)))
            {
                var action = DeviceFormulaHelper.NavigateAction(Logic, Translation.HomingMethodFormulaEditLimitSwitches,
                    negativeInput ? Translation.HomingMethodFormulaLimitNegativeOrLimitSwitchActiveOrOtherHomingMethod : Translation.HomingMethodFormulaLimitNegativeOrOtherHomingMethod,
                    ParameterisationNavigationKey, DigitalIoNavigationKey);
                Warn(homingMethod, action, HomingMethod1EnumEntry, HomingMethod17EnumEntry);
            }

            if (!(limitSwitchesValid && (positiveSwitch || positiveInput)))
            {
                var action = DeviceFormulaHelper.NavigateAction(Logic, Translation.HomingMethodFormulaEditLimitSwitches,
                    positiveInput ? Translation.HomingMethodFormulaLimitPositiveOrLimitSwitchActiveOrOtherHomingMethod : Translation.HomingMethodFormulaLimitPositiveOrOtherHomingMethod,
                    ParameterisationNavigationKey, DigitalIoNavigationKey);
                Warn(homingMethod, action, HomingMethod2EnumEntry, HomingMethod18EnumEntry);
            }

            if (!referenceSwitch)
            {
                var action = DeviceFormulaHelper.NavigateAction(Logic, Translation.HomingMethodFormulaEditHomingMethod,
                    IsSwitchDisabled(ReferenceSwitchParameterAddress)
                        ? Translation.HomingMethodFormulaNotSwitchDisabledOrOtherHomingMethod
                        : Translation.HomingMethodFormulaNotNoFunctionOrOtherHomingMethod,
                    ParameterisationNavigationKey, AxisNavigationKey);
                Warn(homingMethod, action, HomingMethod7EnumEntry, HomingMethod11EnumEntry, HomingMethod23EnumEntry, HomingMethod27EnumEntry,
                    HomingMethodMinus23EnumEntry, HomingMethodMinus27EnumEntry);
            }
        }

        private void Warn(IToolParameter homingMethod, AdditionalAction action, params EnumEntry[] methods)
        {
            foreach (var method in methods.Where(m => m != null))
            {
                homingMethod.AddWarningPossibility(method, this, action);
            }
        }

        /// <summary>A hardware switch is on when its parameter is set and not the disabled entry.</summary>
        private bool IsSwitchOn(ParameterAddress address)
        {
            var value = GetInputToolParameter(address)?.ObjectValue as EnumEntry;
            return value != null && !Equals(value, HlSwitchDisabledEnumEntry);
        }

        private bool IsSwitchDisabled(ParameterAddress address) => Equals(GetInputToolParameter(address)?.ObjectValue as EnumEntry, HlSwitchDisabledEnumEntry);

        /// <summary>An internal switch configuration (the tool's own enumerations) that is set to a function.</summary>
        private bool IsConfigured(InternalParameterAddress address)
        {
            var value = address == null ? null : Logic?.GetToolValue(address)?.ObjectValue as EnumEntry;
            return value != null && value.XmlName != "NoFunction" && value.XmlName != "NotUsed" && value.XmlName != "Invalid";
        }
    }

    /// <summary>
    /// The homing timeout may not exceed a run over the whole working stroke at search velocity: its additional maximum is
    /// that time (working stroke in revolutions / search velocity in revolutions per second).
    /// </summary>
    public abstract class TimeoutOfHomingAdditionalMaximumFormula : Formula
    {
        protected TimeoutOfHomingAdditionalMaximumFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {
        }

        protected abstract ParameterAddress TimeoutOfHomingParameterAddress { get; }
        protected abstract ParameterAddress WorkingStrokeParameterAddress { get; }
        protected abstract ParameterAddress SearchVelocityParameterAddress { get; }
        protected abstract PhysicalUnitDefinition RevolutionsUnitDefinition { get; }
        protected abstract PhysicalUnitDefinition RevolutionsPerSecondDefinition { get; }

        protected override void Calculate(IEnumerable<IToolParameter> toolParametersInputs, IEnumerable<IToolValue> internalParametersInputs,
            IEnumerable<IToolParameter> toolParametersTargets, IEnumerable<IToolValue> internalParametersTargets, string addressString, string propertyName)
        {
            var timeout = GetTargetToolParameter(TimeoutOfHomingParameterAddress);
            var stroke = GetInputToolParameter(WorkingStrokeParameterAddress);
            var velocity = GetInputToolParameter(SearchVelocityParameterAddress);
            if (!DeviceFormulaHelper.IsValueChange(propertyName) || timeout == null || stroke?.ObjectValue == null || velocity?.ObjectValue == null)
            {
                return;
            }

            var revolutionsPerSecond = Math.Abs(velocity.GetAsWithOffset<double>(RevolutionsPerSecondDefinition));
            if (revolutionsPerSecond <= 0)
            {
                timeout.RemoveAdditionalMaximum();
                return;
            }

            var seconds = Math.Abs(stroke.GetAsWithOffset<double>(RevolutionsUnitDefinition)) / revolutionsPerSecond;
            timeout.SetAdditionalMaximumAs(seconds);
        }
    }

    /// <summary>
    /// Writes which digital input triggers a touch probe (its name, in the item of the probe's index of a dictionary list),
    /// warns at the touch probe mode while the probe is active without an input (offering the digital I/O page) and at the
    /// configured capture source when it names the encoder that is not the position source (X0) of the axis.
    /// </summary>
    public abstract class TouchProbeTriggerSourceFormula : Formula
    {
        protected TouchProbeTriggerSourceFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {
        }

        protected abstract IEnumerable<ParameterAddress> DigitalInputsParameterAddresses { get; }
        protected abstract EnumEntry EnumEntrySearchValue { get; }
        protected abstract EnumEntry EnumEntryModeInactiveValue { get; }
        protected abstract ParameterAddress TouchProbeModeParameterAddress { get; }
        protected abstract ParameterAddress X0SourceParameterAddress { get; }
        protected abstract EnumEntry AmSourcesPrimaryEncoderEnumEntry { get; }
        protected abstract EnumEntry AmSourcesSecondaryEncoderEnumEntry { get; }
        protected abstract ParameterAddress ConfigTouchProbeSourceParameterAddress { get; }
        protected abstract EnumEntry PositionCaptureSourcePrimaryEnumEntry { get; }
        protected abstract EnumEntry PositionCaptureSourceSecondaryEnumEntry { get; }
        protected abstract EnumEntry PositionCaptureSourcePositionReferenceEnumEntry { get; }
        protected abstract ushort ComponentIndexer { get; }
        protected abstract InternalParameterAddress DictionaryListHeadParameterAddress { get; }
        protected abstract string PageNavigationKey { get; }
        protected abstract string ParameterisationNavigationKey { get; }

        protected override void Calculate(IEnumerable<IToolParameter> toolParametersInputs, IEnumerable<IToolValue> internalParametersInputs,
            IEnumerable<IToolParameter> toolParametersTargets, IEnumerable<IToolValue> internalParametersTargets, string addressString, string propertyName)
        {
            if (!DeviceFormulaHelper.IsValueChange(propertyName) || DigitalInputsParameterAddresses == null)
            {
                return;
            }

            var input = DeviceFormulaHelper.FindConfigured(DigitalInputsParameterAddresses.Select(GetInputToolParameter), EnumEntrySearchValue);
            DeviceFormulaHelper.GetDictionaryItem(Logic, DictionaryListHeadParameterAddress, ComponentIndexer)
                ?.SetAs(input == null ? string.Empty : string.Format(CultureInfo.CurrentCulture, "{0} {1}", Translation.TouchProbeTriggerSourceFormulaSetOnText, input.Name).Trim());

            var mode = GetInputToolParameter(TouchProbeModeParameterAddress);
            if (mode != null)
            {
                mode.RemoveWarningPossibility(this);
                if (input == null && mode.ObjectValue is EnumEntry modeValue && !Equals(modeValue, EnumEntryModeInactiveValue))
                {
                    mode.AddWarningPossibility(modeValue, this, DeviceFormulaHelper.NavigateAction(Logic, Translation.ParameterConflictResetText,
                        Translation.TouchProbePageTriggerSourceNoInputWarningText, ParameterisationNavigationKey, PageNavigationKey));
                }
            }

            var source = GetInputToolParameter(ConfigTouchProbeSourceParameterAddress);
            var x0Source = GetInputToolParameter(X0SourceParameterAddress)?.ObjectValue as EnumEntry;
            if (source == null || x0Source == null)
            {
                return;
            }

            source.RemoveWarningPossibility(this);
            if (Equals(x0Source, AmSourcesPrimaryEncoderEnumEntry))
            {
                source.AddWarningPossibility(PositionCaptureSourceSecondaryEnumEntry, this, null);
            }
            else if (Equals(x0Source, AmSourcesSecondaryEncoderEnumEntry))
            {
                source.AddWarningPossibility(PositionCaptureSourcePrimaryEnumEntry, this, null);
            }
            else if (!Equals(source.ObjectValue as EnumEntry, PositionCaptureSourcePositionReferenceEnumEntry))
            {
                source.AddWarningPossibility(source.ObjectValue, this, null);
            }
        }
    }

    /// <summary>The touch probe windows (modulo positions and limits of both probes) lie between the software limits.</summary>
    public abstract class TouchProbeLimitFormula : Formula
    {
        protected TouchProbeLimitFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {
        }

        protected abstract ParameterAddress NegativeSoftwareLimitParameterAddress { get; }
        protected abstract ParameterAddress PositiveSoftwareLimitParameterAddress { get; }
        protected abstract ParameterAddress NegativeModuloPosition0ParameterAddress { get; }
        protected abstract ParameterAddress PositiveModuloPosition0ParameterAddress { get; }
        protected abstract ParameterAddress NegativeModuloPosition1ParameterAddress { get; }
        protected abstract ParameterAddress PositiveModuloPosition1ParameterAddress { get; }
        protected abstract ParameterAddress ConfigLowerLimit0ParameterAddress { get; }
        protected abstract ParameterAddress ConfigUpperLimit0ParameterAddress { get; }
        protected abstract ParameterAddress ConfigLowerLimit1ParameterAddress { get; }
        protected abstract ParameterAddress ConfigUpperLimit1ParameterAddress { get; }

        protected override void Calculate(IEnumerable<IToolParameter> toolParametersInputs, IEnumerable<IToolValue> internalParametersInputs,
            IEnumerable<IToolParameter> toolParametersTargets, IEnumerable<IToolValue> internalParametersTargets, string addressString, string propertyName)
        {
            var negative = GetInputToolParameter(NegativeSoftwareLimitParameterAddress);
            var positive = GetInputToolParameter(PositiveSoftwareLimitParameterAddress);
            if (!DeviceFormulaHelper.IsValueChange(propertyName) || negative?.ObjectValue == null || positive?.ObjectValue == null)
            {
                return;
            }

            foreach (var address in new[]
                     {
                         NegativeModuloPosition0ParameterAddress, PositiveModuloPosition0ParameterAddress, NegativeModuloPosition1ParameterAddress,
                         PositiveModuloPosition1ParameterAddress, ConfigLowerLimit0ParameterAddress, ConfigUpperLimit0ParameterAddress,
                         ConfigLowerLimit1ParameterAddress, ConfigUpperLimit1ParameterAddress
                     })
            {
                var target = GetTargetToolParameter(address);
                target?.SetAdditionalMinimumToValueOf(negative);
                target?.SetAdditionalMaximumToValueOf(positive);
            }
        }
    }

    /// <summary>
    /// Names the application load after the axis: a mass for a linear axis, an inertia for a rotating one. The targets show
    /// the text as their description; the formula runs again when the drive configuration changes.
    /// </summary>
    public abstract class WeightUnitRenameFormula : Formula
    {
        protected WeightUnitRenameFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {
        }

        protected override void RegisterMessenger()
        {
            base.RegisterMessenger();
            Messenger?.Register(MessageTypeDefines.DriveConfigurationChanged, OnDriveConfigurationChanged);
        }

        protected override void DeregisterMessenger()
        {
            Messenger?.Deregister(MessageTypeDefines.DriveConfigurationChanged, OnDriveConfigurationChanged);
            base.DeregisterMessenger();
        }

        protected override void Calculate(IEnumerable<IToolParameter> toolParametersInputs, IEnumerable<IToolValue> internalParametersInputs,
            IEnumerable<IToolParameter> toolParametersTargets, IEnumerable<IToolValue> internalParametersTargets, string addressString, string propertyName)
        {
            if (propertyName != string.Empty && propertyName != null)
            {
                return;
            }

            var axis = (Logic?.DriveComponents as IElectricDriveComponents)?.AxisConfigurationContainer?.Axis;
            var text = axis != null && !axis.Linear ? Translation.WeightUnitRenameFormulaApplicationMassIntertiaText : Translation.WeightUnitRenameFormulaApplicationMassText;
            foreach (var target in (toolParametersTargets ?? Enumerable.Empty<IToolParameter>()).Where(t => t != null))
            {
                target.SetDescriptionOverride(text);
            }

            foreach (var target in (internalParametersTargets ?? Enumerable.Empty<IToolValue>()).Where(t => t != null))
            {
                target.SetDescriptionOverride(text);
            }
        }

        private void OnDriveConfigurationChanged(MessageArgs args) => TriggerCalculation();
    }

    /// <summary>
    /// Sets a target measured on the device to the nearest of the common values (e.g. an intermediate circuit voltage to the
    /// nominal supply voltage it belongs to).
    /// </summary>
    public abstract class CommonDataToTargetParametersFormula<TType> : Formula where TType : IConvertible
    {
        protected CommonDataToTargetParametersFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {
        }

        protected abstract IEnumerable<TType> CommonValues { get; }

        protected override void Calculate(IEnumerable<IToolParameter> toolParametersInputs, IEnumerable<IToolValue> internalParametersInputs,
            IEnumerable<IToolParameter> toolParametersTargets, IEnumerable<IToolValue> internalParametersTargets, string addressString, string propertyName)
        {
            var commonValues = CommonValues?.ToList();
            if (!DeviceFormulaHelper.IsValueChange(propertyName) || commonValues == null || commonValues.Count == 0)
            {
                return;
            }

            var targets = (toolParametersTargets ?? Enumerable.Empty<IToolParameter>()).Cast<ICalculatable>()
                .Concat(internalParametersTargets ?? Enumerable.Empty<IToolValue>()).Where(t => t?.ObjectValue != null);
            foreach (var target in targets)
            {
                var value = target.GetAs<double>();
                var nearest = commonValues.OrderBy(c => Math.Abs(c.ToDouble(CultureInfo.InvariantCulture) - value)).First();
                if (nearest.ToDouble(CultureInfo.InvariantCulture) != value)
                {
                    target.SetAs(nearest);
                }
            }
        }
    }
}
