using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.Commissioning.Common.ValueHandling.IssueHandling;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.ParameterValueContainer;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Numerics;

namespace Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter
{
    /// <summary>
    /// The contract combines value storage, limits, unit handling, access rules and UI state. An
    /// implementation has to satisfy every inherited interface together. Because of IDisposable,
    /// whoever creates a parameter is responsible for disposing it. Because of
    /// INotifyPropertyChanged, bound views rely on change notifications for the properties declared
    /// here.
    /// </summary>
    public interface IParameter : ISearchable, IHasAdditionalDefault, ICalculable, INotifyPropertyChanged,
        IDisposable, IHaveDataModelId,
        IMergeResult, IParameterNameOverride, IParameterDescriptionOverride, IParameterUnitOverride
    {
        /// <summary>
        /// Static definition from the product definition. It supplies the defaults, limits and
        /// access settings that the instance values are checked against.
        /// </summary>
        IParameterDefinition ParameterDefinition { get; }

        /// <summary>
        /// The current value in hexadecimal text form, for display next to the regular value text.
        /// </summary>
        string ValueInHexText { get; }

        /// <summary>
        /// The data type that governs how the value is parsed, checked and formatted. For union
        /// parameters, see SelectedUnionDataTypeDefinition.
        /// </summary>
        IDataTypeDefinition DataTypeDefinition { get; }

        /// <summary>
        /// False when the value violates a limit, an illegal possibility or an error rule. Errors
        /// then lists the causes.
        /// </summary>
        bool IsValid { get; }

        /// <summary>
        /// True when the value is allowed but matches a warned condition. Warnings then lists the
        /// causes.
        /// </summary>
        bool HasWarnings { get; }

        /// <summary>
        /// Localized display name. It can be replaced through IParameterNameOverride.
        /// </summary>
        LocalizedString Name { get; }

        /// <summary>
        /// Additional property for control components to avoid too much remembering.
        /// </summary>
        LocalizedString ShortName { get; }

        /// <summary>
        /// Unit text shown next to the value. It can be replaced through IParameterUnitOverride.
        /// </summary>
        string Unit { get; }

        /// <summary>
        /// Additional property for control components to avoid too much remembering (ga)
        /// </summary>
        LocalizedString Description { get; }

        /// <summary>
        ///     Occurs when <see cref="SavedItem" /> <see cref="IParameterValueContainer.ObjectValue" />  property changes.
        /// </summary>
        event EventHandler SavedValueChanged;

        /// <summary>
        ///     Occurs when <see cref="ProjectItem" /> <see cref="IParameterValueContainer.ObjectValue" />  property changes.
        /// </summary>
        event EventHandler ProjectValueChanged;

        /// <summary>
        ///     Occurs when <see cref="OnlineItem" /> <see cref="IParameterValueContainer.ObjectValue" />  property changes.
        /// </summary>
        event EventHandler OnlineValueChanged;

        /// <summary>
        ///     IParameterAddress of parameter, containing relative area index from a parameterArray and index of the parameter
        ///     inside the area
        /// </summary>
        IParameterAddress ParameterAddress { get; }

        /// <summary>
        ///     IParameterArrayAddress of parameter, containing information for accessing a parameter instance form
        ///     ParameterArrayCatalog aka ParameterArrayInstanceList
        /// </summary>
        IParameterArrayAddress ParameterArrayAddress { get; }

        /// <summary>
        ///     IComponentAddress property, containing information for accessing a componentInstance form
        ///     ComponentCatalog aka ComponentInstanceList.
        /// </summary>
        IComponentAddress ComponentAddress { get; }

        /// <summary>
        ///     This property defines if the parameter is readable based on ProductDefinition and Security Roles
        /// </summary>
        bool IsReadable { get; }

        /// <summary>
        ///     This property defines if the parameter is writeable based on ProductDefinition and Security Roles
        /// </summary>
        bool IsWritable { get; }

        /// <summary>
        ///     Indicates whether parameter is configured as user-readable via product definition.
        /// </summary>
        bool IsUserReadable { get; }

        /// <summary>
        ///     Indicates whether parameter is configured as user-writable via product definition.
        /// </summary>
        bool IsUserWritable { get; }

        /// <summary>
        ///     Indicates whether parameter can be written by user through UI and if it supports application states necessary for
        ///     writing parameters
        /// </summary>
        bool IsUIWritable { get; }

        /// <summary>
        ///     This property notices if any user has edited the optical value (= UI) of the local parameter value (should be set
        ///     on SubParameter<..>.Value-Setter, should also be set false on cancel / parameter change / save). true = yellow,
        ///     false = white, can be overwritten by project, online & saved change
        /// </summary>
        bool IsEditedByUser { get; set; }

        /// <summary>
        ///     This property notices if any user has edited the optical value (= UI) of the Project parameter value (should be
        ///     set on SubParameter<..>.Value-Setter, should also be set false on cancel / parameter change / save). true = yellow,
        ///     false = white, project, online & saved value always has the same value --> on project change false, on online and
        ///     saved additional check
        /// </summary>
        bool ProjectIsEditedByUser { get; }

        /// <summary>
        ///     This property notices if any user has edited the optical value (= UI) of the Online parameter value (should be set
        ///     on SubParameter<..>.Value-Setter, should also be set false on cancel / parameter change / save). true = yellow,
        ///     false = white, can be overwritten by project, online & saved change
        /// </summary>
        bool OnlineIsEditedByUser { get; }

        /// <summary>
        ///     This property notices if any user has edited the optical value (= UI) of the Saved parameter value (should be set
        ///     on SubParameter<..>.Value-Setter, should also be set false on cancel / parameter change / save). true = yellow,
        ///     false = white, can be overwritten by project, online & saved change
        /// </summary>
        bool SavedIsEditedByUser { get; }
        
        /// <summary>
        /// Used for both Saved and Online.
        /// </summary>
        string BindableValueText { get; set; }

        /// <summary>
        /// Default value as display text, formatted for the current unit.
        /// </summary>
        string DefaultText { get; }
        /// <summary>
        /// Maximum value as display text, formatted for the current unit.
        /// </summary>
        string MaximumText { get; }
        /// <summary>
        /// Minimum value as display text, formatted for the current unit.
        /// </summary>
        string MinimumText { get; }


        /// <summary>
        ///     Text of the additional extrema of a parameter.
        /// </summary>
        string AdditionalDefaultText { get; }

        /// <summary>
        ///     Text of the additional extrema of a parameter.
        /// </summary>
        string AdditionalMaximumText { get; }

        /// <summary>
        ///     Text of the additional extrema of a parameter.
        /// </summary>
        string AdditionalMinimumText { get; }

        /// <summary>
        /// The additional maximum is optional. Check this before reading AdditionalMaximumText or
        /// ObjectAdditionalMaximum, because RemoveAdditionalMaximum can take it away.
        /// </summary>
        bool AdditionalMaximumExists { get; }
        /// <summary>
        /// The additional minimum is optional. Check this before reading AdditionalMinimumText or
        /// ObjectAdditionalMinimum, because RemoveAdditionalMinimum can take it away.
        /// </summary>
        bool AdditionalMinimumExists { get; }

        /// <summary>
        ///     Object value of the additional extrema of a parameter.
        /// </summary>
        object ObjectAdditionalDefault { get; }

        /// <summary>
        ///     Object value of the additional extrema of a parameter.
        /// </summary>
        object ObjectAdditionalMinimum { get; }

        /// <summary>
        ///     Object value of the additional extrema of a parameter.
        /// </summary>
        object ObjectAdditionalMaximum { get; }


        /// <summary>
        ///     This property notices if the project value is inside the limits of the parameter or if it is illegal
        /// </summary>
        IEnumerable<IssueCause> Warnings { get; }

        /// <summary>
        ///     This property notices if the online value is inside the limits of the parameter or if it is illegal
        /// </summary>
        IEnumerable<IssueCause> Errors { get; }

        /// <summary>
        ///  Changes the used data state to the transmitted state
        /// </summary>
        void SetDataState(DataState dataState);

        /// <summary>
        /// Gets the currently used data state.
        /// </summary>
        DataState DataState { get; }

        /// <summary>
        ///     The Value of the project item. Only used when nothing else is selected.
        ///     Local name of ProjectItem.ObjectValue.
        /// </summary>
        object ProjectValue { get; set; }

        /// <summary>
        ///     The Value of the online item. Only used when nothing else is selected.
        ///     Local property name of OnlineItem.ObjectValue.
        /// </summary>
        object OnlineValue { get; set; }

        /// <summary>
        ///     The Value of the saved item. Only used when nothing else is selected.
        ///     Local name of SavedItem.ObjectValue.
        /// </summary>
        object SavedValue { get; set; }

        /// <summary>
        ///     The TimeStamp of the parameter. Is used by tile number 38 (link calculator).
        ///     Will be set to DateTime.Now when only the OnlineValue is changed.
        /// </summary>
        DateTime OnlineValueTimestamp { get; set; }

        /// <summary>
        ///     The list of illegalValues
        /// </summary>
        IEnumerable LegalPossibilities { get; }

        /// <summary>
        ///     The list of warningValues
        /// </summary>
        IEnumerable<Tuple<object /*warnedValue*/, object /*owner*/, IAdditionalAction>> WarningPossibilities { get; }

        /// <summary>
        ///     The list of conflicting warningValues
        /// </summary>
        IEnumerable<Tuple<object /*warnedValue*/, object /*owner*/, IAdditionalAction>>
            ConflictingWarningPossibilities { get; }

        /// <summary>
        ///     The list of additional actions
        /// </summary>
        IEnumerable<Tuple<object /*owner*/, IAdditionalAction>> AdditionalActions { get; }

        /// <summary>
        /// Lets the UI decide whether to offer a common-value choice before it enumerates
        /// CommonBindableValues.
        /// </summary>
        bool HasCommonBindableValues { get; }

        /// <summary>
        /// Each entry carries its owner, so the values added through UpdateCommonValues for one
        /// owner can be removed together by RemoveCommonValues without touching other owners.
        /// </summary>
        IEnumerable<(object owner, string commonKey, LocalizedString commonValue)> CommonBindableValues { get; }

        /// <summary>
        /// Container for the value stored on the device. Changes to its ObjectValue raise
        /// SavedValueChanged.
        /// </summary>
        IParameterValueContainer SavedItem { get; }

        /// <summary>
        /// Container for the value currently read from or written to the device. Changes to its
        /// ObjectValue raise OnlineValueChanged.
        /// </summary>
        IParameterValueContainer OnlineItem { get; }

        /// <summary>
        /// Container for the value held in the project. Changes to its ObjectValue raise
        /// ProjectValueChanged.
        /// </summary>
        IParameterValueContainer ProjectItem { get; }

        /// <summary>
        ///     Set the currently selected IDataTypeDefinition of a selected UnionParameterDefinition
        /// </summary>
        IDataTypeDefinition SelectedUnionDataTypeDefinition { get; set; }

        /// <summary>
        ///     Set the to project value used currently selected IDataTypeDefinition of a selected UnionParameterDefinition
        /// </summary>
        IDataTypeDefinition SelectedUnionProjectDataTypeDefinition { get; set; }

        /// <summary>
        ///     Set the to online value used currently selected IDataTypeDefinition
        ///     IDataTypeDefinition of a selected UnionParameterDefinition
        /// </summary>
        IDataTypeDefinition SelectedUnionOnlineDataTypeDefinition { get; set; }

        /// <summary>
        ///     Set the to saved value used currently selected IDataTypeDefinition of a selected UnionParameterDefinition
        /// </summary>
        IDataTypeDefinition SelectedUnionSavedDataTypeDefinition { get; set; }

        /// <summary>
        ///     Get the available IDataTypeDefinitions of a selected UnionParameterDefinition
        /// </summary>
        IEnumerable<IDataTypeDefinition> UnionDataTypeDefinitions { get; }

        /// <summary>
        ///     Getter for <see cref="IPhysicalUnitDefinition" /> of <see cref="IPhysicalQuantityDefinition" />. Unify can set a
        ///     differing PhysicalUnitDefinition for a parameter, if no PhysicalUnitDefinition is set, null is returned, should
        ///     only be called from ParameterViewModel (SelectedPhysicalUnitDefinition), and set <seealso cref="IParameter" />
        /// </summary>
        IPhysicalUnitDefinition SelectedPhysicalUnitDefinition { get; }

        /// <summary>
        ///     Getter for AdditionalExtremaPhysicalUnitDefinitionand. Unify can set a differing
        ///     AdditionalExtremaPhysicalUnitDefinition for a parameter, if no AdditionalExtremaPhysicalUnitDefinition is set, null
        ///     is returned, should only be called from ParameterViewModel (SelectedPhysicalUnitDefinition), and set
        ///     <seealso cref="IParameter" />
        /// </summary>
        IPhysicalUnitDefinition AdditionalExtremaPhysicalUnitDefinition { get; }

        /// <summary>
        ///     The physical quantity definition of the used to get a physical unit
        ///     or this property is null because the parameter is not from type of double
        /// </summary>
        IPhysicalQuantityDefinition PhysicalQuantityDefinition { get; }

        /// <summary>
        /// Settable, so the converter used for unit conversion can be replaced at run time. The
        /// unit-dependent getters and setters depend on whatever converter is assigned here.
        /// </summary>
        IUnitConverter UnitConverter { get; set; }
        
        /// <summary>
        /// Used in merge entities and more. This should give a unique value, comparing entities of possibly different devices.
        /// </summary>
        uint DataStorageId { get; }
        
        /// <summary>
        /// Lets callers skip ExternalMappings when there is nothing to map.
        /// </summary>
        bool HasExternalMapping { get; }
        
        /// <summary>
        /// Mappings are grouped by configuration version. One parameter can therefore carry several
        /// mapping definitions per version. Callers iterate groups rather than assuming a single
        /// mapping.
        /// </summary>
        IEnumerable<IGrouping<string /*configuration version*/, ITechnologyTypeSpecificParameterMappingDefinition>>
            ExternalMappings { get; }

        /// <summary>
        ///     Set the value of the project item to default.
        ///     For this operation use the currently selected physical unit definition.
        ///     All bound targets will be informed that the project item has changed.
        ///     Does nothing if the value is in an illegal state.
        /// </summary>
        void ResetObjectValueToCurrentDefaultValue(bool isEditedByUser = false);


        /// <summary>
        ///     Set the value of the project item to the default value from the parameterDefinition.
        ///     This is a convenience method for calling SetValue( ParameterDefinition.DefaultValue).
        ///     All bound targets will be informed that the ProjectItem.ObjectValue <see cref="IParameterValueContainer" />
        ///     property has changed.
        /// </summary>
        void ResetProjectValueToDefaultValue(bool isEditedByUser = false);

        /// <summary>
        ///     Set the value of the Online item to the default value from the parameterDefinition.
        ///     This is a convenience method for calling SetValue( ParameterDefinition.DefaultValue).
        ///     All bound targets will be informed that the OnlineItem.ObjectValue <see cref="IParameterValueContainer" />
        ///     property has changed.
        /// </summary>
        void ResetOnlineValueToDefaultValue(bool isEditedByUser = false);

        /// <summary>
        ///     Set the value of the Saved item to the default value from the parameterDefinition.
        ///     This is a convenience method for calling SetValue( ParameterDefinition.DefaultValue).
        ///     All bound targets will be informed that the SavedItem.ObjectValue <see cref="IParameterValueContainer" />
        ///     property has changed.
        /// </summary>
        void ResetSavedValueToDefaultValue(bool isEditedByUser = false);


        /// <summary>
        ///     Copy the project value into online value.
        ///     All bound targets will be informed that the OnlineItem.ObjectValue <see cref="IParameterValueContainer" />
        ///     property has changed.
        /// </summary>
        void CopyProjectToOnlineValue();

        /// <summary>
        ///     Copy the online value into project value.
        ///     All bound targets will be informed that the ProjectItem.ObjectValue <see cref="IParameterValueContainer" />
        ///     property has changed.
        /// </summary>
        void CopyOnlineToProjectValue();

        /// <summary>
        ///     Copy the project value into the saved value.
        ///     All bound targets will be informed that the SavedItem.ObjectValue <see cref="IParameterValueContainer" />
        ///     property has changed.
        /// </summary>
        void CopyProjectToSavedValue();

        /// <summary>
        ///     Copy the saved value into the project value.
        ///     All bound targets will be informed that the ProjectItem.ObjectValue <see cref="IParameterValueContainer" />
        ///     property has changed.
        /// </summary>
        void CopySavedToProjectValue();

        /// <summary>
        ///     Applies the current <see cref="BindableValueText" /> to the value of the parameter.
        /// </summary>
        /// <param name="doNotChangeIsEditedByUser">When <c>true</c>, the edited-by-user state is left unchanged.</param>
        void ApplyBindableValueText(bool doNotChangeIsEditedByUser = false);

        /// <summary>
        ///     Set the value to the physical unit definition. To change the physical unit definition in an
        ///     existing parameter configuration this method can be used.
        /// </summary>
        /// <param name="newSelectedPhysicalUnitDefinition">The new physical unit definition or null</param>
        void SetSelectedPhysicalUnitDefinitionWithCalculation(IPhysicalUnitDefinition newSelectedPhysicalUnitDefinition);

        /// <summary>
        ///     Set the value to the physical unit definition. To change the physical unit definition in an
        ///     existing parameter configuration this method can be used.
        /// </summary>
        /// <param name="newSelectedPhysicalUnitDefinition">The new physical unit definition or null</param>
        void SetSelectedPhysicalUnitDefinitionWithOutCalculation(
            IPhysicalUnitDefinition newSelectedPhysicalUnitDefinition);

        /// <summary>
        ///     Set the value of the parameter additional extrema to the physical unit definition.
        ///     To change the physical unit definition in an existing parameter configuration this method can be used.
        /// </summary>
        /// <param name="newAdditionalExtremaPhysicalUnitDefinition">The new physical unit definition or null</param>
        void SetAdditionalExtremaPhysicalUnitDefinitionWithCalculation(
            IPhysicalUnitDefinition newAdditionalExtremaPhysicalUnitDefinition);

        /// <summary>
        ///     Set the value of the parameter additional extrema to the physical unit definition.
        ///     To change the physical unit definition in an existing parameter configuration this method can be used.
        /// </summary>
        /// <param name="newAdditionalExtremaPhysicalUnitDefinition">The new physical unit definition or null</param>
        void SetAdditionalExtremaPhysicalUnitDefinitionWithOutCalculation(
            IPhysicalUnitDefinition newAdditionalExtremaPhysicalUnitDefinition);

        /// <summary>
        ///     Set the value of the additional Minimum value of the extrema with the value of param "value". (for example the
        ///     cylinder travel of a linear axes)
        /// </summary>
        /// <param name="value">The value to set.</param>
        /// <returns>Return <c>true</c> when the value is set.</returns>
        bool SetAdditionalMinimumAs<TValue>(TValue value);

        /// <summary>
        ///     Set the value of the additional Maximum value of the extrema with the value of param "value". (for example the
        ///     cylinder travel of a linear axes)
        /// </summary>
        /// <param name="value">The value to set.</param>
        /// <returns>Return <c>true</c> when the value is overtaken by parameter. Could also be illegal.</returns>
        bool SetAdditionalMaximumAs<TValue>(TValue value);

        /// <summary>
        ///     Set the value of the additional default of the extrema with the value of param "value". (for example the cylinder
        ///     travel of a linear axes)
        /// </summary>
        /// <param name="value">The value to set.</param>
        /// <returns>Return <c>true</c> when the value is set.</returns>
        bool SetAdditionalDefaultAs<TValue>(TValue value);

        /// <summary>
        ///     Set the value of the additional Minimum value of the extrema with the value of param "value". (for example the
        ///     cylinder travel of a linear axes)
        /// </summary>
        /// <param name="value">The value to set.</param>
        /// <returns>Return <c>true</c> when the value is set.</returns>
        bool SetAdditionalMinimumWithOffsetAs<TValue>(TValue value);

        /// <summary>
        ///     Set the value of the additional Maximum value of the extrema with the value of param "value". (for example the
        ///     cylinder travel of a linear axes)
        /// </summary>
        /// <param name="value">The value to set.</param>
        /// <returns>Return <c>true</c> when the value is overtaken by parameter. Could also be illegal.</returns>
        bool SetAdditionalMaximumWithOffsetAs<TValue>(TValue value);

        /// <summary>
        ///     Set the value of the additional default of the extrema with the value of param "value". (for example the cylinder
        ///     travel of a linear axes)
        /// </summary>
        /// <param name="value">The value to set.</param>
        /// <returns>Return <c>true</c> when the value is set.</returns>
        bool SetAdditionalDefaultWithOffsetAs<TValue>(TValue value);

        /// <summary>
        ///     Set the value of the additional default of the extrema with the value of param "value". (for example the cylinder
        ///     travel of a linear axes)
        /// </summary>
        /// <param name="value">The value to set.</param>
        /// <param name="valueUnitDefinition">The physical unit definition of the base value.</param>
        /// <returns>Return <c>true</c> when the value is set.</returns>
        bool SetAdditionalDefaultWithOffsetAs<TValue>(TValue value, IPhysicalUnitDefinition valueUnitDefinition);

        /// <summary>
        ///     Set the minimum additional value of the extrema with the value of parameter from parameter "comparable".
        ///     (for example the cylinder travel of a linear axes)
        /// </summary>
        /// <param name="calculable">The parameter where the value comes from.</param>
        /// <returns>Return <c>true</c> when the value is set.</returns>
        bool SetAdditionalMinimumToValueOf(ICalculable calculable);

        /// <summary>
        ///     Set the maximum additional value of the extrema to the value of parameter from parameter "comparable".
        ///     (for example the cylinder travel of a linear axes)
        /// </summary>
        /// <param name="calculable">The parameter where the value comes from.</param>
        /// <returns>Return <c>true</c> when the value is overtaken by parameter. Could also be illegal.</returns>
        bool SetAdditionalMaximumToValueOf(ICalculable calculable);

        /// <summary>
        ///     Set the default additional value of the extrema to the value of parameter from parameter "comparable".
        ///     (for example the cylinder travel of a linear axes)
        /// </summary>
        /// <param name="calculable">The parameter where the value comes from.</param>
        /// <returns>Return <c>true</c> when the value is set.</returns>
        bool SetAdditionalDefaultToValueOf(ICalculable calculable);


        /// <summary>
        ///     Gets the additional minimum value with an offset and returns it to the appropriate target. (for example the
        ///     cylinder travel of a linear axes)
        /// </summary>
        /// <typeparam name="TTarget">Target type of the additional value.</typeparam>
        /// <returns>The additional minimum value.</returns>
        TTarget GetAdditionalMinimumAs<TTarget>();

        /// <summary>
        ///     Gets the additional maximum value with an offset and returns it to the appropriate target. (for example the
        ///     cylinder travel of a linear axes)
        /// </summary>
        /// <typeparam name="TTarget">Target type of the additional value.</typeparam>
        /// <returns>The additional maximum value.</returns>
        TTarget GetAdditionalMaximumAs<TTarget>();

        /// <summary>
        ///     Gets the additional default value and returns it to the appropriate target. (for example the cylinder travel of
        ///     a linear axes)
        /// </summary>
        /// <typeparam name="TTarget">Target type of the additional value.</typeparam>
        /// <returns>The additional default value.</returns>
        TTarget GetAdditionalDefaultWithOffsetAs<TTarget>();

        /// <summary>
        ///     Gets the additional minimum value and returns it to the appropriate target. (for example the cylinder travel of
        ///     a linear axes)
        /// </summary>
        /// <typeparam name="TTarget">Target type of the additional value.</typeparam>
        /// <returns>The additional minimum value.</returns>
        TTarget GetAdditionalMinimumWithOffsetAs<TTarget>();

        /// <summary>
        ///     Gets the additional maximum value and returns it to the appropriate target. (for example the cylinder travel of
        ///     a linear axes)
        /// </summary>
        /// <typeparam name="TTarget">Target type of the additional value.</typeparam>
        /// <returns>The additional maximum value.</returns>
        TTarget GetAdditionalMaximumWithOffsetAs<TTarget>();

        /// <summary>
        ///     Removes the additional maximum extremum if possible. (for example the cylinder travel of a linear axes)
        /// </summary>
        void RemoveAdditionalMaximum();

        /// <summary>
        ///     Removes the additional minimum extremum if possible. (for example the cylinder travel of a linear axes)
        /// </summary>
        void RemoveAdditionalMinimum();

        /// <summary>
        ///     Removes the additional default extremum if possible. (for example the cylinder travel of a linear axes)
        /// </summary>
        void RemoveAdditionalDefault();


        /// <summary>
        ///     Get the value of the parameterDefinition default value and returns it to the appropriate target.
        ///     The current selected IPhysicalUnitDefinition will be used for converting. If there is an offset defined
        ///     the value will not converted to there.
        /// </summary>
        /// <typeparam name="TTarget">Target type of value.</typeparam>
        /// <returns>The default value.</returns>
        TTarget GetDefaultAs<TTarget>();

        /// <summary>
        ///     Get the value of the parameterDefinition minimum value and returns it to the appropriate target.
        ///     The current selected IPhysicalUnitDefinition will be used for converting. If there is an offset defined
        ///     the value will not converted to there.
        /// </summary>
        /// <typeparam name="TTarget">Target type of value.</typeparam>
        /// <returns>The default value.</returns>
        TTarget GetMinimumAs<TTarget>();

        /// <summary>
        ///     Get the value of the parameterDefinition maximum value and returns it to the appropriate target.
        ///     The current selected IPhysicalUnitDefinition will be used for converting. If there is an offset defined
        ///     the value will not converted to there.
        /// </summary>
        /// <typeparam name="TTarget">Target type of value.</typeparam>
        /// <returns>The default value.</returns>
        TTarget GetMaximumAs<TTarget>();

        /// <summary>
        ///     Get the default value. This value will be convert to the target unit definition.
        ///     In addition of the convert operation the offset will be sum to the value before returning the value.
        /// </summary>
        /// <typeparam name="TTarget">Target type of value.</typeparam>
        /// <returns>The default value.</returns>
        TTarget GetDefaultWithOffsetAs<TTarget>();

        /// <summary>
        ///     Get the minimum value. This value will be convert to the target unit definition.
        ///     In addition of the convert operation the offset will be sum to the value before returning the value.
        /// </summary>
        /// <typeparam name="TTarget">Target type of value.</typeparam>
        /// <returns>The default value.</returns>
        TTarget GetMinimumWithOffsetAs<TTarget>();

        /// <summary>
        ///     Get the maximum value. This value will be convert to the target unit definition.
        ///     In addition of the convert operation the offset will be sum to the value before returning the value.
        /// </summary>
        /// <typeparam name="TTarget">Target type of value.</typeparam>
        /// <returns>The default value.</returns>
        TTarget GetMaximumWithOffsetAs<TTarget>();

        /// <summary>
        ///     Get the value of the parameterDefinition default value and returns it to the appropriate target.
        ///     The target IPhysicalUnitDefinition will be used for converting. If there is an offset defined the
        ///     value will not converted to there.
        /// </summary>
        /// <typeparam name="TTarget">Target type of value.</typeparam>
        /// <param name="targetUnitDefinition">The target IPhysicalUnitDefinition to convert the value to.</param>
        /// <returns>The default value.</returns>
        TTarget GetDefaultAs<TTarget>(IPhysicalUnitDefinition targetUnitDefinition);

        /// <summary>
        ///     Get the value of the parameterDefinition minimum value and returns it to the appropriate target.
        ///     The target IPhysicalUnitDefinition will be used for converting. If there is an offset defined the
        ///     value will not converted to there.
        /// </summary>
        /// <typeparam name="TTarget">Target type of value.</typeparam>
        /// <param name="targetUnitDefinition">The target IPhysicalUnitDefinition to convert the value to.</param>
        /// <returns>The minimum value.</returns>
        TTarget GetMinimumAs<TTarget>(IPhysicalUnitDefinition targetUnitDefinition);

        /// <summary>
        ///     Get the value of the parameterDefinition maximum value and returns it to the appropriate target.
        ///     The target IPhysicalUnitDefinition will be used for converting. If there is an offset defined the
        ///     value will not converted to there.
        /// </summary>
        /// <typeparam name="TTarget">Target type of value.</typeparam>
        /// <param name="targetUnitDefinition">The target IPhysicalUnitDefinition to convert the value to.</param>
        /// <returns>The maximum value.</returns>
        TTarget GetMaximumAs<TTarget>(IPhysicalUnitDefinition targetUnitDefinition);

        /// <summary>
        ///     Get the default value. This value will be convert to the target unit definition before returning the value.
        ///     In addition of the convert operation the offset will be sum to the value before returning the value.
        /// </summary>
        /// <typeparam name="TTarget">Target type of value.</typeparam>
        /// <returns>The default value.</returns>
        TTarget GetDefaultWithOffsetAs<TTarget>(IPhysicalUnitDefinition targetUnitDefinition);

        /// <summary>
        ///     Get the minimum value. This value will be convert to the target unit definition before returning the value.
        ///     In addition of the convert operation the offset will be sum to the value before returning the value.
        /// </summary>
        /// <typeparam name="TTarget">Target type of value.</typeparam>
        /// <returns>The default value.</returns>
        TTarget GetMinimumWithOffsetAs<TTarget>(IPhysicalUnitDefinition targetUnitDefinition);

        /// <summary>
        ///     Get the maximum value. This value will be convert to the target unit definition before returning the value.
        ///     In addition of the convert operation the offset will be sum to the value before returning the value.
        /// </summary>
        /// <typeparam name="TTarget">Target type of value.</typeparam>
        /// <returns>The default value.</returns>
        TTarget GetMaximumWithOffsetAs<TTarget>(IPhysicalUnitDefinition targetUnitDefinition);

        /// <summary>
        /// The role used to evaluate IsReadable, IsWritable and related access checks. Assigning
        /// another role can change those results. CheckUserWritableForRole tests a role without
        /// assigning it.
        /// </summary>
        IRoleDefinition ActiveRole { get; set; }

        /// <summary>
        ///     The saved value in text representation.
        /// </summary>
        string LastSavedValueText { get; }

        /// <summary>
        ///     Indicates whether parameter is associated with external sources for collecting configuration data.
        /// </summary>
        /// Example: "Ethernet/IP", "Profinet".
        /// <returns><c>true</c> if parameter has external configuration sources; otherwise, <c>false</c>.</returns>
        bool IsConfigurationForExternalSources { get; }

        /// <summary>
        ///     Accessing possible external sources for obtaining configuration data.
        ///     Example: "Ethernet/IP", "Profinet".
        /// </summary>
        IEnumerable<string> ConfigurationForExternalSourceKeys { get; }

        /// <summary>
        /// True when the effective maximum equals the largest value the data type can hold, meaning
        /// no narrower upper limit is defined.
        /// </summary>
        bool MaximumIsDataTypeMaximum { get; }

        /// <summary>
        /// True when the effective minimum equals the smallest value the data type can hold,
        /// meaning no narrower lower limit is defined.
        /// </summary>
        bool MinimumIsDataTypeMinimum { get; }

        
        
        #region Parameter (NVS) Tree Value

        /// <summary>
        ///     Compares the values of the online- and project item, ignoring the subsequents/sub parameters
        ///     returns true if the value is inside the tolerance, false if not.
        /// </summary>
        bool? ActiveValueIsDifferent { get; }

        /// <summary>
        ///     Returns the Parameters used to Calculate the value of this (Calculable) Parameter.
        /// </summary>
        IEnumerable<IParameter> ActiveValueParameters { get; }

        /// <summary>
        ///     Returns a Prepared (or Older) Version of this Parameter. This is done by the NvsTreeValueParameterRole.
        ///     This function is good for Editors of Parameters (to get the old value) and for examining the old events.
        /// </summary>
        IParameter PreparedValueParameter { get; }

        /// <summary>
        /// Colour of the overlay icon shown on the tree value. It is settable from outside, so the
        /// state it displays is chosen by the caller.
        /// </summary>
        Color OverlayIconColor { get; set; }

        /// <summary>
        /// Key that selects which overlay icon is shown on the tree value.
        /// </summary>
        string OverlayIconKey { get; set; }
        /// <summary>
        /// Text shown together with the overlay icon.
        /// </summary>
        string OverlayIconInfoText { get; set; }

        #endregion
        
        /// <summary>
        /// Return the outdated value text
        /// </summary>
        string ActiveParameterValueText { get; }

        /// <summary>
        /// Return the outdated object value
        /// </summary>
        object ObjectActiveParameterValue { get; }
        
        /// <summary>
        /// Returns the text of the currently selected saved data type definition.
        /// </summary>
        string GetRawValueText();
        
        /// <summary>
        /// Sets the value text to the object of the selected data type definition of the saved data type.
        /// </summary>
        /// <param name="rawValueText">The text to set.</param>
        void SetRawValueText(string rawValueText);
        
        /// <summary>
        /// Change the value of the parameter to a physical unit definition. A specific physical unit definition of
        /// the parameter must be set, otherwise this change will fail.
        /// </summary>
        /// <param name="targetUnitDefinition">The physical unit to change to.</param>
        /// <typeparam name="TTarget">Type of value to get.</typeparam>
        /// <returns>The converted value from source to target definition.</returns>
        TTarget GetAs<TTarget>(IPhysicalUnitDefinition targetUnitDefinition);
        
        /// <summary>
        /// Set the value of the parameter to a physical unit definition. A specific physical unit definition of
        /// the parameter must be set, otherwise this change will fail.
        /// </summary>
        /// <param name="value">The value to set.</param>
        /// <param name="valueUnitDefinition">The physical unit to change to.</param>
        /// <typeparam name="TValue">TType of value to set.</typeparam>
        /// <returns>
        ///  <c>True</c> if the set operation was successful.
        /// </returns>
        bool SetAs<TValue>(TValue value, IPhysicalUnitDefinition valueUnitDefinition);
        
        /// <summary>
        /// Get the value with an offset as a specific target. A specific physical unit definition of
        /// the parameter must be set, otherwise this change will fail.
        /// </summary>
        /// <param name="targetUnitDefinition">The physical unit to change to.</param>
        /// <typeparam name="TTarget">Type of value to get.</typeparam>
        /// <returns>The converted value from source to target definition. In addition the offset will be included.</returns>
        TTarget GetAsWithOffset<TTarget>(IPhysicalUnitDefinition targetUnitDefinition);

        /// <summary>
        /// Set the value with an offset as a specific value. A specific physical unit definition of
        /// the parameter must be set, otherwise this change will fail.
        /// </summary>
        /// <param name="value">The value including an offset.</param>
        /// <param name="valueUnitDefinition">The physical unit to change to.</param>
        /// <typeparam name="TValue">Type of value to set.</typeparam>
        /// <returns><c>True</c> if the set operation was successful.</returns>
        bool SetAsWithOffset<TValue>(TValue value, IPhysicalUnitDefinition valueUnitDefinition);

        /// <summary>
        /// Convert any value to string. Handles SubParameter and regular values.
        /// Example
        /// SubParameter&lt;UInt8&gt; --> "1"
        /// SubParameter&lt;Bool&gt; --> "0"
        /// SubParameter&lt;float&gt; --> "123.23[DefaultUnit]"
        /// SubParameter&lt;StateEnum&gt; --> "Stopped"
        /// SubParameter&lt;structure&gt; --> "[1,0,0,0,1,0,0...]"
        ///
        /// </summary>
        /// <param name="value">The value to convert to string.</param>
        /// <returns>The converted value as string.</returns>
        string ObjectValueToString(object value, bool exponentialAllowed);

        /// <summary>
        /// Set the project value of the parameter to the minimum value of the parameter.
        /// Minimum is from the defined value range if no additional minimum defined in project.
        /// </summary>
        void SetValueToMinimum(bool isEditedByUser = false);

        /// <summary>
        /// Set the project value of the parameter to the maximum value of the parameter.
        /// Maximum is from the defined value range if no additional maximum defined in project.
        /// </summary>
        void SetValueToMaximum(bool isEditedByUser = false);

        /// <summary>
        /// Set the project value of the parameter to the default value of the parameter.
        /// Default is from the defined value range if no additional default defined in project.
        /// </summary>
        void ResetValueToDefault(bool isEditedByUser = false);

        /// <summary>
        /// Set the project value of the parameter to the additional minimum value of the parameter.
        /// </summary>
        void SetValueToAdditionalMinimum(bool isEditedByUser = false);

        /// <summary>
        /// Set the project value of the parameter to the additional maximum value of the parameter.
        /// </summary>
        void SetValueToAdditionalMaximum(bool isEditedByUser = false);

        /// <summary>
        /// Set the project value of the parameter to the additional default value of the parameter.
        /// </summary>
        void ResetValueToAdditionalDefault(bool isEditedByUser = false);
        
        /// <summary>
        /// Add an illegal value possibility as a specific value. A specific physical unit definition of
        /// the parameter must be set, otherwise this change will fail.
        /// </summary>
        /// <param name="value">The value to set.</param>
        /// <param name="valueUnitDefinition">The physical unit to set the value.</param>
        /// <typeparam name="TValue">Type of value to set.</typeparam>
        /// <returns><c>True</c> if the illegal value was added.</returns>
        bool AddIllegalPossibility<TValue>(TValue value, IPhysicalUnitDefinition valueUnitDefinition = null);
        
        /// <summary>
        /// Remove an illegal value possibility as a specific value. A specific physical unit definition of
        /// the parameter must be set, otherwise this change will fail.
        /// </summary>
        /// <param name="value">The value to set.</param>
        /// <param name="valueUnitDefinition">The physical unit to set the value.</param>
        /// <typeparam name="TValue">Type of value to remove.</typeparam>
        /// <returns><c>True</c> if the illegal value was removed.</returns>
        bool RemoveIllegalPossibility<TValue>(TValue value, IPhysicalUnitDefinition valueUnitDefinition = null);
        
        /// <summary>
        /// Adds a pair of warned value and owner (unique)
        /// </summary>
        /// <param name="warnedValue">The value to warn about</param>
        /// <param name="owner">The key (used by RemoveWarningPossibility)</param>
        /// <param name="additionalAction">An additional action to show to the user in the UI</param>
        /// <returns><c>True</c> if the overwrite happened; <c>False</c> if there was an exisitng owner for that key</returns>
        bool AddWarningPossibility(object warnedValue, object owner, IAdditionalAction additionalAction);

        /// <summary>
        /// Removes a pair of warned value and owner (unique)
        /// </summary>
        /// <param name="owner">The key (used by AddWarningPossibility)</param>
        /// <returns><c>True</c> if value was actually removed;<c>False</c>Failure: Either key not present or IllegalPossibilities become empty</returns>
        bool RemoveWarningPossibility(object owner);

        /// <summary>
        /// Adds an Action to be taken if a warning value is set in the UI. Initialize before calling SetDataOfOldItem(...)!
        /// </summary>
        bool AddAdditionalAction(object owner, IAdditionalAction additionalAction);

        /// <summary>
        /// Removes an Action to be taken if a warning value is set in the UI
        /// </summary>
        bool RemoveAdditionalAction(object owner);

        /// <summary>
        /// Adds a common parameter value that can be accessed by the UI.
        /// </summary>
        /// <param name="owner">The unique owner of the value, which is used to remove the value.</param>
        /// <param name="list">The values to be added.</param>
        /// <returns>Indicates whether the values have been added or not.</returns>
        bool UpdateCommonValues(object owner,
            IReadOnlyCollection<(object owner, LocalizedString commonValue, IPhysicalUnitDefinition physicalUnit)> list);

        /// <summary>
        /// Removes the common parameter values that belongs to the given owner..
        /// </summary>
        /// <param name="owner">The owner of the values that should be removed.</param>
        /// <returns>Indicates whether the values have been removed or not.</returns>
        bool RemoveCommonValues(object owner);
        
        /// <summary>
        /// Copies the saved value into the working object value. The flag decides whether the
        /// result is marked as a user edit, which drives the edited highlighting described on
        /// IsEditedByUser.
        /// </summary>
        void CopySavedToObjectValue(bool isEditedByUser);

        /// <summary>
        /// Copies the active parameter value into the working object value. As with
        /// CopySavedToObjectValue, the flag controls whether the change counts as a user edit.
        /// </summary>
        void CopyActiveParameterValueToObjectValue(bool isEditedByUser);
        /// <summary>
        /// Takes over state from an earlier instance of the same parameter. Per the
        /// AddAdditionalAction summary, additional actions must be registered before this call, so
        /// setup order matters when a parameter is rebuilt.
        /// </summary>
        void SetDataFromOldItem(IParameter oldObject);

        /// <summary>
        /// Returns a shortened text form of the bindable value, for places where the full
        /// BindableValueText does not fit.
        /// </summary>
        string GetBindableValueShortText();

        /// <summary>
        /// Returns the object value as a bit string, one character per bit. Useful for bit-field
        /// and flag parameters.
        /// </summary>
        string GetObjectValueAsBitString();

        /// <summary>
        /// Method for checking if the project item of the parameter is the same as the online item.
        /// </summary>
        /// <returns><c>True</c> if project item and online item have the same value. <c>False</c>,otherwise.</returns>
        bool AreProjectAndOnlineValueEqual();

        /// <summary>
        /// Checks whether the parameter is user writable based on the provided role.
        /// </summary>
        /// <param name="role">The role to check.</param>
        /// <returns>true if the parameter is user writable, false otherwise.</returns>
        bool CheckUserWritableForRole(IRoleDefinition role);

        /// <summary>
        /// Adds the event handler for the given ParameterValueContainer.
        /// </summary>
        /// <param name="parameterValueContainer">The ParameterValueContainer for which to add the event handler.</param>
        void AddValueChangedCallbackHandler(IParameterValueContainer parameterValueContainer);

        /// <summary>
        /// Removes the event handler for the given ParameterValueContainer.
        /// </summary>
        /// <param name="parameterValueContainer">The ParameterValueContainer to remove the event handler from.</param>
        void RemoveValueChangedCallbackHandler(IParameterValueContainer parameterValueContainer);
        
        /// <summary>
        /// Subscribes this parameter to value-change notifications. Pair it with
        /// DeregisterValueChanged so handlers are not left attached, for example before the
        /// parameter is disposed or replaced.
        /// </summary>
        void RegisterValueChanged();
        
        /// <summary>
        /// Counterpart of RegisterValueChanged. Calling it releases the subscriptions that
        /// RegisterValueChanged made.
        /// </summary>
        void DeregisterValueChanged();

        /// <summary>
        /// Forces IsUIWritable to the given value in place of its normal evaluation. The override
        /// stays in effect until ResetUIWritableOverride is called.
        /// </summary>
        void SetUIWritableOverride(bool isUiWritableOverride);

        /// <summary>
        /// Drops the forced value set by SetUIWritableOverride, so IsUIWritable is evaluated
        /// normally again.
        /// </summary>
        void ResetUIWritableOverride();

        /// <summary>
        /// Compares a given value with this parameter's value by equivalence. An object of another
        /// type but the same meaning may still count as equal.
        /// </summary>
        bool IsValueEquivalentTo(object equivalentValue);
        /// <summary>
        /// Adds a regular-expression rule whose mismatch is reported as an error. Rules are removed
        /// by their key text, so each rule's key should be unique per parameter.
        /// </summary>
        void AddErrorRegex(IValidationRegex validationRegex);
        /// <summary>
        /// Removes the error rule registered under this key text. The key must match the one used
        /// when the rule was added.
        /// </summary>
        void RemoveErrorRegex(string keyText);
        /// <summary>
        /// Adds a regular-expression rule whose mismatch is reported as a warning, not an error.
        /// Rules are keyed by text, as with the error rules.
        /// </summary>
        void AddWarningRegex(IValidationRegex validationRegex);
        /// <summary>
        /// Removes the warning rule registered under this key text.
        /// </summary>
        void RemoveWarningRegex(string keyText);

        /// <summary>
        ///     Adds an EnumEntry to the list in the Definition.
        ///     If a new DataTypeDefinition gets created, it is associated with the given owner.
        ///     With RemoveVariableEnum() you can remove the items again.
        /// </summary>
        EnumEntry AddVariableEnum(object owner, string key, string translatedName, BigInteger? entryIndex = null);
        
        /// <summary>
        /// Counterpart of AddVariableEnum. Removal is addressed by both owner and key, so one owner
        /// cannot remove another owner's entry by key alone.
        /// </summary>
        void RemoveVariableEnum(object owner, string key);
        /// <summary>
        /// Returns the decimal point shift as an unsigned count, so the shift is never negative.
        /// </summary>
        uint GetDecimalPointShift();
    }

