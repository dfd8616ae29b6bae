/*
 * Shows an existing parameter in a different unit of the same physical quantity by keeping a
 * transient shadow copy of it in that unit. The constructor builds the shadow copy, seeds it with
 * the parameter's current value and unit, and then subscribes to both objects. From then on, an
 * ObjectValue change on either side is copied to the other with SetAs, and the shared _inApply
 * flag stops each copy from being echoed back. Value, text, warnings, errors and GetAs go to the
 * shadow copy, while defaults, limits and the saved value are converted from the parameter's
 * selected unit on every read. DisposeManaged removes both subscriptions.
 */
using System;
using System.ComponentModel;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.ParameterValueBase;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.TransientParameter;
using Zallevia.Commissioning.DataModel.Parameters.TransientParameter;
using Zallevia.Commissioning.DataModel.UI.WPF.ExternalSourceResolver;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.DataModel.Wrappers
{
    public class DifferentPhysicalUnitDefinitionParameterWrapper : LockableParameterWrapper
    {
        /// <summary>
        /// The unit this wrapper presents values in; it is fixed at construction and must share the
        /// parameter's physical quantity.
        /// </summary>
        private readonly IPhysicalUnitDefinition _newPhysicalUnitDefinition;
        /// <summary>
        /// Holds the value in the new unit; it is set to null by DisposeManaged, which is why
        /// several members below check it for null.
        /// </summary>
        private ITransientParameter _transientShadowCopy;

        /// <summary>
        /// Set by whichever handler is currently pushing a value across, so that the
        /// PropertyChanged event this raises on the other object is ignored instead of being copied
        /// back.
        /// </summary>
        private bool _inApply;

        public DifferentPhysicalUnitDefinitionParameterWrapper(IPhysicalUnitDefinition physicalUnitDefinition,
                                                               IParameter parameter,
                                                               IExternalSourcesResolver externalSourcesResolver)
            : base(parameter, externalSourcesResolver)
        {
            _newPhysicalUnitDefinition = physicalUnitDefinition ?? throw new ArgumentNullException(nameof(physicalUnitDefinition));
            // Values are converted between the parameter's unit and the new unit, so both must
            // belong to the same PhysicalQuantityDefinition; otherwise the constructor throws
            // ArgumentException.
            if (!Equals(physicalUnitDefinition.PhysicalQuantityDefinition, Parameter?.PhysicalQuantityDefinition))
            {
                throw new ArgumentException("physicalUnitDefinition depends to wrong PhysicalQuantityDefinition", nameof(physicalUnitDefinition));
            }
            // The shadow copy shares the parameter's data model id, definition and unit converter
            // but is created with the new unit.
            _transientShadowCopy = TransientParameterFactory.Create(
                parameter.DataModelId,
                parameter.ParameterDefinition,
                parameter.UnitConverter,
                physicalUnitDefinition,
                1.0,
                null);
            // Passes the parameter's selected unit along with the value, so the shadow copy is
            // told which unit the incoming value is expressed in.
            _transientShadowCopy.SetAs(parameter.ObjectValue, parameter.SelectedPhysicalUnitDefinition);
            // Both handlers are attached only after seeding; if the shadow copy were subscribed
            // before the SetAs above, the initial value would be written straight back to the
            // parameter.
            _transientShadowCopy.PropertyChanged += TransientShadowCopyOnPropertyChanged;
            parameter.PropertyChanged += OriginalParameterOnPropertyChanged;
        }

        private void OriginalParameterOnPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Only ObjectValue is mirrored; other property changes on the parameter are not
            // handled here.
            if (e.PropertyName == nameof(IParameter.ObjectValue))
            {
                // True when this change was caused by the shadow handler writing into the
                // parameter, so copying it back is skipped.
                if (!_inApply)
                {
                    if (Parameter is IParameter parameter)
                    {
                        _inApply = true;
                        _transientShadowCopy.SetAs(
                            parameter.ObjectValue, parameter.SelectedPhysicalUnitDefinition);
                        _inApply = false;
                    }
                }
            }
        }

        private void TransientShadowCopyOnPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Every property change of the shadow copy is first handed to the inherited
            // HandlePropertyChanged, and only then handled further by name.
            HandlePropertyChanged(sender, e);
            switch (e.PropertyName)
            {
                // IsValid is derived from the shadow copy's HasErrors, so a change there must be
                // re-announced as a change of IsValid.
                case "HasErrors":
                    OnPropertyChanged(nameof(IsValid));
                    break;

                case nameof(ICalculable.ObjectValue):
                    // Example: a UI edit sets ObjectValue on the shadow copy, and this branch sets
                    // _inApply and calls Parameter.SetAs. The parameter then raises ObjectValue,
                    // OriginalParameterOnPropertyChanged sees _inApply set and returns, and the
                    // flag is cleared, so each edit crosses only once.
                    if (!_inApply)
                    {
                        if (_transientShadowCopy is { } transientShadowCopy)
                        {
                            _inApply = true;
                            Parameter.SetAs(
                                transientShadowCopy.ObjectValue, transientShadowCopy.SelectedPhysicalUnitDefinition);
                            _inApply = false;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Shows the symbol of the new unit, not the parameter's selected unit.
        /// </summary>
        public override string Unit => _newPhysicalUnitDefinition.Symbol.Value;

        /// <summary>
        /// For the password data type, a default that formats to non-null text is replaced by a
        /// fixed mask; a null text stays null.
        /// </summary>
        public override string DefaultText => Parameter?.DataTypeDefinition.Name == (LocalizedString)"password" && Parameter?.ObjectValueToString(ObjectDefault, true) !=
                                              null
            ? "●●●●●●●●"
            : Parameter?.ObjectValueToString(ObjectDefault, true);


        /// <summary>
        /// The limit texts format the converted values from below, so they appear in the new unit.
        /// </summary>
        public override string MinimumText => Parameter?.ObjectValueToString(ObjectMinimum, true);

        public override string MaximumText => Parameter?.ObjectValueToString(ObjectMaximum, true);

        public override string AdditionalDefaultText => Parameter?.DataTypeDefinition.Name == (LocalizedString)"password" && Parameter?.ObjectValueToString(ObjectAdditionalDefault, true) !=
                                                        null
            ? "●●●●●●●●"
            : Parameter?.ObjectValueToString(ObjectAdditionalDefault, true);

        public override string AdditionalMinimumText => Parameter?.ObjectValueToString(ObjectAdditionalMinimum, true);

        public override string AdditionalMaximumText => Parameter?.ObjectValueToString(ObjectAdditionalMaximum, true);

        /// <summary>
        /// Text reads and writes go to the shadow copy; after disposal the getter returns null and
        /// the setter does nothing.
        /// </summary>
        public override string BindableValueText
        {
            get => _transientShadowCopy?.BindableValueText;
            set
            {
                if (_transientShadowCopy is not null)
                {
                    _transientShadowCopy.BindableValueText = value;
                }
            }
        }

        /// <summary>
        /// The value returned here is the shadow copy's, expressed in the new unit.
        /// </summary>
        public override object? ObjectValue
        {
            get => _transientShadowCopy.ObjectValue;
            set
            {
                if (_transientShadowCopy is not null)
                {
                    _transientShadowCopy.ObjectValue = value;
                }
            }
        }

        /// <summary>
        /// The saved value is converted from the parameter's currently selected unit to the new
        /// unit on each read, so a later change of the selected unit is picked up without caching.
        /// </summary>
        public override object ObjectLastSavedValue => Parameter.ProjectItem.ConvertToOtherUnit(
                                                           Parameter.UnitConverter,
                                                           Parameter.PhysicalQuantityDefinition,
                                                           Parameter.SelectedPhysicalUnitDefinition,
                                                           _newPhysicalUnitDefinition,
                                                           Parameter.SavedValue);

        public override string LastSavedValueText => Parameter?.DataTypeDefinition.Name == (LocalizedString)"password" && Parameter?.ObjectValueToString(ObjectLastSavedValue, true) !=
                                                     null
            ? "●●●●●●●●"
            : Parameter?.ObjectValueToString(ObjectLastSavedValue, true);

        /// <summary>
        /// Defaults and limits use the same conversion as ObjectLastSavedValue, from the selected
        /// unit to the new unit, recomputed on every access.
        /// </summary>
        public override object ObjectDefault =>
            Parameter.ProjectItem.ConvertToOtherUnit(Parameter.UnitConverter, Parameter.PhysicalQuantityDefinition,
                                                     Parameter.SelectedPhysicalUnitDefinition,
                                                     _newPhysicalUnitDefinition,
                                                     Parameter.ObjectDefault);

        public override object ObjectMaximum =>
            Parameter.ProjectItem.ConvertToOtherUnit(Parameter.UnitConverter, Parameter.PhysicalQuantityDefinition,
                                                     Parameter.SelectedPhysicalUnitDefinition,
                                                     _newPhysicalUnitDefinition,
                                                     Parameter.ObjectMaximum);

        public override object ObjectMinimum =>
            Parameter.ProjectItem.ConvertToOtherUnit(Parameter.UnitConverter, Parameter.PhysicalQuantityDefinition,
                                                     Parameter.SelectedPhysicalUnitDefinition,
                                                     _newPhysicalUnitDefinition,
                                                     Parameter.ObjectMinimum);

        public override object ObjectAdditionalDefault =>
            Parameter.ProjectItem.ConvertToOtherUnit(Parameter.UnitConverter, Parameter.PhysicalQuantityDefinition,
                                                     Parameter.SelectedPhysicalUnitDefinition,
                                                     _newPhysicalUnitDefinition,
                                                     Parameter.ObjectAdditionalDefault);

        public override object ObjectAdditionalMaximum =>
            Parameter.ProjectItem.ConvertToOtherUnit(Parameter.UnitConverter, Parameter.PhysicalQuantityDefinition,
                                                     Parameter.SelectedPhysicalUnitDefinition,
                                                     _newPhysicalUnitDefinition,
                                                     Parameter.ObjectAdditionalMaximum);

        public override object ObjectAdditionalMinimum =>
            Parameter.ProjectItem.ConvertToOtherUnit(Parameter.UnitConverter, Parameter.PhysicalQuantityDefinition,
                                                     Parameter.SelectedPhysicalUnitDefinition,
                                                     _newPhysicalUnitDefinition,
                                                     Parameter.ObjectAdditionalMinimum);

        /// <summary>
        /// When there is no shadow copy, HasWarnings reports false and IsValid below reports true.
        /// </summary>
        public override bool HasWarnings =>
            _transientShadowCopy is not null && _transientShadowCopy.HasWarnings;

        public override System.Collections.Generic.IEnumerable<Zallevia.Commissioning.Common.ValueHandling.IssueHandling.IssueCause> Warnings =>
            _transientShadowCopy?.Warnings;

        public override bool IsValid =>
            _transientShadowCopy is null || !_transientShadowCopy.HasErrors;

        public override System.Collections.Generic.IEnumerable<Zallevia.Commissioning.Common.ValueHandling.IssueHandling.IssueCause> Errors =>
            _transientShadowCopy?.Errors;

      

        /// <summary>
        /// All GetAs overloads read from the shadow copy, so they start from the value held in the
        /// new unit rather than from the parameter's own value.
        /// </summary>
        public override TTarget GetAs<TTarget>()
        {
            return (_transientShadowCopy).GetAs<TTarget>();
        }

        public override TTarget GetAs<TTarget>(IPhysicalUnitDefinition targetDefinition)
        {
            return _transientShadowCopy.GetAs<TTarget>(targetDefinition);
        }

        public override TTarget GetAsWithOffset<TTarget>()
        {
            return (_transientShadowCopy).GetAsWithOffset<TTarget>();
        }

        public override TTarget GetAsWithOffset<TTarget>(IPhysicalUnitDefinition targetDefinition)
        {
            return _transientShadowCopy.GetAsWithOffset<TTarget>(targetDefinition);
        }

        /// <summary>
        /// Applies the edited text to the shadow copy using the parameter's DataState; the
        /// resulting ObjectValue change then reaches the parameter through
        /// TransientShadowCopyOnPropertyChanged.
        /// </summary>
        protected override void ApplyBindableValueText()
        {
            if (Parameter is IParameter parameter)
            {
                _transientShadowCopy.ApplyBindableValueTextToValue(parameter.DataState, false);
            }
        }

        /// <summary>
        /// Removing the handler from the parameter is needed because the parameter's event
        /// otherwise keeps a reference to this wrapper; the base cleanup runs last.
        /// </summary>
        protected override void DisposeManaged()
        {
            _transientShadowCopy.PropertyChanged -= TransientShadowCopyOnPropertyChanged;
            _transientShadowCopy = null;
            Parameter.PropertyChanged -= OriginalParameterOnPropertyChanged;
            base.DisposeManaged();
        }
    }
}
