using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.Commissioning.Common.ValueHandling.IssueHandling;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.DataTypeKnowledge;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Zallevia.Commissioning.DataModel.Interfaces.Parameters.ParameterValueBase
{
    /// <summary>
    /// Defines the minimal parameter value functionality for a value with physical units.
    /// </summary>
    public interface IParameterValueBase : IHasAdditionalDefault, ICalculable, INotifyPropertyChanged, IHaveDataModelId, IParameterUnitOverride, ISearchable
    {
        #region Events
        /// <summary>
        /// Triggered after the bindable value has been applied to the value or object value.
        /// </summary>
        event EventHandler BindableValueTextIsApplied;
        #endregion

        #region Properties

        /// <summary>
        /// Returns the <see cref="IDataTypeDefinition"/> of the parameter.
        /// </summary>
        IDataTypeDefinition DataTypeDefinition { get; }

        /// <summary>
        /// Returns all additional property definition attributes defined for the parameter.
        /// </summary>
        IEnumerable<IPropertyDefinitionAttribute> AdditionalPropertyDefinitionAttributes { get; }

        /// <summary>
        /// Gets the value as text in hex format. This option will not include a unit.
        /// </summary>
        /// <returns>The value formatted as hex.</returns>
        string ValueInHexText { get; }

        /// <summary>
        /// Gets the full address of the parameter as string. It consists of Cli address, component id and
        /// parameter id.
        /// </summary>
        string AddressString { get; }

        /// <summary>
        /// Gets the value of the "_def" attribute of the product definition.
        /// </summary>
        /// <remarks>
        /// Is used for the reset to default functionality.
        /// </remarks>
        string DefaultText { get; }

        /// <summary>
        /// Gets the value of the "_max" attribute of the product definition.
        /// </summary>
        /// <remarks>
        /// Is used for the reset to maximum functionality.
        /// </remarks>
        string MaximumText { get; }

        /// <summary>
        /// Gets the value of the "_min" attribute of the product definition.
        /// </summary>
        /// <remarks>
        /// Is used for the reset to minimum functionality.
        /// </remarks>
        string MinimumText { get; }

        /// <summary>
        /// Gets the alternative default value as text.
        /// </summary>
        /// <remarks>
        /// Is used for the reset to alternative default functionality.
        /// </remarks>
        string AdditionalDefaultText { get; }

        /// <summary>
        /// Gets the alternative maximum value as text.
        /// </summary>
        /// <remarks>
        /// Is used for the reset to alternative maximum functionality.
        /// </remarks>
        string AdditionalMaximumText { get; }

        /// <summary>
        /// Gets the alternative minimum value as text.
        /// </summary>
        /// <remarks>
        /// Is used for the reset to alternative minimum functionality.
        /// </remarks>
        string AdditionalMinimumText { get; }

        /// <summary>
        /// Gets a value indicating whether there is an alternative maximum value.
        /// </summary>
        bool AdditionalMaximumExists { get; }

        /// <summary>
        /// Gets a value indicating whether there is an alternative minimum value.
        /// </summary>
        bool AdditionalMinimumExists { get; }

        /// <summary>
        /// Gets the value of the "_addmin" attribute of the product definition.
        /// </summary>
        object ObjectAdditionalMinimum { get; }

        /// <summary>
        /// Gets the value of the "_addmax" attribute of the product definition.
        /// </summary>
        object ObjectAdditionalMaximum { get; }

        /// <summary>
        /// Gets the value of the "_def" attribute of the product definition.
        /// </summary>
        object ObjectAdditionalDefault { get; }

        /// <summary>
        /// Gets a value indicating whether the minimum value is equal to the data type definitions minimum value. If this is <b>true</b>, it means that
        /// there was no unique min value given in the parameters data.
        /// </summary>
        bool MinimumIsDataTypeMinimum { get; }

        /// <summary>
        /// Gets a value indicating whether the maximum value is equal to the data type definitions maximum value. If this is <b>true</b>, it means that
        /// there was no unique max value given in the parameters data.
        /// </summary>
        bool MaximumIsDataTypeMaximum { get; }
        #endregion

        #region Methods
        /// <summary>
        /// Determines if the given <paramref name="equivalentValue"/> has the same value as the current <see cref="IParameterValueBase.ObjectValue"/>.
        /// </summary>
        /// <param name="equivalentValue">The value to compare the parameter value to.</param>
        /// <returns><b>True</b> if the values are the same, otherwise <b>false</b>.</returns>
        bool IsValueEquivalentTo(object equivalentValue);

        /// <summary>
        /// Applies the <see cref="IParameterValueBase.BindableValueText"/> to the parameter <see cref="IParameterValueBase.ObjectValue"/>.
        /// </summary>
        /// <param name="dataState">Data state of the parameter.</param>
        /// <param name="doNotChangeIsEditedByUser">true to not set the parameter to edited by user, otherwise false if the parameter should be marked specially. Default is false.</param>
        /// <returns>True, if value could be applied, otherwise false.</returns>
        bool ApplyBindableValueTextToValue(DataState dataState = DataState.MvvmBound, bool doNotChangeIsEditedByUser = false);

        /// <summary>
        /// Gets the additional minimum as selected object's type.
        /// </summary>
        /// <typeparam name="TTarget">The type the additional minimum is returned as.</typeparam>
        /// <returns>The object with the selected type.</returns>
        TTarget GetAdditionalMinimumAs<TTarget>();

        /// <summary>
        /// Sets the additional minimum to a given value that does not take unit conversion into account.
        /// </summary>
        /// <typeparam name="TValue">The type of the given value.</typeparam>
        /// <param name="value">The value which is to be set as additional minimum.</param>
        /// <returns>A boolean, which indicates if value has been set successfully.</returns>
        bool SetAdditionalMinimumAs<TValue>(TValue value);

        /// <summary>
        /// Gets the additional maximum as selected type.
        /// </summary>
        /// <typeparam name="TTarget">The type which the additional maximum should be returned as.</typeparam>
        /// <returns>The object with the selected type.</returns>
        TTarget GetAdditionalMaximumAs<TTarget>();

        /// <summary>
        /// Sets the additional maximum to a given object that does not take unit conversion into account.
        /// </summary>
        /// <typeparam name="TValue">The type of the given value.</typeparam>
        /// <param name="value">The value which is to be set as additional maximum.</param>
        /// <returns>A boolean, which indicates if value has been set successfully.</returns>
        bool SetAdditionalMaximumAs<TValue>(TValue value);

        /// <summary>
        /// Sets the additional default to a given object that does not take unit conversion into account.
        /// </summary>
        /// <typeparam name="TValue">The type of the given value.</typeparam>
        /// <param name="value">The value which is to be set as additional default.</param>
        /// <returns>A boolean, which indicates if value has been set successfully.</returns>
        bool SetAdditionalDefaultAs<TValue>(TValue value);

        /// <summary>
        /// Sets the additional default to the Value of a given <see cref="ICalculable"/>.
        /// </summary>
        /// <param name="calculable">The calculable, which holds the value.</param>
        /// <returns>A boolean, which indicates if value has been set successfully.</returns>
        bool SetAdditionalDefaultToValueOf(ICalculable calculable);

        /// <summary>
        /// Sets the additional minimum to the Value of a given <see cref="ICalculable"/>.
        /// </summary>
        /// <param name="calculable">The calculable, which holds the value.</param>
        /// <returns>A boolean, which indicates if value has been set successfully.</returns>
        bool SetAdditionalMinimumToValueOf(ICalculable calculable);

        /// <summary>
        /// Sets the additional maximum to the Value of a given <see cref="ICalculable"/>.
        /// </summary>
        /// <param name="calculable">The calculable, which holds the value.</param>
        /// <returns>A boolean, which indicates if value has been set successfully.</returns>
        bool SetAdditionalMaximumToValueOf(ICalculable calculable);

        /// <summary>
        /// Gets the warnings of the parameter.
        /// </summary>
        IEnumerable<IssueCause> Warnings { get; }

        /// <summary>
        /// Gets the errors of the parameter.
        /// </summary>
        IEnumerable<IssueCause> Errors { get; }

        /// <summary>
        /// Defines the name of the parameter.
        /// </summary>
        LocalizedString Name { get; }

        /// <summary>
        /// Gets the short name of the parameter.
        /// </summary>
        LocalizedString ShortName { get; }

        /// <summary>
        /// Gets a boolean value that defines whether the parameter value can be read or not.
        /// </summary>
        bool IsReadable { get; }

        /// <summary>
        /// Gets a boolean value that defines whether the parameter value can be written or not.
        /// </summary>
        bool IsWritable { get; }


        /// <summary>
        /// Defines, if the parameter has been edited (manipulated) by the user.
        /// If the parameter is edited by the user it can only be "Reset to..." the values as defined in product definitions.
        /// </summary>
        bool IsEditedByUser { get; set; }


        /// <summary>
        /// Defines, whether the parameter should be visible to the user. This is defined by the role mode.
        /// </summary>
        bool IsUserReadable { get; }

        /// <summary>
        /// Defines, whether the parameter should be visible to the user to change. This is defined by the role mode.
        /// </summary>
        bool IsUserWritable { get; }

        /// <summary>
        /// A short description of the parameter and its usage.
        /// </summary>
        LocalizedString Description { get; }

        /// <summary>
        /// The parameter value as text. If the text that is set is not the same as <see cref="IParameterValueBase.ObjectValueAsString"/>, the text will
        /// be parsed and <see cref="IParameterValueBase.ObjectValue"/> will be set after the parsing is done.
        /// </summary>
        string BindableValueText { get; set; }

        /// <summary>
        /// Gets the full bindable value text that includes the customer defined attributes, such as warnings and errors.
        /// </summary>
        string FullBindableValueText { get; }

        /// <summary>
        /// Contains the selected physical units for serialization.
        /// Might be read-only when the overriding unit is set.
        /// </summary>
        string Unit { get; }

        /// <summary>
        /// Gets, if the value has warnings.
        /// </summary>
        bool HasWarnings { get; }

        /// <summary>
        /// Gets, if the value has errors.
        /// </summary>

        bool HasErrors { get; }

        /// <summary>
        /// Gets, if the value has an external warning.
        /// </summary>
        bool HasExternalWarning { get; }
        /// <summary>
        /// Gets or sets the external warning that has been given to the parameter value. 
        /// </summary>
        IssueCause ExternalWarning { get; set; }

        /// <summary>
        /// Gets, if the value has an external error.
        /// </summary>
        bool HasExternalError { get; }
        /// <summary>
        /// Gets or sets the external error that has been given to the parameter value. 
        /// </summary>
        IssueCause ExternalError { get; set; }

        /// <summary>
        /// Definition of the selected physical unit for the value. Takes into account, if the unit is overridden in the <see cref="IParameterValueBase.Unit"/>.
        /// </summary>
        IPhysicalUnitDefinition SelectedPhysicalUnitDefinition { get; }

        /// <summary>
        /// Definition of the default physical unit for the value.
        /// </summary>
        IPhysicalUnitDefinition DefaultPhysicalUnitDefinition { get; }

        /// <summary>
        /// Definition of the physical unit for the additional minimum and additional maximum values.
        /// </summary>
        IPhysicalUnitDefinition AdditionalExtremaPhysicalUnitDefinition { get; }

        /// <summary>
        /// Physical quantity definition of the value, containing the dimension and the possible physical units.
        /// </summary>
        IPhysicalQuantityDefinition PhysicalQuantityDefinition { get; }

        /// <summary>
        /// Unit converter for unit calculation.
        /// </summary>
        IUnitConverter UnitConverter { get; set; }

        /// <summary>
        /// Gets all possibilities that are legal.
        /// </summary>
        IEnumerable LegalPossibilities { get; }

        /// <summary>
        /// Gets all possibilities.
        /// </summary>
        IEnumerable AllPossibilities { get; }

        /// <summary>
        /// Gets all possibilities that are illegal.
        /// </summary>
        IEnumerable IllegalPossibilities { get; }

        /// <summary>
        /// Gets all possibilities that create a warning if they are set as a value. They combined with a reason and a <see cref="IAdditionalAction"/> (not necessary might be null).
        /// </summary>
        IEnumerable<Tuple<object, object, IAdditionalAction>> WarningPossibilities { get; }

        /// <summary>
        /// Gets all possibilities that are warnings but are conflicting with an additional action.
        /// </summary>
        IEnumerable<Tuple<object, object, IAdditionalAction>> ConflictingWarningPossibilities { get; }

        /// <summary>
        /// Gets the additional actions that are available in this parameter value.
        /// </summary>
        IEnumerable<Tuple<object, IAdditionalAction>> AdditionalActions { get; }

        /// <summary>
        /// Gets a value indicating whether at least one <see cref="IParameterValueBase"/> instance has common bindable values.
        /// </summary>
        bool HasCommonBindableValues { get; }

        /// <summary>
        /// Gets the bindable common values. This collection may be empty, but not null.
        /// </summary>
        IEnumerable<(object value, string bindableValueText, LocalizedString valueDescription)> CommonBindableValues { get; }

        /// <summary>
        /// Gets or sets an overlay color for the indicator icon displayed in TreeView (e.g. PropertyTreeView).
        /// No overlay icon is displayed if IconKey is 'none'.
        /// </summary>
        Color OverlayIconColor { get; set; }

        /// <summary>
        /// Gets or sets the key for the the overlay icon displayed in TreeView (e.g. PropertyTreeView).
        /// No overlay icon is displayed if IconKey is 'none'.
        /// </summary>
        string OverlayIconKey { get; set; }

        /// <summary>
        /// Gets or sets the information for the the overlay icon displayed in TreeView (e.g. PropertyTreeView).
        /// The text is displayed as a tool tip when the mouse pointer hovers over the icon.
        /// No overlay icon and therefore no tool tip are displayed if IconKey is 'none'.
        /// </summary>
        string OverlayIconInfoText { get; set; }

        /// <summary>
        /// Gets, if the bindable value text has been changes since last initialization.
        /// </summary>
        bool BindableValueTextChanged { get; }

        /// <summary>
        /// Gets or sets the selected (active) union data type definition.
        /// Has to be set to a default, that is defined in the product definition.
        /// </summary>
        IDataTypeDefinition SelectedUnionDataTypeDefinition { get; set; }

        /// <summary>
        /// Sets the selected physical unit definition and changes the value (converts the value to the new unit).
        /// </summary>
        /// <param name="newSelectedPhysicalUnitDefinition">The new physical unit definition to use for the selected unit.</param>
        void SetSelectedPhysicalUnitDefinitionWithCalculation(IPhysicalUnitDefinition newSelectedPhysicalUnitDefinition);

        /// <summary>
        /// Sets the selected physical unit definition without changing the value.
        /// This can be used to change the unit without having it changed automatically.
        /// </summary>
        /// <param name="newSelectedPhysicalUnitDefinition">The new physical unit definition to use for the selected unit.</param>
        void SetSelectedPhysicalUnitDefinitionWithOutCalculation(IPhysicalUnitDefinition newSelectedPhysicalUnitDefinition);

        /// <summary>
        /// Sets the additional extrema physical unit definition and changes the value (converts the value to the new unit).
        /// </summary>
        /// <param name="newAdditionalExtremaPhysicalUnitDefinition">The new physical unit definition to use for the additional extrema.</param>
        void SetAdditionalExtremaPhysicalUnitDefinitionWithCalculation(IPhysicalUnitDefinition newAdditionalExtremaPhysicalUnitDefinition);

        /// <summary>
        /// Sets the additional extrema physical unit definition without changing the value.
        /// This can be used to change the unit without having it changed automatically.
        /// </summary>
        /// <param name="newAdditionalExtremaPhysicalUnitDefinition">The new physical unit definition to use for the additional extrema.</param>
        void SetAdditionalExtremaPhysicalUnitDefinitionWithOutCalculation(IPhysicalUnitDefinition newAdditionalExtremaPhysicalUnitDefinition);


        /// <summary>
        /// Sets the default with offset to a given object that does not take unit conversion into account.
        /// </summary>
        /// <typeparam name="TValue">The type of the given value.</typeparam>
        /// <param name="value">The value which is to be set as default.</param>
        /// <returns>A boolean, which indicates if value has been set successfully.</returns>
        bool SetAdditionalDefaultWithOffsetAs<TValue>(TValue value);

        /// <summary>
        /// Sets the default with offset to a given object that does take unit conversion into account.
        /// </summary>
        /// <typeparam name="TValue">The type of the given value.</typeparam>
        /// <param name="value">The value which is to be set as default.</param>
        /// <param name="valueUnitDefinition">The unit of the given value.</param>
        /// <returns>A boolean, which indicates if value has been set successfully.</returns>
        bool SetAdditionalDefaultWithOffsetAs<TValue>(TValue value, IPhysicalUnitDefinition valueUnitDefinition);

        /// <summary>
        /// Sets the minimum with offset to a given object that does not take unit conversion into account.
        /// </summary>
        /// <typeparam name="TValue">The type of the given value.</typeparam>
        /// <param name="value">The value which is to be set as min.</param>
        /// <returns>A boolean, which indicates if value has been set successfully.</returns>
        bool SetAdditionalMinimumWithOffsetAs<TValue>(TValue value);

        /// <summary>
        /// Sets the maximum with offset to a given object that does not take unit conversion into account.
        /// </summary>
        /// <typeparam name="TValue">The type of the given value.</typeparam>
        /// <param name="value">The value which is to be set as max.</param>
        /// <returns>A boolean, which indicates if value has been set successfully.</returns>
        bool SetAdditionalMaximumWithOffsetAs<TValue>(TValue value);

        /// <summary>
        /// Removes the additional default, if one is set. Otherwise nothing happens.
        /// </summary>
        void RemoveAdditionalDefault();

        /// <summary>
        /// Removes the additional minimum.
        /// </summary>
        void RemoveAdditionalMinimum();

        /// <summary>
        /// Removes the additional maximum.
        /// </summary>
        void RemoveAdditionalMaximum();

        /// <summary>
        /// Gets the additional default as selected Types object.
        /// </summary>
        /// <typeparam name="TTarget">The type which the default should be returned as.</typeparam>
        /// <returns>Returns the object with the selected type.</returns>
        TTarget GetAdditionalDefaultWithOffsetAs<TTarget>();

        /// <summary>
        /// Gets the additional minimum as selected object's type.
        /// </summary>
        /// <typeparam name="TTarget">The type the additional minimum is returned as.</typeparam>
        /// <returns>The object with the selected type.</returns>
        TTarget GetAdditionalMinimumWithOffsetAs<TTarget>();

        /// <summary>
        /// Gets the additional maximum as selected type.
        /// </summary>
        /// <typeparam name="TTarget">The type which the additional maximum should be returned as.</typeparam>
        /// <returns>The object with the selected type.</returns>
        TTarget GetAdditionalMaximumWithOffsetAs<TTarget>();

        /// <summary>
        /// Adds a value with a unit that is possible but creates a warning.
        /// </summary>
        /// <param name="warnedValue">The value that is possible but creates a warning.</param>
        /// <param name="owner">Is the object that should be used as the identifier for the value. Not null.</param>
        /// <param name="additionalAction"> Is the <see cref="IAdditionalAction"/> to perform if the warning possibility value gets selected.
        /// The value-reason pair won't create a warning, if performing the <see cref="IAdditionalAction"/> is possible for the given parameter.</param>
        /// <returns>True if the value has been added, otherwise false.</returns>
        bool AddWarningPossibility(object warnedValue, object owner, IAdditionalAction additionalAction);

        /// <summary>
        /// Removes a value as warning possibility by the given <paramref name="owner"/>.
        /// </summary>
        /// <param name="owner">The registered identifier of the possibility that should be removed. Not null.</param>
        /// <returns><b>true</b>, if the value has been removed, otherwise <b>false</b>.</returns>
        bool RemoveWarningPossibility(object owner);

        /// <summary>
        /// Adds an additional action to the <b>AdditionalActions</b> list.
        /// </summary>
        /// <param name="owner">The owner of the registered <paramref name="additionalAction"/>. Not null.</param>
        /// <param name="additionalAction">The action that is to be registered. Not null.</param>
        /// <returns><b>True</b> if the action has been added, otherwise <b>false</b>.</returns>
        bool AddAdditionalAction(object owner, IAdditionalAction additionalAction);

        /// <summary>
        /// Removes an additional action of an owner from the <b>AdditionalActions</b> list.
        /// </summary>
        /// <param name="owner">The owner of the registered <paramref name="additionalAction"/>. Not null.</param>
        /// <returns><b>True</b> if the action has been added, otherwise <b>false</b>.</returns>
        bool RemoveAdditionalAction(object owner);

        /// <summary>
        /// Updates the common values of the <see cref="IParameterValueBase"/> instances in the given <paramref name="list"/> including associated actions and descriptions. 
        /// </summary>
        /// <param name="owner">The <see cref="IParameterValueBase"/> instance calling this method. Not null.</param>
        /// <param name="list">A list of tuples that consist of the common <see cref="IParameterValueBase"/> values, the corresponding descriptions, and the used bindable value unit. Not null.</param>
        /// <returns><b>True</b> if the common values has been updated, otherwise <b>false</b>.</returns>
        bool UpdateCommonValues(object owner, IReadOnlyCollection<(object value, LocalizedString valueDescription, IPhysicalUnitDefinition bindableValueUnit)> list);

        /// <summary>
        /// Removes the common values that have been set by <paramref name="owner"/>.
        /// </summary>
        /// <param name="owner">The object that would or has set the common values. Not null.</param>
        /// <returns><b>True</b> if the common values has been removed, otherwise <b>false</b>.</returns>
        bool RemoveCommonValues(object owner);

        /// <summary>
        /// Gets the value as selected Types object.
        /// </summary>
        /// <typeparam name="TTarget">The return type of the value.</typeparam>
        /// <param name="targetUnitDefinition">The unit the value should be returned in. If null, selected unit will be used.</param>
        /// <returns>Returns the value with the selected type and unit.</returns>
        TTarget GetAs<TTarget>(IPhysicalUnitDefinition targetUnitDefinition);

        /// <summary>
        /// Sets the value to a given object.
        /// </summary>
        /// <typeparam name="TValue">The type of the given value.</typeparam>
        /// <param name="value">The value which is to be set as value.</param>
        /// <param name="valueUnitDefinition">The unit of the value which is to be set as value.</param>
        /// <returns>Returns a boolean, which indicates if value has been set successfully.</returns>
        bool SetAs<TValue>(TValue value, IPhysicalUnitDefinition valueUnitDefinition);

        /// <summary>
        /// Gets the value as selected Types object with offset.
        /// </summary>
        /// <typeparam name="TTarget">The return type of the value.</typeparam>
        /// <param name="targetUnitDefinition">The unit the value should be returned in. If null, selected unit will be used.</param>
        /// <returns>Returns the value with the selected type and unit, with offset if needed for selected unit.</returns>
        TTarget GetAsWithOffset<TTarget>(IPhysicalUnitDefinition targetUnitDefinition);

        /// <summary>
        /// Sets the value to a given object with offset.
        /// </summary>
        /// <typeparam name="TValue">The type of the given value.</typeparam>
        /// <param name="value">The value which is to be set as value with offset.</param>
        /// <param name="valueUnitDefinition">The unit of the value which is to be set as value.</param>
        /// <returns>Returns a boolean, which indicates if value has been set successfully.</returns>
        bool SetAsWithOffset<TValue>(TValue value, IPhysicalUnitDefinition valueUnitDefinition);

        /// <summary>
        /// Gets the default value as selected Types object.
        /// </summary>
        /// <typeparam name="TTarget">The type which the default should be returned as.</typeparam>
        /// <returns>Returns the object with the selected type.</returns>
        TTarget GetDefaultAs<TTarget>();

        /// <summary>
        /// Gets the minimum value as selected Types object.
        /// </summary>
        /// <typeparam name="TTarget">The type which the minimum should be returned as. Must be same type as ValueType</typeparam>
        /// <returns>Returns the object with the selected type.</returns>
        TTarget GetMinimumAs<TTarget>();

        /// <summary>
        /// Gets the maximum value as selected Types object.
        /// </summary>
        /// <typeparam name="TTarget">The type which the maximum should be returned as.</typeparam>
        /// <returns>Returns the object with the selected type.</returns>
        TTarget GetMaximumAs<TTarget>();

        /// <summary>
        /// Gets the default value as selected Types object with offset.
        /// </summary>
        /// <typeparam name="TTarget">The type which the default should be returned as.</typeparam>
        /// <returns>Returns the object with the selected type, with offset if needed for selected unit.</returns>
        TTarget GetDefaultWithOffsetAs<TTarget>();

        /// <summary>
        /// Gets the minimum value as selected Types object with offset.
        /// </summary>
        /// <typeparam name="TTarget">The type which the minimum should be returned as. Must be same type as value.</typeparam>
        /// <returns>Returns the object with the selected type, with offset if needed for selected unit.</returns>
        TTarget GetMinimumWithOffsetAs<TTarget>();

        /// <summary>
        /// Gets the maximum value as selected Types object with offset.
        /// </summary>
        /// <typeparam name="TTarget">The type which the maximum should be returned as.</typeparam>
        /// <returns>Returns the object with the selected type, with offset if needed for selected unit.</returns>
        TTarget GetMaximumWithOffsetAs<TTarget>();

        /// <summary>
        /// Gets the default value as selected Types object.
        /// </summary>
        /// <typeparam name="TTarget">The type which the default should be returned as.</typeparam>
        /// <param name="targetUnitDefinition">The unit the default should be returned in. If null, selected unit will be used.</param>
        /// <returns>Returns the object with the selected type and selected unit.</returns>
        /// <remarks>
        /// We don't expect that the value's conversion runs into any problems.
        /// If it does happen the user ought to be noted, that the conversion failed.
        /// You can use the <see cref="WarningConstant.CanNotConvert"/> string constant for the warning reason and an <see cref="IParameterValueBase.AdditionalActions"/> instance for ThrowExceptionAction - PlantShutdownNotAllowed.
        /// </remarks>
        TTarget GetDefaultAs<TTarget>(IPhysicalUnitDefinition targetUnitDefinition);

        /// <summary>
        /// Gets the minimum value as selected Types object.
        /// </summary>
        /// <typeparam name="TTarget">The type which the minimum should be returned as. Must be same type as value.</typeparam>
        /// <param name="targetUnitDefinition">The unit the minimum should be returned in. If null, selected unit will be used.</param>
        /// <returns>Returns the object with the selected type and selected unit.</returns>
        /// <remarks>
        /// We don't expect that the value's conversion runs into any problems.
        /// If it does happen the user ought to be noted, that the conversion failed.
        /// You can use the <see cref="WarningConstant.CanNotConvert"/> string constant for the warning reason and an <see cref="IParameterValueBase.AdditionalActions"/> instance for ThrowExceptionAction - PlantShutdownNotAllowed.
        /// </remarks>
        TTarget GetMinimumAs<TTarget>(IPhysicalUnitDefinition targetUnitDefinition);

        /// <summary>
        /// Gets the maximum value as selected Types object.
        /// </summary>
        /// <typeparam name="TTarget">The type which the maximum should be returned as.</typeparam>
        /// <param name="targetUnitDefinition">The unit the maximum should be returned in. If null, selected unit will be used.</param>
        /// <returns>Returns the object with the selected type and selected unit.</returns>
        /// <remarks>
        /// We don't expect that the value's conversion runs into any problems.
        /// If it does happen the user ought to be noted, that the conversion failed.
        /// You can use the <see cref="WarningConstant.CanNotConvert"/> string constant for the warning reason and an <see cref="IParameterValueBase.AdditionalActions"/> instance for ThrowExceptionAction - PlantShutdownNotAllowed.
        /// </remarks>
        TTarget GetMaximumAs<TTarget>(IPhysicalUnitDefinition targetUnitDefinition);

        /// <summary>
        /// Gets the default value as selected Types object with offset.
        /// </summary>
        /// <typeparam name="TTarget">The type which the default should be returned as.</typeparam>
        /// <param name="targetUnitDefinition">The unit the default should be returned in. If null, selected unit will be used.</param>
        /// <returns>Returns the object with the selected type and selected unit, with offset if needed for selected unit.</returns>
        /// <remarks>
        /// We don't expect that the value's conversion runs into any problems.
        /// If it does happen the user ought to be noted, that the conversion failed.
        /// You can use the <see cref="WarningConstant.CanNotConvert"/> string constant for the warning reason and an <see cref="IParameterValueBase.AdditionalActions"/> instance for ThrowExceptionAction - PlantShutdownNotAllowed.
        /// </remarks>
        TTarget GetDefaultWithOffsetAs<TTarget>(IPhysicalUnitDefinition targetUnitDefinition);

        /// <summary>
        /// Gets the minimum value as selected Types object.
        /// </summary>
        /// <typeparam name="TTarget">The type which the minimum should be returned as. Must be same type as value.</typeparam>
        /// <param name="targetUnitDefinition">The unit the minimum should be returned in. If null, selected unit will be used.</param>
        /// <returns>Returns the object with the selected type and selected unit, with offset if needed for selected unit.</returns>
        /// <remarks>
        /// We don't expect that the value's conversion runs into any problems.
        /// If it does happen the user ought to be noted, that the conversion failed.
        /// You can use the <see cref="WarningConstant.CanNotConvert"/> string constant for the warning reason and an <see cref="IParameterValueBase.AdditionalActions"/> instance for ThrowExceptionAction - PlantShutdownNotAllowed.
        /// </remarks>
        TTarget GetMinimumWithOffsetAs<TTarget>(IPhysicalUnitDefinition targetUnitDefinition);

        /// <summary>
        /// Gets the maximum value as selected Types object.
        /// </summary>
        /// <typeparam name="TTarget">The type which the maximum should be returned as.</typeparam>
        /// <param name="targetUnitDefinition">The unit the maximum should be returned in. If null, selected unit will be used.</param>
        /// <returns>Returns the object with the selected type and selected unit, with offset if needed for selected unit.</returns>
        /// <remarks>
        /// We don't expect that the value's conversion runs into any problems.
        /// If it does happen the user ought to be noted, that the conversion failed.
        /// You can use the <see cref="WarningConstant.CanNotConvert"/> string constant for the warning reason and an <see cref="IParameterValueBase.AdditionalActions"/> instance for ThrowExceptionAction - PlantShutdownNotAllowed.
        /// </remarks>
        TTarget GetMaximumWithOffsetAs<TTarget>(IPhysicalUnitDefinition targetUnitDefinition);
        #endregion

        /// <summary>
        /// The <see cref="IParameterValueBase.ObjectValue"/> formatted as a string. If the value is an enum, it will return the enum name. If it is another defined
        /// type, it checks for the attribute <see cref="BindableValueGenerationAttribute"/> and uses the defined format to create the string. If no attribute is set,
        /// the <see cref="IParameterValueBase.ObjectValue"/> will call <see cref="object.ToString()" /> to create the string.
        /// </summary>
        /// <param name="value">The value to be displayed as object value.</param>
        /// <param name="exponentialAllowed">True to allow the usage of exponentials, otherwise false.</param>
        string ObjectValueToString(object value, bool exponentialAllowed);

        /// <summary>
        /// Sets the <see cref="IParameterValueBase.Value"/> to its <see cref="IParameterValueBase.Minimum"/>, or if the
        /// minimum is not defined to its <see cref="IParameterValueBase.DataTypeDefinition"/> minimum possible value.
        /// </summary>
        /// <param name="isEditedByUser">true to set the parameter to edited by user, otherwise false if the parameter should be marked specially. Default is false.</param>
        void SetValueToMinimum(bool isEditedByUser = false);

        /// <summary>
        /// Sets the <see cref="IParameterValueBase.Value"/> to its <see cref="IParameterValueBase.Maximum"/>, or if the
        /// maximum is not defined to its <see cref="IParameterValueBase.DataTypeDefinition"/> maximum possible value.
        /// </summary>
        /// <param name="isEditedByUser">true to set the parameter to edited by user, otherwise false if the parameter should be marked specially. Default is false.</param>
        void SetValueToMaximum(bool isEditedByUser = false);

        /// <summary>
        /// Sets <see cref="IParameterValueBase.Value"/> to its <see cref="IParameterValueBase.Default"/>.
        /// </summary>
        /// <param name="isEditedByUser">true to set the parameter to edited by user, otherwise false if the parameter should be marked specially. Default is false.</param>
        void ResetValueToDefault(bool isEditedByUser = false);

        /// <summary>
        /// Sets the <see cref="IParameterValueBase.Value"/> to its <see cref="IParameterValueBase.AdditionalMinimum"/>, or if the
        /// additional minimum is not defined to its <see cref="IParameterValueBase.DataTypeDefinition"/> minimum possible value.
        /// </summary>
        /// <param name="isEditedByUser">true to set the parameter to edited by user, otherwise false if the parameter should be marked specially. Default is false.</param>
        void SetValueToAdditionalMinimum(bool isEditedByUser = false);

        /// <summary>
        /// Sets the <see cref="IParameterValueBase.Value"/> to its <see cref="IParameterValueBase.AdditionalMaximum"/>, or if the
        /// additional maximum is not defined to its <see cref="IParameterValueBase.DataTypeDefinition"/> maximum possible value.
        /// </summary>
        /// <param name="isEditedByUser">true to set the parameter to edited by user, otherwise false if the parameter should be marked specially. Default is false.</param>
        void SetValueToAdditionalMaximum(bool isEditedByUser = false);

        /// <summary>
        /// Sets <see cref="IParameterValueBase.Value"/> to its <see cref="IParameterValueBase.AdditionalDefault"/>.
        /// </summary>
        /// <param name="isEditedByUser">true to set the parameter to edited by user, otherwise false if the parameter should be marked specially. Default is false.</param>
        void ResetValueToAdditionalDefault(bool isEditedByUser = false);

        /// <summary>
        /// Converts an old value deprecating one unit to another using a unit converter provided. Should that not be possible a warning is 
        /// displayed on the UI of the parameter specified.
        /// </summary>
        /// <typeparam name="TValue"> Type the value has.</typeparam>
        /// <param name="unitConverter"> Unit converter which is used for converting between the deprecating and the new unit.</param>
        /// <param name="physicalQuantity"> The quantity of the unit to be calculated.</param>
        /// <param name="oldPhysicalUnitDefinition">The old unit of the value that is supposed to change.</param>
        /// <param name="newPhysicalUnitDefinition"> The new unit of the value.</param>
        /// <param name="oldValue"> The value to be converted.</param>
        /// <returns>The new value at the conversion.</returns>
        TValue ConvertToOtherUnit<TValue>(
            IUnitConverter unitConverter,
            IPhysicalQuantityDefinition physicalQuantity,
            IPhysicalUnitDefinition oldPhysicalUnitDefinition,
            IPhysicalUnitDefinition newPhysicalUnitDefinition,
            TValue oldValue);

        /// <summary>
        /// Gets the object value as hex number.
        /// </summary>
        /// <returns>The <see cref="IParameterValueBase.ObjectValue"/> as 64 bit shortened hex number.</returns>
        string GetObjectValueAsBitString();

        /// <summary>
        /// Gets the bindable value text of <see cref="IParameterValueContainer"/>.
        /// </summary>
        string GetRawValueText();

        /// <summary>
        /// Sets the raw value text.
        /// </summary>
        /// <param name="rawValueText">A bindable value text that does not include unit.</param>
        void SetRawValueText(string rawValueText);

        /// <summary>
        /// Adds a value with a unit that is possible but will be marked as illegal using <see cref="SpecialCategory"/>.
        /// </summary>
        /// <typeparam name="TValue">Is the type of the value to be converted to <see cref="IParameterValueBase.ObjectValue"/>.</typeparam>
        /// <param name="value">Is the to be added value that isn't supposed to be able to be set regularly.</param>
        /// <param name="valueUnitDefinition">The unit definition the <paramref name="value"/> is declared in.</param>
        /// <returns>true if the possibility has been added, otherwise false.</returns>
        bool AddIllegalPossibility<TValue>(TValue value, IPhysicalUnitDefinition valueUnitDefinition = null);

        /// <summary>
        /// Removes a value with a unit that is illegal.
        /// </summary>
        /// <typeparam name="TValue">Is the type of the value to be effectively removed.</typeparam>
        /// <param name="value">Is the to be removed illegal value.</param>
        /// <param name="valueUnitDefinition">The unit definition the <paramref name="value"/> is declared in.</param>
        /// <returns>true if the possibility has been removed, otherwise false.</returns>
        bool RemoveIllegalPossibility<TValue>(TValue value, IPhysicalUnitDefinition valueUnitDefinition = null);

        /// <summary>
        /// Removes all possibilties that are marked as <see cref="SpecialCategory.Error"/>.
        /// </summary>
        void RemoveAllIllegalPossibilities();

        /// <summary>
        /// Gets the additional minimum as selected types object.
        /// </summary>
        /// <typeparam name="TTarget">The type which the additional minimum should be returned as.</typeparam>
        /// <param name="targetUnitDefinition">The unit the value should be returned in. If null, selected unit will be used.</param>
        /// <returns>Returns the object with the selected type and unit.</returns>
        TTarget GetAdditionalMinimumAs<TTarget>(IPhysicalUnitDefinition targetUnitDefinition);

        /// <summary>
        /// Sets the additional minimum as selected types object.
        /// </summary>
        /// <typeparam name="TValue">The type of the additional minimum.</typeparam>
        /// <param name="value">The value that is supposed to be set as the target unit of the additional minimum.</param>
        /// <param name="valueUnitDefinition">The unit of the value which is to be set as value.</param>
        /// <returns>Returns a boolean, which indicates if value has been set successfully.</returns>
        bool SetAdditionalMinimumAs<TValue>(TValue value, IPhysicalUnitDefinition valueUnitDefinition);

        /// <summary>
        /// Gets the additional maximum as a selected types object.
        /// </summary>
        /// <typeparam name="TTarget">The type which the additional Maximum should be returned as.</typeparam>
        /// <param name="targetUnitDefinition">The unit the value should be returned in. If null, selected unit will be used.</param>
        /// <returns>Returns the object with the selected type and unit.</returns>
        TTarget GetAdditionalMaximumAs<TTarget>(IPhysicalUnitDefinition targetUnitDefinition);

        /// <summary>
        /// Sets the additional maximum as selected types object.
        /// </summary>
        /// <typeparam name="TValue">The type of the value that is supposed to be set as AdditionalMax. </typeparam>
        /// <param name="value">The value that is supposed to be set as the target unit of the additional maximum.</param>
        /// <param name="valueUnitDefinition">The unit of the value.</param>
        /// <returns>True if the value could be set, otherwise false.</returns>
        bool SetAdditionalMaximumAs<TValue>(TValue value, IPhysicalUnitDefinition valueUnitDefinition);

        /// <summary>
        /// Gets the additional default value as selected Types object.
        /// </summary>
        /// <typeparam name="TTarget">The type which the value should be returned as.</typeparam>
        /// <param name="targetUnitDefinition">The unit the value should be returned in. If null, selected unit will be used.</param>
        /// <returns>Returns the object with the selected type and selected unit.</returns>
        /// <remarks>
        /// We don't expect that the value's conversion runs into any problems.
        /// If it does happen the user ought to be noted, that the conversion failed.
        /// You can use the <see cref="WarningConstant"/> string constant for the warning reason and an <see cref="IParameterValueBase.AdditionalActions"/>.
        /// instance for ThrowExceptionAction - PlantShutdownNotAllowed.
        /// </remarks>
        TTarget GetAdditionalDefaultAs<TTarget>(IPhysicalUnitDefinition targetUnitDefinition);

        /// <summary>
        /// Sets the additional default as selected types object.
        /// </summary>
        /// <typeparam name="TValue">The type of the value that is supposed to be set as AdditionalDefault.</typeparam>
        /// <param name="value">The value that is to be set as additional default. If <paramref name="valueUnitDefinition"/> isn't null, this value will be treated as if it is in its unit and converted accordingly.</param>
        /// <param name="valueUnitDefinition">The unit of the given value.</param>
        /// <returns>True, if the additional default has been set, otherwise false.</returns>
        bool SetAdditionalDefaultAs<TValue>(TValue value, IPhysicalUnitDefinition valueUnitDefinition);

        /// <summary>
        /// Gets the additional default with offset as selected Types object.
        /// </summary>
        /// <typeparam name="TTarget">The type which the value should be returned as.</typeparam>
        /// <param name="targetUnitDefinition">The unit the value should be returned in. If null, selected unit will be used.</param>
        /// <returns>Returns the object with the selected type and selected unit, with offset if needed for selected unit.</returns>
        /// <remarks>
        /// We don't expect that the value's conversion runs into any problems.
        /// If it does happen the user ought to be noted, that the conversion failed.
        /// You can use the <see cref="WarningConstant.CanNotConvert"/> string constant for the warning reason and an <see cref="IParameterValueBase.AdditionalActions"/> instance for ThrowExceptionAction - PlantShutdownNotAllowed.
        /// </remarks>
        TTarget GetAdditionalDefaultWithOffsetAs<TTarget>(IPhysicalUnitDefinition targetUnitDefinition);

        /// <summary>
        /// Gets the additional maximum with offset as selected Types object.
        /// </summary>
        /// <typeparam name="TTarget">The type which the value should be returned as.</typeparam>
        /// <param name="targetUnitDefinition">The unit the value should be returned in. If null, selected unit will be used.</param>
        /// <returns>Returns the object with the selected type and selected unit, with offset if needed for selected unit.</returns>
        /// <remarks>
        /// We don't expect that the value's conversion runs into any problems.
        /// If it does happen the user ought to be noted, that the conversion failed.
        /// You can use the <see cref="WarningConstant.CanNotConvert"/> string constant for the warning reason and an <see cref="IParameterValueBase.AdditionalActions"/> instance for ThrowExceptionAction - PlantShutdownNotAllowed.
        /// </remarks>
        TTarget GetAdditionalMaximumWithOffsetAs<TTarget>(IPhysicalUnitDefinition targetUnitDefinition);

        /// <summary>
        /// Gets the additional minimum with offset as selected Types object.
        /// </summary>
        /// <typeparam name="TTarget">The type which the value should be returned as.</typeparam>
        /// <param name="targetUnitDefinition">The unit the value should be returned in. If null, selected unit will be used.</param>
        /// <returns>Returns the object with the selected type and selected unit, with offset if needed for selected unit.</returns>
        /// <remarks>
        /// We don't expect that the value's conversion runs into any problems.
        /// If it does happen the user ought to be noted, that the conversion failed.
        /// You can use the <see cref="WarningConstant.CanNotConvert"/> string constant for the warning reason and an <see cref="IParameterValueBase.AdditionalActions"/> instance for ThrowExceptionAction - PlantShutdownNotAllowed.
        /// </remarks>
        TTarget GetAdditionalMinimumWithOffsetAs<TTarget>(IPhysicalUnitDefinition targetUnitDefinition);

        /// <summary>
        /// Adds an <see cref="IValidationRegex"/> that errors a value with a reason.
        /// </summary>
        /// <param name="validationRegex">Is the regular expression to error a value with a reason. </param>
        void AddErrorRegex(IValidationRegex validationRegex);

        /// <summary>
        /// Removes an <see cref="IValidationRegex"/> that errors values with a reason.
        /// </summary>
        /// <param name="keyText">Is the identifier of the <see cref="IValidationRegex"/> that is to be removed.</param>
        void RemoveErrorRegex(string keyText);

        /// <summary>
        /// Adds a <see cref="IValidationRegex"/> that warns values with a reason.
        /// </summary>
        /// <param name="validationRegex">Is the regular expression to warn a value with a reason.</param>
        void AddWarningRegex(IValidationRegex validationRegex);

        /// <summary>
        /// Removes an <see cref="IValidationRegex"/> that warns values with a reason.
        /// </summary>
        /// <param name="keyText">Is the identifier of the <see cref="IValidationRegex"/> that is to be removed.</param>
        void RemoveWarningRegex(string keyText);

        /// <summary>
        /// Gets the decimal point shift as an unsigned int.
        /// </summary>
        /// <returns>The decimal point shift.</returns>
        uint GetDecimalPointShift();
    }

    /// <summary>
    /// Defines the minimal parameter value functionality for a value with physical units and knowledge about the type of the value.
    /// </summary>
    /// <typeparam name="TType">Defines the type of value.</typeparam>
    public interface IParameterValueBase<TType> : IParameterValueBase
    {
        /// <summary>
        /// Returns the knowledge container of the parameter.
        /// </summary>
        IDataTypeKnowledge<TType> Knowledge { get; }


        /// <summary>
        /// Returns the value of the parameter.
        /// </summary>
        TType Value { get; set; }

        /// <summary>
        /// Gets the "Default" as defined by the product definition. If it is not defined, TType min (Dependend of type).
        /// </summary>
        TType Default { get; }

        /// <summary>
        /// Gets the "Maximum" as defined by the product definition. If it is not defined, the maximum of type TType. (Dependend of type)
        /// </summary>
        TType Maximum { get; }

        /// <summary>
        /// Gets the "Minimum" as defined by the product definition. If it is not defined, the minimum of type TType. (Dependend of type)
        /// </summary>
        TType Minimum { get; }

        /// <summary>
        /// Gets the additional maximum defined by "addMax" in the parameter value container if there is one, the maximum of type TType if there isn't. (Dependend of type). 
        /// </summary>
        TType AdditionalMaximum { get; }

        /// <summary>
        /// Gets the additional minimum defined by "AddMin" in the parameter value container if there is one defined, the minimum of type TType if there isn't. (Dependend of type).
        /// </summary>
        TType AdditionalMinimum { get; }

        /// <summary>
        /// Gets the additional default defined by "addDef" in the parameter value container if there is one defined. Else object (parameters
        /// actual value) will be shown.
        /// </summary>
        TType AdditionalDefault { get; }

        /// <summary>
        /// Gets the common values set via <see cref="IParameterValueBase.UpdateCommonValues(object, IReadOnlyCollection{(object, LocalizedString, IPhysicalUnitDefinition)})"/>; 
        /// </summary>
        IEnumerable<TType> CommonValues { get; }
    }
}
