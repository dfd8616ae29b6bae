/*
 * Declares the untyped contract of a parameter in the data model, which the generic
 * IToolParameter<TType> extends with typed limits and a typed Value. A parameter keeps three value
 * stores (project, online and saved). Each store can be read and written as object, raises its own
 * change event and has its own edited-by-user flag. Copy methods move values between project and
 * online and between project and saved. Limits come as a standard set plus an optional additional
 * set whose presence is reported separately, alongside text forms, unit handling, union type
 * selection and caller-keyed warnings, actions and common values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.XMLHandler.XMLInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.Interfaces.DataModel
{
    /// <summary>
    /// Öffentliches Interface fuer die Parameterwerte im Datenmodell.
    /// 
    /// Muss immer manipuliert werden.
    /// </summary>
    public interface IToolParameter : INotifyPropertyChanged, ISearchable, ICalculatable
    {
        string ValueInHexText { get; }

        IDataTypeDefinition DataTypeDefinition { get; }

        bool IsValid { get; }

        bool HasWarnings { get; }


        string Name { get; }
        string ShortName { get; }
        string Unit { get; }
        string Description { get; }

        /// <summary>
        /// Each store has its own event, so a listener can tell which of saved, project or online
        /// changed; other property changes come through the inherited INotifyPropertyChanged.
        /// </summary>
        event EventHandler SavedValueChanged;

        event EventHandler ProjectValueChanged;

        event EventHandler OnlineValueChanged;

        ParameterIdentifier ParameterIdentifier { get; }

        ComponentIdentifier ComponentIdentifier { get; }

        string GroupName { get; }

        string PathNumeric { get; }

        FullComponentPath ComponentPath { get; }

        string PathTextual { get; }

        uint ToolGroupId { get; }

        bool IsReadable { get; }

        bool IsWriteable { get; }

        bool IsUserReadable { get; }

        bool IsUserWriteable { get; }

        bool IsUIWriteable { get; }



        /// <summary>
        /// The general flag stands beside the three per-store flags below; the reset and
        /// set-to-limit methods further down take an isEditedByUser argument that defaults to
        /// false.
        /// </summary>
        bool IsEditedByUser { get;  }

        bool ProjectIsEditedByUser { get; }

        bool OnlineIsEditedByUser { get; }

        bool SavedIsEditedByUser { get; }


        /// <summary>
        /// Setting BindableValueText and applying it are separate steps: ApplyBindableValueText
        /// takes the text over, and its argument can leave the edited-by-user state as it is.
        /// </summary>
        string BindableValueText { get; set; }

        string DefaultText { get; }

        string MaximumText { get; }

        string MinimumText { get; }

        string AdditionalDefaultText { get; }

        string AdditionalMaximumText { get; }

        string AdditionalMinimumText { get; }


        /// <summary>
        /// The Exists flags are the way to learn whether an additional maximum, minimum or default
        /// is present, since the typed getters of IToolParameter&lt;TType&gt; return a TType with
        /// no absence marker of their own; the Object variants below give the same values untyped.
        /// </summary>
        bool AdditionalMaximumExists { get; }

        bool AdditionalMinimumExists { get; }
        bool AdditionalDefaultExists { get; }

        object ObjectAdditionalDefault { get; }
        object ObjectAdditionalMinimum { get; }
        object ObjectAdditionalMaximum { get; }

        /// <summary>
        /// Warnings and Errors are untyped enumerables, so callers cast the elements themselves.
        /// </summary>
        IEnumerable Warnings { get; }

        IEnumerable Errors { get; }

        void SetDataTreeState(DataState dataState);

        DataState DataTreeState { get; }


        /// <summary>
        /// Each store is typed object here; only the generic interface offers a TType Value.
        /// </summary>
        object ProjectValue { get; set; }

        object OnlineValue { get; set; }

        DateTime OnlineValueTimestamp { get; set; }

        object SavedValue { get; set; }

        KeyValueFileInfoWrapper<uint, string> ReinitGroup { get; }

        /// <summary>
        /// A union type selection exists per store, in addition to the general
        /// SelectedUnionDataTypeDefinition further down, which is chosen from
        /// UnionDataTypeDefinitions.
        /// </summary>
        IDataTypeDefinition SelectedUnionProjectDataTypeDefinition { get; set; }

        IDataTypeDefinition SelectedUnionOnlineDataTypeDefinition { get; set; }

        IDataTypeDefinition SelectedUnionSavedDataTypeDefinition { get; set; }

        uint? MaxStringLengthWithTerminationSign { get; }

        IEnumerable LegalPossibilities { get; }

        /// <summary>
        /// Each tuple holds a value, the caller object that registered it and an additional action,
        /// in the order AddWarningPossibility takes them; RemoveWarningPossibility takes only the
        /// caller, so the caller object identifies its own entries.
        /// </summary>
        IEnumerable<Tuple<object, object, IAdditionalAction>> WarningPossibilities { get; }

        IEnumerable<Tuple<object, object, IAdditionalAction>> ConflictingWarningPossibilities { get; }

        IEnumerable<Tuple<object, IAdditionalAction>> AdditionalActions { get; }


        bool HasCommonBindableValues { get; }

        IEnumerable<KeyValuePair<object, string>> CommonBindableValues { get; }

        [Obsolete("Zum Wert manipulieren SavedValue verwenden. Getter sind direkt als Parameter... erreichbar")]
        IToolParameterValueContainer SavedItem { get; }

        [Obsolete("Zum Wert manipulieren OnlineValue verwenden. Getter sind direkt als Parameter... erreichbar")]
        IToolParameterValueContainer OnlineItem { get; }

        [Obsolete("Zum Wert manipulieren ProjectValue verwenden. Getter sind direkt als Parameter... erreichbar")]
        IToolParameterValueContainer ProjectItem { get; }

        IParameterInfo ParameterInfo { get; }

        bool IsNotPartOfDefault { get; }
        bool IsNotPartOfOptional { get; }

        bool IsNotPartOfFirmware { get; }

        bool IsOnlyPartOfDefault { get; }

        bool HasHardConflict { get; }


        IDataTypeDefinition SelectedUnionDataTypeDefinition { get; set; }

        IEnumerable<IDataTypeDefinition> UnionDataTypeDefinitions { get; }

        PhysicalUnitDefinition SelectedPhysicalUnitDefinition { get; }

        PhysicalUnitDefinition AdditionalExtremaPhysicalUnitDefinition { get; }

        IPhysicalQuantity PhysicalQuantity { get; }

        IUserUnitConverter UserUnitConverter { get; set; }

        uint DataStorageId { get; }


        uint DecimalOffsetDigets { get; }


        bool IsSafetyParameter { get; }

        bool IsSafetyCrc { get; }

        uint? MemberOfSafetyGroup { get; }

        uint? CrcOfSafetyGroup { get; }


        bool HasExternalMapping { get; }

        IEnumerable<System.Linq.IGrouping<string, IExternalParameterMappingDefinition>> ExternalMappings { get; }


        /// <summary>
        /// Resetting to the default exists for the object value and for each of the three stores
        /// separately.
        /// </summary>
        void ResetObjectValueToActualDefaultValue(bool isEditedByUser = false);

        void ResetProjectValueToDefaultValue(bool isEditedByUser = false);
        void ResetOnlineValueToDefaultValue(bool isEditedByUser = false);
        void ResetSavedValueToDefaultValue(bool isEditedByUser = false);

        void CopyProjectToOnlineValue();
        void CopyOnlineToProjectValue();
        void CopyProjectToSavedValue();
        void CopySavedToProjectValue();

        void ApplyBindableValueText(bool dontChangeIsEditedByUser = false);

        void SetSelectedPhysicalUnitDefinitionWithCalculation(
            PhysicalUnitDefinition newSelectedPhysicalUnitDefinition);

        void SetSelectedPhysicalUnitDefinitionWithOutCalculation(
            PhysicalUnitDefinition newSelectedPhysicalUnitDefinition);

        void SetAdditionalExtremaPhysicalUnitDefinitionWithCalculation(
            PhysicalUnitDefinition newAdditionalExtremaPhysicalUnitDefinition);

        /// <summary>
        /// Additional limits can be set from a value of any type, with or without offset, or from
        /// another ICalculatable, and the Remove methods clear them one by one.
        /// </summary>
        void SetAdditionalMinimumAs<TTarget>(TTarget value);

        void SetAdditionalMaximumAs<TTarget>(TTarget value);

        void RemoveAdditionalMaximum();

        void RemoveAdditionalMinimum();

        void RemoveAdditionalDefault();

        void SetAdditionalMinimumWithOffsetAs<TTarget>(TTarget value);

        void SetAdditionalMaximumWithOffsetAs<TTarget>(TTarget value);

        void SetAdditionalDefaultWithOffsetAs<TValue>(TValue value);

        void SetAdditionalDefaultWithOffsetAs<TValue>(TValue value, PhysicalUnitDefinition valueDefinition);

        void SetAdditionalDefaultAs<TValue>(TValue value);

        TTarget GetAdditionalDefaultAs<TTarget>();

        void SetAdditionalMinimumToValueOf(ICalculatable calculatable);

        void SetAdditionalMaximumToValueOf(ICalculatable calculatable);

        string IconKey { get; }

        int ActiveRole { get; set; }

        string LastSavedValueText { get; }

        /// <summary>
        /// GetAs and SetAs take the unit definition of the result or of the input; the setters
        /// return a bool that callers need to check.
        /// </summary>
        TTarget GetAs<TTarget>(PhysicalUnitDefinition targetDefinition);

        bool SetAs<TValue>(TValue value, PhysicalUnitDefinition valueDefinition);

        TTarget GetAsWithOffset<TTarget>(PhysicalUnitDefinition targetDefinition);

        bool SetAsWithOffset<TValue>(TValue value, PhysicalUnitDefinition valueDefinition);

        string ObjectValueToString(object value, bool exponentialAllowed);

        /// <summary>
        /// Each override of unit, name or description has a matching Reset method below.
        /// </summary>
        void SetUnitOverride(string unitOverride);

        void SetNameOverride(string nameOverride);

        void SetDescriptionOverride(string descriptionOverride);

        void ResetUnitOverride();

        void ResetNameOverride();

        void ResetDescriptionOverride();


        void SetValueToMinimum(bool isEditedByUser = false);

        void SetValueToMaximum(bool isEditedByUser = false);

        void ResetValueToDefault(bool isEditedByUser = false);

        void SetValueToAdditionalMinimum(bool isEditedByUser = false);

        void SetValueToAdditionalMaximum(bool isEditedByUser = false);

        void ResetValueToAdditionalDefault(bool isEditedByUser = false);

        /// <summary>
        /// These registrations are keyed by the caller object, and each Add and Remove reports its
        /// outcome as a bool.
        /// </summary>
        bool AddWarningPossibility(object illegalValue, object caller, IAdditionalAction additionalAction);

        bool RemoveWarningPossibility(object caller);

        bool AddAdditionalAction(object caller, IAdditionalAction additionalAction);

        bool RemoveAdditionalAction(object caller);

        bool AddCommonValue<TValue>(TValue commonValue, object caller, PhysicalUnitDefinition commonValueUnit = null);

        bool RemoveCommonValues(object caller);

        void CopySavedToObjectValue(bool isEditedByUser);

        /// <summary>
        /// The source is another IToolParameter, given as oldObject.
        /// </summary>
        void SetDataFromOldItem(IToolParameter oldObject);

        string GetBindableValueShortText();

        string GetObjectValueAsBitString();

        bool AreProjectAndOnlineValueEqual();
    }
}
