/*
 * Holds a typed value for an association parameter and takes most of its metadata (legal values,
 * quantity, data type, limits, unit, default) from the parameter currently picked in the address
 * selector, falling back to the association's own parameter info when nothing is picked. When the
 * selector reports a new selected parameter, the data type is pushed back into the parameter info,
 * the unit is copied, and the value is reset to its default. Unit changes on the parameter info
 * arrive through two subscribed handlers, one using the WithCalculation setter and one the
 * WithOutCalculation setter. Float and double values are multiplied by Factor for display and
 * divided by it when parsed. Dispose removes every subscription the container made.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using Zallevia.Tool.Drives.Interfaces.Logic.RecordTable;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.Interfaces.DataModel {
  public class AssociationVarValueContainer<TType>: ParameterValueBase<TType>, IAssociationVarValueContainer {

    protected readonly AssociationParameterInfo _parameterInfo; 

    private readonly Func<ParameterAddress, IToolParameter> _getToolParameterRequestDelegate;

    private readonly string _alternatveUnitText;

    private TType _value;

    private string _nameOverride;

    private string _descriptionOverride;

    private IParameterAddressSelector _parameterAddressSelector;

    /// <summary>
    /// The selector is assigned first, through the property, so its PropertyChanged subscription
    /// exists from the start. The parameter info is stored before the unit converter and unit are
    /// read from it.
    /// </summary>
    public AssociationVarValueContainer(AssociationParameterInfo parameterInfo, IParameterAddressSelector parameterAddressSelector, Func<ParameterAddress, IToolParameter> getToolParameterRequestDelegate, double factor, string alternatveUnitText = null) {
      ParameterAddressSelector = parameterAddressSelector;
      _parameterInfo = parameterInfo;
      _getToolParameterRequestDelegate = getToolParameterRequestDelegate;

      // Union knowledge gets a container that wraps the same parameter info this object uses.
      if(Knowledge is UnionDefinitionKnowledge) {
        ((UnionDefinitionKnowledge)Knowledge).UnionParameterInfo = new UnionParameterInfoContainer(_parameterInfo);
      }

      _parameterInfo.SelectedUnitDefinitionChanged += OnParameterInfoOnSelectedUnitDefinitionChanged;
      _parameterInfo.SelectedUnitDefinitionChangedAndRecalculationRequest += OnParameterInfoOnSelectedUnitDefinitionChangedAndRecalculationRequest;
      UserUnitConverter = _parameterInfo.UserUnitConverter;
      SetSelectedPhysicalUnitDefinitionWithCalculation(_parameterInfo.SelectedUnitDefinition);
      _alternatveUnitText = alternatveUnitText;
      // A factor within double.Epsilon of zero becomes 1, so TryParse never divides by zero. For
      // example, 0 becomes 1 while -2 and 1000 are kept.
      Factor = Math.Abs(factor) > double.Epsilon ? factor : 1;
      // Factor and the unit are already set here, so if the reset reaches the Value setter, its
      // ValueToString call uses the final scale.
      ResetValueToDefault(false);
      ApplyValueToBindableValueText();
    }

    public IParameterAddressSelector ParameterAddressSelector {
      get {
        return _parameterAddressSelector;
      }
      // The handler is detached from the old selector before the swap, so a replaced selector can
      // no longer reset this value. Assigning null only detaches.
      set {
        if(_parameterAddressSelector != null) {
          _parameterAddressSelector.PropertyChanged -= ParameterAddressSelectorOnPropertyChanged;
        }
        _parameterAddressSelector = value;
        if(_parameterAddressSelector != null) {
          _parameterAddressSelector.PropertyChanged += ParameterAddressSelectorOnPropertyChanged;
        }
      }
    }

    /// <summary>
    /// Only an empty property name (all properties changed) or SelectedParameter triggers a resync.
    /// An empty-name notification is raised because almost every getter here depends on the
    /// selected parameter.
    /// </summary>
    private void ParameterAddressSelectorOnPropertyChanged(object sender, PropertyChangedEventArgs e) {
      if(Equals(e?.PropertyName, string.Empty) || Equals(e?.PropertyName, "SelectedParameter")) {
        OnPropertyChanged(string.Empty);
        ParameterInfo.SelectedDataTypeDefinition = DataTypeDefinition;

        // With no parameter picked, the current unit is kept rather than cleared.
        if(ParameterAddressSelector?.SelectedParameter != null) {
          SelectedPhysicalUnitDefinition = ParameterAddressSelector?.SelectedParameter?.SelectedPhysicalUnitDefinition;
        }
        ResetValueToDefault(false);
        ApplyValueToBindableValueText();
      }
    }

    /// <summary>
    /// Returns 0 when there is no parameter info; TargetParameterId below follows the same rule.
    /// </summary>
    public uint Id {
      get {
        return _parameterInfo?.Id ?? 0;
      }
    }

    public uint TargetParameterId {
      get {
        return _parameterInfo?.TargetParameterId ?? 0;
      }
    }

    public AssociationParameterInfo ParameterInfo {
      get {
        return _parameterInfo;
      }
    }

    /// <summary>
    /// Can be null when no parameter is picked and the parameter info has no enum definition. The
    /// Knowledge fallbacks then receive null.
    /// </summary>
    public override System.Collections.IEnumerable LegalPossibilities {
      get {
        if(ParameterAddressSelector?.SelectedParameter != null) {
          return ParameterAddressSelector?.SelectedParameter?.LegalPossibilities;
        }
        return _parameterInfo?.EnumDefinition?.EnumPossibilities;
      }
    }

    public override IPhysicalQuantity PhysicalQuantity {
      get {
        if(ParameterAddressSelector?.SelectedParameter != null) {
          return ParameterAddressSelector?.SelectedParameter?.PhysicalQuantity;
        }
        return _parameterInfo?.PhysicalQuantity;
      }
    }

    /// <summary>
    /// Once a parameter is picked, this can differ from TType. In that case Default, Maximum and
    /// Minimum fall back to Knowledge, because the object values fail their "is TType" check.
    /// </summary>
    public override Type ValueType {
      get {
        if(ParameterAddressSelector?.SelectedParameter != null) {
          return ParameterAddressSelector?.SelectedParameter?.ValueType;
        }
        return typeof(TType);
      }
    }

    public override IDataTypeDefinition DataTypeDefinition {
      get {
        if(ParameterAddressSelector?.SelectedParameter != null) {
          return ParameterAddressSelector?.SelectedParameter?.DataTypeDefinition;
        }
        return _parameterInfo?.DataTypeDefinition;
      }
    }

    /// <summary>
    /// Uses the association's own Id, not the selected parameter's address, and is null without
    /// parameter info.
    /// </summary>
    public override string AddressString {
      get {
        return _parameterInfo?.Id.ToString(); 
      }
    }

    /// <summary>
    /// Picks the default in a fixed order. First comes a tool parameter fetched through the
    /// delegate at DefaultValueParameterAddress, used only if its ValueType matches. Next comes the
    /// selected parameter's additional default when one exists, otherwise its normal default. Last
    /// comes the Knowledge type default for the legal possibilities.
    /// </summary>
    public override object ObjectDefault {
      get {
        if(ParameterInfo?.DefaultValueParameterAddress != null && _getToolParameterRequestDelegate != null) {
          IToolParameter defaultValue = _getToolParameterRequestDelegate(ParameterInfo.DefaultValueParameterAddress);
          if(defaultValue != null && defaultValue.ValueType == ValueType) {
            return defaultValue.GetAs<TType>();
          }
        }
        if(ParameterAddressSelector?.SelectedParameter != null) {
          if(!ParameterAddressSelector.SelectedParameter.AdditionalDefaultExists) {
            return ParameterAddressSelector.SelectedParameter.ObjectDefault;
          }
          return ParameterAddressSelector.SelectedParameter.ObjectAdditionalDefault;
        }
        return Knowledge.GetTypeDefaultValue(LegalPossibilities);
      }
    }

    /// <summary>
    /// Uses the same preference as ObjectDefault, but without the delegate lookup: the additional
    /// maximum wins when it exists.
    /// </summary>
    public override object ObjectMaximum {
      get {
        if(ParameterAddressSelector?.SelectedParameter != null) {
          if(!ParameterAddressSelector.SelectedParameter.AdditionalMaximumExists) {
            return ParameterAddressSelector.SelectedParameter.ObjectMaximum;
          }
          return ParameterAddressSelector.SelectedParameter.ObjectAdditionalMaximum;
        }
        return Knowledge.GetTypeMaximumValue(LegalPossibilities);
      }
    }

    public override object ObjectMinimum {
      get {
        if(ParameterAddressSelector?.SelectedParameter != null) {
          if(!ParameterAddressSelector.SelectedParameter.AdditionalMinimumExists) {
            return ParameterAddressSelector.SelectedParameter.ObjectMinimum;
          }
          return ParameterAddressSelector.SelectedParameter.ObjectAdditionalMinimum;
        }
        return Knowledge.GetTypeMinimumValue(LegalPossibilities);
      }
    }

    public override object ObjectValue {
      get {
        return Value;
      }
      // Null is accepted only when TType is Nullable<T>. Any value not assignable to TType is
      // silently ignored. For example, a boxed int 5 does not reach a double container, and null
      // does not reach a string container, since IsAssignableFrom(null) is false.
      set {
        if(value == null && Nullable.GetUnderlyingType(typeof(TType)) != null) {
          Value = default;
          return;
        }
        if(typeof(TType).GetTypeInfo().IsAssignableFrom(value?.GetType().GetTypeInfo())) {
          Value = (TType)value;
        }
      }
    }

    public override bool HasWarnings {
      get {
        return base.HasWarnings || HasExternalWarning;
      }
    }

    /// <summary>
    /// Precedence is the selected parameter's unit, then the alternative text from the constructor,
    /// then the base unit.
    /// </summary>
    public override string Unit {
      get {
        if(ParameterAddressSelector?.SelectedParameter != null) {
          return ParameterAddressSelector.SelectedParameter.Unit;
        }
        if(_alternatveUnitText != null) {
          return _alternatveUnitText;
        }
        return base.Unit;
      }
    }

    public override string Name {
      get {
        if(_nameOverride != null) {
          return _nameOverride;
        }
        return _parameterInfo?.Name;
      }
    }

    public override string ShortName {
      get {
        return Name;
      }
    }

    /// <summary>
    /// Both readability and writability depend only on the parameter info being present. The user
    /// variants below simply mirror them.
    /// </summary>
    public override bool IsReadable {
      get {
        return _parameterInfo != null;
      }
    }

    public override bool IsWriteable {
      get {
        return _parameterInfo != null;
      }
    }

    public override bool IsUserReadable {
      get {
        return IsReadable;
      }
    }

    public override bool IsUserWriteable {
      get {
        return IsWriteable;
      }
    }

    public override string Description {
      get {
        if(_descriptionOverride != null) {
          return _descriptionOverride;
        }
        return _parameterInfo?.Description;
      }
    }

    public override PhysicalUnitDefinition ExtremaPhysicalUnitDefinition {
      get {
        return null;
      }
    }

    public override TType Value {
      get {
        return _value;
      }
      // An equal value returns early, so no hook runs, no text is rebuilt and no notification is
      // raised. Otherwise the order is: store, hook, text, clear the user-edit flag, then notify
      // both Value and ObjectValue.
      set {
        if(Equals(_value, value)) {
          return;
        }
        _value = value;
        ParameterHasChanged();
        ValueToString(Value, false);
        ApplyValueToBindableValueText();
        IsEditedByUser = false;
        OnPropertyChanged(nameof(Value));
        OnPropertyChanged(nameof(ObjectValue));
      }
    }

    /// <summary>
    /// Derived classes hook in here. It runs after the new value is stored but before any text
    /// update or notification.
    /// </summary>
    protected virtual void ParameterHasChanged() { }

    /// <summary>
    /// When ObjectDefault is not a TType, for example because the selected parameter has another
    /// value type, the Knowledge default is used instead.
    /// </summary>
    public override TType Default {
      get {
        if(ObjectDefault is TType) {
          return (TType)ObjectDefault;
        }
        return Knowledge.GetTypeDefaultValue(LegalPossibilities);
      }
    }

    public override TType Maximum {
      get {
        if(ObjectMaximum is TType) {
          return (TType)ObjectMaximum;
        }
        return Knowledge.GetTypeMaximumValue(LegalPossibilities);
      }
    }

    public override TType Minimum {
      get {
        if(ObjectMinimum is TType) {
          return (TType)ObjectMinimum;
        }
        return Knowledge.GetTypeMinimumValue(LegalPossibilities);
      }
    }

    public override uint? MaxStringLength {
      get {
        return 0;
      }
    }

    /// <summary>
    /// Setting the selector to null goes through the property setter, which unsubscribes from it.
    /// </summary>
    public void Dispose() {
      _parameterInfo.SelectedUnitDefinitionChanged -= OnParameterInfoOnSelectedUnitDefinitionChanged;
      _parameterInfo.SelectedUnitDefinitionChangedAndRecalculationRequest -= OnParameterInfoOnSelectedUnitDefinitionChangedAndRecalculationRequest;
      ParameterAddressSelector = null;
    }

    protected override bool HasIllegalSign(string text) {
      return Knowledge.HasIllegalSign(text, SelectedPhysicalUnitDefinition);
    }

    /// <summary>
    /// The text is parsed in the selected unit, then float and double results are divided by
    /// Factor. For example, with Factor 1000, "2.5" is stored as 0.0025. Other types are not
    /// scaled, and validity comes from the parse alone.
    /// </summary>
    protected override bool TryParse(string text, ref TType returnValue) {
      var isValid = Knowledge.TryParse(text, ref returnValue, SelectedPhysicalUnitDefinition, LegalPossibilities);
      var parsed = returnValue;
      if(typeof(TType) == typeof(float)) {
        returnValue = (TType)(object)(float)((float)(object)parsed / Factor);
      } else if(typeof(TType) == typeof(double)) {
        returnValue = (TType)(object)((double)(object)parsed / Factor);
      }
      return isValid;
    } 

    /// <summary>
    /// This is the inverse of TryParse and scales a copy, so the stored value is untouched. For
    /// example, 0.0025 with Factor 1000 is formatted as 2.5 in the selected unit.
    /// </summary>
    protected override string ValueToString(TType value, bool exponentialAllowed, bool getFullValue = false) {
      var copy = value;
      if(typeof(TType) == typeof(float)) {
        copy = (TType)(object)(float)((float)(object)copy * Factor);
      } else if(typeof(TType) == typeof(double)) {
        copy = (TType)(object)((double)(object)copy * Factor);
      }
      return Knowledge.ValueToString(copy, SelectedPhysicalUnitDefinition, exponentialAllowed, getFullValue);
    }

    public double Factor {
      get;
      set;
    }

    protected override string ClearText(string value) {
      return Knowledge.ClearText(value, SelectedPhysicalUnitDefinition);
    }

    public override void SetNameOverride(string nameOverride) {
      _nameOverride = nameOverride;
    }

    public override void SetDescriptionOverride(string descriptionOverride) {
      _descriptionOverride = descriptionOverride;
    }

    public override void ResetNameOverride() {
      _nameOverride = null;
    }

    public override void ResetDescriptionOverride() {
      _descriptionOverride = null;
    }

    protected override void UserUnitConverterInitialised() { }

    /// <summary>
    /// Both flags are always false, so the container adds no checks of its own on the bindable
    /// text.
    /// </summary>
    protected override Tuple<bool, bool> CheckBindableValueForImplementationSpecifics(string bindableValueText) {
      return new Tuple<bool, bool>(false, false);
    }

    /// <summary>
    /// Refreshes the converter before the unit, so the new unit is applied with the converter that
    /// belongs to it.
    /// </summary>
    private void OnParameterInfoOnSelectedUnitDefinitionChanged(object sender, EventArgs args) {
      UserUnitConverter = _parameterInfo.UserUnitConverter;
      SetSelectedPhysicalUnitDefinitionWithOutCalculation(_parameterInfo.SelectedUnitDefinition);
    }

    /// <summary>
    /// Same as the handler above, but goes through the WithCalculation setter, as the constructor
    /// does.
    /// </summary>
    private void OnParameterInfoOnSelectedUnitDefinitionChangedAndRecalculationRequest(object sender, EventArgs e) {
      UserUnitConverter = _parameterInfo.UserUnitConverter;
      SetSelectedPhysicalUnitDefinitionWithCalculation(_parameterInfo.SelectedUnitDefinition);
    }
  }
}
