/*
 * Wraps one variable of a method definition as an editable, bindable value of type TType. Unlike
 * InternalConfigValueContainer, its default, minimum and maximum are derived by Knowledge from the
 * legal possibilities. Its unit follows the variable definition: two events from the definition
 * copy its user unit converter and selected unit into this container, one without and one with
 * calculation. Float and double values are scaled by Factor for display, and Dispose detaches both
 * event handlers.
 */
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using System;
using System.Collections;
using System.Reflection;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.CommonLibBase.ConfigValueContainer
{
    public class MethodVarValueContainer<TType> : ParameterValueBase<TType>, IMethodVarValueContainer, IDisposable
    {
        private readonly IMethodDefinition _methodDefinition;
        private readonly IMethodVarDefinition _parameterInfo;

        private readonly string _alternatveUnitText;
        private TType _value;
        private string _nameOverride;
        private string _descriptionOverride;

        /// <summary>
        /// parameterInfo must not be null, since its events are subscribed and its converter and
        /// unit are read here. The converter is copied before the unit is applied, in the same
        /// order as in both event handlers. A factor at most double.Epsilon in magnitude becomes 1.
        /// </summary>
        public MethodVarValueContainer(IMethodDefinition methodDefinition, IMethodVarDefinition parameterInfo, double factor, string alternatveUnitText = null)
        {
            _methodDefinition = methodDefinition;
            _parameterInfo = parameterInfo;
            _parameterInfo.SelectedUnitDefinitionChanged += OnParameterInfoOnSelectedUnitDefinitionChanged;
            _parameterInfo.SelectedUnitDefinitionChangedAndRecalculationRequest += OnParameterInfoOnSelectedUnitDefinitionChangedAndRecalculationRequest;
            UserUnitConverter = _parameterInfo.UserUnitConverter;
            SetSelectedPhysicalUnitDefinitionWithCalculation(_parameterInfo.SelectedUnitDefinition);

            _alternatveUnitText = alternatveUnitText;

            Factor = Math.Abs(factor) > double.Epsilon ? factor : 1;
            ResetValueToDefault(false);
            ApplyValueToBindableValueText();
        }

        /// <summary>
        /// 0 when there is no variable definition.
        /// </summary>
        public uint Id => _parameterInfo?.Id ?? 0;
        /// <summary>
        /// Falls back to the enum possibilities when the variable has no legal possibilities; null
        /// when neither exists.
        /// </summary>
        public override IEnumerable LegalPossibilities => _parameterInfo?.LegalPossibilities ?? _parameterInfo?.EnumDefinition?.EnumPossibilities;
        public override IPhysicalQuantity PhysicalQuantity => _parameterInfo?.PhysicalQuantity;
        public override Type ValueType { get; } = typeof(TType);
        public override IDataTypeDefinition DataTypeDefinition => _parameterInfo?.DataTypeDefinition;
        public override object ObjectDefault => Default;
        public override object ObjectMaximum => Maximum;
        public override object ObjectMinimum => Minimum;
        public override object ObjectValue
        {
            get { return Value; }
            set
            {
                if (value == null && Nullable.GetUnderlyingType(typeof(TType)) != null)
                {
                    Value = default;
                    return;
                }

                if (typeof(TType).GetTypeInfo().IsAssignableFrom(value?.GetType().GetTypeInfo()))
                    Value = (TType)value;
            }
        }
        public override bool HasWarnings => base.HasWarnings || HasExternalWarning;
        public override string Unit => _alternatveUnitText ?? base.Unit;
        /// <summary>
        /// The override comes first, else the variable's own name; there is no translation lookup
        /// here.
        /// </summary>
        public override string Name => _nameOverride ?? _parameterInfo.Name;

        public override string ShortName => Name;
        public override string AddressString => null; 
        public override bool IsReadable => _parameterInfo != null;
        public override bool IsWriteable => _parameterInfo != null;
        public override bool IsUserReadable => IsReadable;
        public override bool IsUserWriteable => IsWriteable;
        public override string Description
        {
            get
            {
                if (_descriptionOverride != null)
                    return _descriptionOverride;
                return _parameterInfo?.Description;
            }
        }
        public override PhysicalUnitDefinition ExtremaPhysicalUnitDefinition => null;
        public override TType Value
        {
            get { return _value; }
            // An equal value returns early. Otherwise the text is refreshed, IsEditedByUser is
            // cleared and both Value and ObjectValue are notified.
            set
            {
                if (Equals(_value, value))
                    return;

                _value = value;
                ValueToString(Value, false);
                ApplyValueToBindableValueText();
                IsEditedByUser = false;
                OnPropertyChanged();
                OnPropertyChanged(nameof(ObjectValue));
            }
        }

        /// <summary>
        /// Default, Maximum and Minimum are recomputed by Knowledge from LegalPossibilities on
        /// every read rather than stored.
        /// </summary>
        public override TType Default => Knowledge.GetTypeDefaultValue(LegalPossibilities);
        public override TType Maximum => Knowledge.GetTypeMaximumValue(LegalPossibilities);
        public override TType Minimum => Knowledge.GetTypeMinimumValue(LegalPossibilities);
        /// <summary>
        /// One less than the definition's ArraySize, for example 32 gives 31; null when there is no
        /// definition.
        /// </summary>
        public override uint? MaxStringLength => _parameterInfo?.ArraySize - 1;

        /// <summary>
        /// Unhooks both handlers from the variable definition. Until this runs, the definition's
        /// events hold a reference to this container and keep updating its unit.
        /// </summary>
        public void Dispose()
        {
            _parameterInfo.SelectedUnitDefinitionChanged -= OnParameterInfoOnSelectedUnitDefinitionChanged;
            _parameterInfo.SelectedUnitDefinitionChangedAndRecalculationRequest -= OnParameterInfoOnSelectedUnitDefinitionChangedAndRecalculationRequest;
        }

        protected override bool HasIllegalSign(string text)
        {
            return Knowledge.HasIllegalSign(text, SelectedPhysicalUnitDefinition);
        }

        /// <summary>
        /// Divides float and double parse results by Factor; for example, Factor 0.001 and text "5"
        /// store 5000. Other types pass through unscaled.
        /// </summary>
        protected override bool TryParse(string text, ref TType returnValue)
        {
            var success = Knowledge.TryParse(text, ref returnValue, SelectedPhysicalUnitDefinition);
            var result = returnValue;
            if (typeof(TType) == typeof(float))
                returnValue = (TType)(object)(float)((float)(object)result / Factor);
            else if (typeof(TType) == typeof(double))
                returnValue = (TType)(object)((double)(object)result / Factor);

            return success;
        }

        /// <summary>
        /// Multiplies float and double values by Factor before Knowledge formats them in the
        /// selected unit.
        /// </summary>
        protected override string ValueToString(TType value, bool exponentialAllowed, bool getFullValue = false)
        {
            var transferValue = value;
            if (typeof(TType) == typeof(float))
                transferValue = (TType)(object)(float)((float)(object)transferValue * Factor);
            else if (typeof(TType) == typeof(double))
                transferValue = (TType)(object)((double)(object)transferValue * Factor);

            return Knowledge.ValueToString(transferValue, SelectedPhysicalUnitDefinition, exponentialAllowed, getFullValue);
        }

        public double Factor { get; set; }

        public IMethodDefinition MethodDefinition => _methodDefinition;

        protected override string ClearText(string value) => Knowledge.ClearText(value, SelectedPhysicalUnitDefinition);

        /// <summary>
        /// These four methods only store or clear the override and raise no change notification, so
        /// a binding sees a new Name or Description only when it reads the property again.
        /// </summary>
        public override void SetNameOverride(string nameOverride)
        {
            _nameOverride = nameOverride;
        }

        public override void SetDescriptionOverride(string descriptionOverride)
        {
            _descriptionOverride = descriptionOverride;
        }

        public override void ResetNameOverride()
        {
            _nameOverride = null;
        }

        public override void ResetDescriptionOverride()
        {
            _descriptionOverride = null;
        }

        protected override void UserUnitConverterInitialised() { }

        /// <summary>
        /// Adds no checks of its own: both flags are always false, so text length is not tested
        /// against MaxStringLength here.
        /// </summary>
        protected override Tuple<bool, bool> CheckBindableValueForImplementationSpecifics(string bindableValueText)
        {
            return new Tuple<bool, bool>(false, false);
        }

        /// <summary>
        /// Refreshes the converter first, then applies the definition's new unit without
        /// calculation.
        /// </summary>
        private void OnParameterInfoOnSelectedUnitDefinitionChanged(object sender, EventArgs args)
        {
            UserUnitConverter = _parameterInfo.UserUnitConverter;
            SetSelectedPhysicalUnitDefinitionWithOutCalculation(_parameterInfo.SelectedUnitDefinition);
        }

        /// <summary>
        /// Same steps as the handler above, but the unit is applied through
        /// SetSelectedPhysicalUnitDefinitionWithCalculation.
        /// </summary>
        private void OnParameterInfoOnSelectedUnitDefinitionChangedAndRecalculationRequest(object sender, EventArgs e)
        {
            UserUnitConverter = _parameterInfo.UserUnitConverter;
            SetSelectedPhysicalUnitDefinitionWithCalculation(_parameterInfo.SelectedUnitDefinition);
        }
    }
}