    /// <summary>
    ///     Interface for Parameter implementation are sometimes used to have direct access to the parameter object without
    ///     typecast.
    /// </summary>
    public interface IParameter<TType> : IParameter
    {
        /// <summary>
        ///     Additional maximum parameter value,
        ///     may be equal to or below but never be above the parameter maximum as not allowed parameter values may not be given
        ///     here.
        ///     <para>
        ///         Per default, additional extrema will be used per each operating mode, this can be overriden in the
        ///         inheriting class.
        ///     </para>
        /// </summary>
        TType AdditionalMaximum { get; }

        /// <summary>
        ///     Additional minimum parameter value,
        ///     may be equal to or above but never be below the parameter minimum as not allowed parameter values may not be given
        ///     here.
        ///     <para>
        ///         Per default, additional extrema will be used per each operating mode, this can be overriden in the
        ///         inheriting class.
        ///     </para>
        /// </summary>
        TType AdditionalMinimum { get; }

        /// <summary>
        ///     Additional default value, may be inbetween of additionalMinimum and additionalMaximum, but never outside.
        ///     <para>
        ///         Per default, additional extrema will be used per each operating mode, this can be overriden in the
        ///         inheriting class.
        ///     </para>
        /// </summary>
        TType AdditionalDefault { get; }

        /// <summary>
        ///     Default value, may be inbetween of minimum and maximum, but never outside.
        /// </summary>
        TType Default { get; }

        /// <summary>
        ///     Minimum parameter value
        /// </summary>
        TType Minimum { get; }

        /// <summary>
        ///     Maximum parameter value
        /// </summary>
        TType Maximum { get; }

        /// <summary>
        ///     The Value of the project item. If not specified setter/getter will access the project value.
        ///     If nothing else is selected, it defaults the project value.
        /// </summary>
        TType Value { get; set; }

        /// <summary>
        ///     Common Values of here used system-wide because of!
        /// </summary>
        IEnumerable<TType> CommonValues { get; }
    }
}
