/*
 * Declares the contract for a parameter value that carries a current value, its default, minimum
 * and maximum, and a second, removable set of additional limits. It also carries texts for
 * display, warnings and errors, physical-unit choices, and per-caller entries for warning ranges,
 * actions and common values. The non-generic interface exposes these as object or text and
 * converts through generic methods that name the target type on each call. The generic interface
 * beneath it adds the same values in their stored type TType. Both raise INotifyPropertyChanged,
 * so bound views can follow changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase
{
    /// <summary>
    /// Non-generic view, so a holder can be used without knowing its stored type; values come out
    /// as text, as object, or through the generic GetAs and SetAs methods with the type chosen by
    /// the caller.
    /// </summary>
    public interface IParameterValueBase : ICalculatable, INotifyPropertyChanged
    {
        /// <summary>
        /// dontChangeIsEditedByUser defaults to false, so callers that omit it take the false case;
        /// the result comes back as a bool.
        /// </summary>
        bool ApplyBindableValueTextToValue(DataState dataState, bool dontChangeIsEditedByUser = false);

        IDataTypeDefinition DataTypeDefinition { get; }

        string ValueInHexText { get; }

        string AddressString { get; }

        string DefaultText { get; }

        string MaximumText { get; }

        string MinimumText { get; }

        string AdditionalDefaultText { get; }

        string AdditionalMaximumText { get; }

        string AdditionalMinimumText { get; }

        /// <summary>
        /// These three flags pair with the additional limits below, which the RemoveAdditional
        /// methods can clear, so they tell whether the matching additional text, object or typed
        /// value is present.
        /// </summary>
        bool AdditionalMaximumExists { get; }

        bool AdditionalMinimumExists { get; }

        bool AdditionalDefaultExists { get; }

        object ObjectAdditionalMinimum { get; }

        object ObjectAdditionalMaximum { get; }

        object ObjectAdditionalDefault { get; }

        /// <summary>
        /// Each getter converts the additional limit to the TTarget given at the call, and each
        /// setter reports its outcome as a bool.
        /// </summary>
        TTarget GetAdditionalMinimumAs<TTarget>();
        bool SetAdditionalMinimumAs<TTarget>(TTarget value);
        TTarget GetAdditionalMaximumAs<TTarget>();
        bool SetAdditionalMaximumAs<TTarget>(TTarget value);
        TTarget GetAdditionalDefaultAs<TTarget>();
        bool SetAdditionalDefaultAs<TTarget>(TTarget value);
        /// <summary>
        /// These copy an additional limit from another object; SetAdditionalDefaultOf alone takes a
        /// full IParameterValueBase rather than an ICalculatable.
        /// </summary>
        bool SetAdditionalDefaultFromValueOf(ICalculatable calculatable);
        bool SetAdditionalDefaultOf(IParameterValueBase parameterValueBase);
        bool SetAdditionalMinimumToValueOf(ICalculatable calculatable);
        bool SetAdditionalMaximumToValueOf(ICalculatable calculatable);

        IEnumerable Warnings { get; }
        IEnumerable Errors { get; }
        string Name { get; }
        string ShortName { get; }
        bool IsReadable { get; }
        bool IsWriteable { get; }
        bool IsEditedByUser { get; set; }
        bool IsUserReadable { get; }
        bool IsUserWriteable { get; }
        string Description { get; }
        string BindableValueText { get; set; }
        string Unit { get; }

        bool HasWarnings { get; }
        bool HasErrors { get; }
        bool HasExternalWarning { get; set; }
        string ExternalWarning { get; set; }
        bool HasExternalError { get; set; }
        string ExternalError { get; set; }

        /// <summary>
        /// Three separate unit definitions are held: one selected for the value, one for the limits
        /// and one for the additional limits; the first and last each have a setter pair below.
        /// </summary>
        PhysicalUnitDefinition SelectedPhysicalUnitDefinition { get; }
        PhysicalUnitDefinition ExtremaPhysicalUnitDefinition { get; }
        PhysicalUnitDefinition AdditionalExtremaPhysicalUnitDefinition { get; }
        IPhysicalQuantity PhysicalQuantity { get; }
        IUserUnitConverter UserUnitConverter { get; set; }

        IEnumerable LegalPossibilities { get; }
        /// <summary>
        /// Each tuple ties a value range to the caller object that registered it and an
        /// IAdditionalAction; the matching Remove methods take only the caller, which is how one
        /// caller's entries are found again.
        /// </summary>
        IEnumerable<Tuple<object, object, IAdditionalAction>> WarningPossibilities { get; }
        IEnumerable<Tuple<object, object, IAdditionalAction>> ConflictingWarningPossibilities { get; }
        IEnumerable<Tuple<object, IAdditionalAction>> AdditionalActions { get; }
        bool HasCommonBindableValues { get; }
        IEnumerable<KeyValuePair<object, string>> CommonBindableValues { get; }

        uint DecimalOffsetDigets { get; }


        /// <summary>
        /// Each unit setter comes as a pair, WithCalculation and WithOutCalculation, so callers
        /// pick per call whether the held numbers go through a conversion along with the unit
        /// change.
        /// </summary>
        void SetSelectedPhysicalUnitDefinitionWithCalculation(PhysicalUnitDefinition newSelectedPhysicalUnitDefinition);
        void SetSelectedPhysicalUnitDefinitionWithOutCalculation(PhysicalUnitDefinition newSelectedPhysicalUnitDefinition);
        void SetAdditionalExtremaPhysicalUnitDefinitionWithCalculation(PhysicalUnitDefinition newAdditionalExtremaPhysicalUnitDefinition);
        void SetAdditionalExtremaPhysicalUnitDefinitionWithOutCalculation(PhysicalUnitDefinition newAdditionalExtremaPhysicalUnitDefinition);

        /// <summary>
        /// One overload names the unit of the passed value, the other takes none.
        /// </summary>
        bool SetAdditionalDefaultWithOffsetAs<TValue>(TValue value);
        bool SetAdditionalDefaultWithOffsetAs<TValue>(TValue value, PhysicalUnitDefinition valueDefinition);
        bool SetAdditionalMinimumWithOffsetAs<TValue>(TValue value);
        bool SetAdditionalMaximumWithOffsetAs<TValue>(TValue value);
        void RemoveAdditionalDefault();
        void RemoveAdditionalMinimum();
        void RemoveAdditionalMaximum();
        TTarget GetAdditionalDefaultWithOffsetAs<TTarget>();
        TTarget GetAdditionalMinimumWithOffsetAs<TTarget>();
        TTarget GetAdditionalMaximumWithOffsetAs<TTarget>();

        bool AddWarningPossibility(object illegalValue, object caller, IAdditionalAction additionAction);
        bool RemoveWarningPossibility(object caller);
        bool AddAdditionalAction(object caller, IAdditionalAction additionAction);
        bool RemoveAdditionalAction(object caller);
        /// <summary>
        /// commonValueUnit defaults to null, so a call without it supplies no unit for the common
        /// value.
        /// </summary>
        bool AddCommonValue<TValue>(TValue commonValue, object caller, PhysicalUnitDefinition commonValueUnit = null);
        bool RemoveCommonValues(object caller);
        TTarget GetAs<TTarget>(PhysicalUnitDefinition targetDefinition);
        bool SetAs<TValue>(TValue value, PhysicalUnitDefinition valueDefinition);
        TTarget GetAsWithOffset<TTarget>(PhysicalUnitDefinition targetDefinition);
        bool SetAsWithOffset<TValue>(TValue value, PhysicalUnitDefinition valueDefinition);

        string ObjectValueToString(object value, bool exponentialAllowed);

        void SetUnitOverride(string unitOverride);
        void SetNameOverride(string nameOverride);
        void SetDescriptionOverride(string descriptionOverride);
        void AddDictionaryItemForDictionaryListHeads(string appendix);
        void RemoveDictionaryItemForDictionaryListHeads(string appendix);
        void AddDictionaryItemForDictionaryListHeads();
        void RemoveDictionaryItemForDictionaryListHeads();
        void ResetUnitOverride();
        void ResetNameOverride();
        void ResetDescriptionOverride();

        /// <summary>
        /// All six setters here default isEditedByUser to false, so a plain call passes false for
        /// that flag.
        /// </summary>
        void SetValueToMinimum(bool isEditedByUser = false);
        void SetValueToMaximum(bool isEditedByUser = false);
        void ResetValueToDefault(bool isEditedByUser = false);

        void SetValueToAdditionalMinimum(bool isEditedByUser = false);
        void SetValueToAdditionalMaximum(bool isEditedByUser = false);
        void ResetValueToAdditionalDefault(bool isEditedByUser = false);

        /// <summary>
        /// Takes the converter, quantity and both unit definitions as arguments instead of the
        /// instance's own, so any TValue can be converted between two units.
        /// </summary>
        TValue ConvertToOtherUnit<TValue>(IUserUnitConverter userUnitConverter, IPhysicalQuantity physicalQuantity, PhysicalUnitDefinition oldPhysicalUnitDefinition, PhysicalUnitDefinition newPhysicalUnitDefinition, TValue oldvalue);

        string GetObjectValueAsBitString();
    }

    /// <summary>
    /// Typed view: it restates both base interfaces and adds the value, limits and common values as
    /// TType, with Knowledge giving the type knowledge for TType; among these only Value can be
    /// set.
    /// </summary>
    public interface IParameterValueBase<TType> : IParameterValueBase, ICalculatable, INotifyPropertyChanged
    {
        IDataTypeKnowledge<TType> Knowledge { get; }

        TType Value { get; set; }
        TType Default { get; }
        TType Maximum { get; }
        TType Minimum { get; }
        TType AdditionalMaximum { get; }
        TType AdditionalMinimum { get; }
        TType AdditionalDefault { get; }
        IEnumerable<TType> CommonValues { get; }

    }
}
