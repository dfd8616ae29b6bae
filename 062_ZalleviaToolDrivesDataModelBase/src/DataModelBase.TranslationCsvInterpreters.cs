/*
 * Attaches translated names and texts to data model definitions, taken from translation CSV
 * interpreters. One path reads the merged device XML definitions (parameters, methods, diagnoses,
 * associations, data types and physical quantities) and matches each against the merged CSV
 * translations, using a key built from a type prefix and the definition's id. The other path
 * matches the internal parameters, data types and units against an internal CSV interpreter whose
 * language is picked from the UI culture. Both apply methods return early until both of their
 * sources exist, so the interpreter and the CSV source can be set up in either order. Each apply
 * run reports its elapsed ticks through the Messenger, and the change handlers re-apply and then
 * announce the CSV states.
 */
using Zallevia.Tool.Drives.CommonLibBase.Delegates;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge;
using Zallevia.Tool.Drives.DataModelBase;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.Sdk.MessengerEx.Interfaces;
using Zallevia.Tool.XMLHandler.InternalTranslationCSVInterpreter;
using Zallevia.Tool.XMLHandler.InternalXMLInterpreter;
using Zallevia.Tool.XMLHandler.InternalXMLInterpreter.CustomParametersToXMLSerialiser;
using Zallevia.Tool.XMLHandler.InternalXMLInterpreter.Data;
using Zallevia.Tool.XMLHandler.InternalXMLInterpreter.Data.Values;
using Zallevia.Tool.XMLHandler.XMLInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Values;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using Zallevia.Tool.XMLHandler.TranslationsCSVInterpreter;
using Zallevia.Utility.ArchitectureExtension.Delegate;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Globalization;
using System.Linq;
using Zallevia.Tool.Common;
using Zallevia.Tool.Drives.CommonLibBase.ArchitectureExtension;
using Zallevia.Tool.Drives.CommonLibBase.ArchitectureExtension.Interfaces;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.Pages;
using Zallevia.Tool.Drives.Interfaces.Pages.DataModelErrorView;
using Zallevia.Tool.Sdk.Messenger;
using Zallevia.Tool.XMLHandler.InternalXMLInterpreter.Data.TechnologyBlocks;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Utils;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.DataTypes;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Diagnostics;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Diagnostics.MethodDiagnostics;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Parameters;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Targets;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Unit;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Targets;
using Zallevia.Tool.XMLHandler.InternalXMLInterpreterBase.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XmlPersistence;
using Zallevia.Tool.XMLHandler.InternalTranslationsCSVInterpreter.CSV;
using Zallevia.Tool.XMLHandler.InternalTranslationsCSVInterpreter.Data;
using Zallevia.Tool.XMLHandler.InternalXMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.EDSAdapter.UserParameterGroup;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Values.BitValues;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Values.ValueRestrictions;
using Zallevia.Tool.XMLHandler.XMLInterpreter.EDSAdapterBase;
using Zallevia.Tool.Drives.Common;
using Zallevia.Tool.Drives.Interfaces.DataModel.PersistenceManager;
using Zallevia.Tool.Common.Utils;
using Zallevia.Tool.Devices.Interfaces.DataModel;
using Zallevia.Tool.Services.Interfaces.PipeLineClient;
using Zallevia.Tool.Drives.Interfaces.Domain;
using Zallevia.Tool.XMLHandler.XMLExtendedResourcesInterpreter;
using Zallevia.Tool.XMLHandler.XMLExtendedResourcesInterpreter.Data.DisplayGroup;
using Zallevia.Tool.XMLHandler.XMLExtendedResourcesInterpreter.Data;
using Zallevia.Tool.XMLHandler.XMLExtendedResourcesInterpreter.Data.DisplayGroup.TechnologyBlock;
using Zallevia.Tool.XMLHandler.XMLExtendedResourcesInterpreter.Data.Page;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Utils.BitIdentifier;
using Zallevia.Tool.XMLHandler.XMLExtendedResourcesInterpreter.Data.View;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.XMLSchemaVersionBase;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.DataTypes.ConsolidatedInstance;
using Zallevia.Tool.Common.SdkExtensions.Delegate;

namespace Zallevia.Tool.Drives.DataModelBase
{
    /// <summary>
    /// Provides the data model infrastructure (loading, interpreting, translations and event handling).
    /// </summary>
    public abstract partial class DataModelBase : IDataModel, IService, INeedMessenger, INeedInitialise, INeedArchitectureSpecific
    {
        /// <summary>
        /// Picks the internal translation resource once: German when the UI language is German,
        /// English for every other language. Any exception while choosing, such as a missing
        /// dictionary key, falls back to the default resource. For example, de-AT gives "de" and
        /// the German table, while fr-FR gives the English table.
        /// </summary>
        private void InitialiseInternalTranslationCsvInterpreter()
        {
            InternalTranslationCsvInterpreter result = null;

            try
            {
                // A null UI culture makes the comparison false, so the English branch is taken.
                if (CultureInfo.CurrentUICulture?.TwoLetterISOLanguageName == "de")
                {
                    result = new InternalTranslationCsvInterpreter(ResourcesInternalParametersXMLTranslations["de"]);
                }
                else
                {
                    result = new InternalTranslationCsvInterpreter(ResourcesInternalParametersXMLTranslations["en"]);
                }
            }
            catch
            {
                // The bare catch also covers a failing constructor in either branch, so a usable
                // interpreter is still assigned whatever went wrong.
                result = new InternalTranslationCsvInterpreter(DefaultResourcesInternalParametersXMLTranslations);
            }

            // The property is assigned only once, after a candidate has been built, so it is never
            // left between the two choices.
            InternalTranslationCsvInterpreter = result;
        }

        /// <summary>
        /// The internal parameters interpreter is built only when the architecture-specific
        /// delegate returns an object with a schema validator. Otherwise the field keeps its
        /// earlier value, and a null field makes the apply step below do nothing.
        /// </summary>
        private void InitialiseInternalParametersXmlDataModel()
        {
            if (ArchitectureSpecificRequestDelegate?.Invoke()?.InternalSchemaValidator != null)
            {
                // The delegate is invoked a second time here, and the validator passed to the
                // constructor comes from that second result.
                _internalParametersXmlInterpreter = new InternalParametersXmlInterpreter(this.ResourcesInternalParameters, this.DeviceXmlInterpreterMerger, ArchitectureSpecificRequestDelegate.Invoke().InternalSchemaValidator);
            }

            // Applies translations straight away so the new interpreter is not left untranslated.
            // This needs InternalTranslationCsvInterpreter to be initialised already; if it is
            // not, the call returns without effect.
            ApplyInternalTranslationCsvInterpreter();
        }

        /// <summary>
        /// Handles a change of the translation CSV. It re-applies the merged translations first, so
        /// listeners see the new texts. It then sends the firmware and optional CSV states, and
        /// finally DataModelLoaded so that views refresh. Messenger is used here without a null
        /// check.
        /// </summary>
        private void TranslationCsvChanged(object sender, EventArgs e)
        {
            ApplyTranslationCsvInterpreterMerger();

            CsvState firmwareCsvState = GetFirmwareTranslationCsvState();
            CsvState optionalCsvState = GetOptionalTranslationCsvState();

            Messenger.Send(MessageTypeDefines.FirmwareCsvStateChanged, new DataMessageArgs<CsvState>(firmwareCsvState, LoggingLevel.Debug, $"FirmwareCsvStateChanged = {firmwareCsvState}"));
            Messenger.Send(MessageTypeDefines.OptionalCsvStateChanged, new DataMessageArgs<CsvState>(optionalCsvState, LoggingLevel.Debug, $"OptionalCsvStateChanged = {optionalCsvState}"));

            Messenger.Send(MessageTypeDefines.DataModelLoaded, new MessageArgs(LoggingLevel.Debug, $"Translations in data model have changed"));
        }

        /// <summary>
        /// Runs when the merger itself is replaced. It re-applies the translations, but sends the
        /// two CSV state messages only while _hasNotInitialTranslationCsvInterpreterMerger is set.
        /// Unlike the CSV change handler, it never sends DataModelLoaded.
        /// </summary>
        private void TranslationCsvMergerChanged()
        {
            ApplyTranslationCsvInterpreterMerger();

            if (_hasNotInitialTranslationCsvInterpreterMerger)
            {
                CsvState firmwareCsvState = GetFirmwareTranslationCsvState();
                CsvState optionalCsvState = GetOptionalTranslationCsvState();

                Messenger.Send(MessageTypeDefines.FirmwareCsvStateChanged, new DataMessageArgs<CsvState>(firmwareCsvState, LoggingLevel.Debug, $"FirmwareCsvStateChanged = {firmwareCsvState}"));
                Messenger.Send(MessageTypeDefines.OptionalCsvStateChanged, new DataMessageArgs<CsvState>(optionalCsvState, LoggingLevel.Debug, $"OptionalCsvStateChanged = {optionalCsvState}"));
            }
        }

        private void ApplyTranslationCsvInterpreterMerger()
        {
            // Both the translation merger and the device XML merger are required, because
            // translations are written into the device definitions.
            if (TranslationCsvInterpreterMerger == null || DeviceXmlInterpreterMerger == null)
            {
                return;
            }

            // Start time for the profiling message sent at the end.
            long dataLoadingTimeStart = DateTime.Now.Ticks;

            // Switches to a culture whose number format does not conflict, for the whole matching
            // pass. The changer is disposed at the end of the block, even if an exception is
            // thrown.
            using (new InterimThreadCultureChanger(CultureInfo.CurrentCulture.GetNonConflictingCultureInfoInNumberFormatInfo()))
            {
                // ToDictionary throws if two translations share an identifier or one has a null
                // identifier. In that case the method stops before any definition of this or later
                // kinds is touched.
                Dictionary<string, ComponentTranslationItem> componentTranslations = TranslationCsvInterpreterMerger.GetMergedComponentTranslations().ToDictionary(x => x.Identifier, x => x);
                Dictionary<string, ParameterTranslationItem> parameterTranslations = TranslationCsvInterpreterMerger.GetMergedParameterTranslations().ToDictionary(x => x.Identifier, x => x);

                // Each definition is matched independently. A definition without a matching key
                // keeps whatever translation item it already had, because SetTranslationItem is
                // simply not called.
                foreach (IParameterInfo parameterInfo in DeviceXmlInterpreterMerger.GetMergedParameterInfos())
                {
                    ParameterTranslationItem parameterTranslation = null;

                    if (parameterTranslations != null)
                    {
                        // The key is "P" followed by the parameter id; for example, id 1234 looks
                        // up "P1234". A null parameter or identifier concatenates to just "P".
                        if (parameterTranslations.TryGetValue("P" + parameterInfo?.ParameterIdentifier?.Id, out parameterTranslation))
                        {
                            parameterInfo?.SetTranslationItem(parameterTranslation);
                        }
                    }

                    ComponentTranslationItem componentTranslation = null;

                    if (componentTranslations != null)
                    {
                        // Components use the "C" prefix. Every parameter of the same component
                        // sets that component's translation again on its own path object.
                        if (componentTranslations.TryGetValue("C" + parameterInfo?.ComponentIdentifier.ComponentId, out componentTranslation))
                        {
                            parameterInfo?.FullComponentPath?.SetTranslationItem(componentTranslation);
                        }
                    }
                }

                // Methods use the "M" prefix, and their component path is translated the same way
                // as for parameters.
                Dictionary<string, MethodTranslationItem> methodTranslations = TranslationCsvInterpreterMerger.GetMergedMethodTranslations().ToDictionary(x => x.Identifier, x => x);

                foreach (IMethodDefinition methodDefinitionInfo in DeviceXmlInterpreterMerger.GetMergedMethodDefinitions())
                {
                    MethodTranslationItem methodTranslation = null;

                    if (methodTranslations != null)
                    {
                        if (methodTranslations.TryGetValue("M" + methodDefinitionInfo?.MethodIdentifier?.Id, out methodTranslation))
                        {
                            methodDefinitionInfo?.SetTranslationItem(methodTranslation);
                        }
                    }

                    ComponentTranslationItem componentTranslation = null;
                    if (componentTranslations != null)
                    {
                        if (componentTranslations.TryGetValue("C" + methodDefinitionInfo?.ComponentIdentifier.ComponentId, out componentTranslation))
                        {
                            // Methods expose ComponentPath, while parameters expose
                            // FullComponentPath. Each receives the same "C"-keyed component
                            // translation.
                            methodDefinitionInfo?.ComponentPath?.SetTranslationItem(componentTranslation);
                        }
                    }
                }

                // Diagnoses use the "D" prefix plus the diagnosis id, and their component path is
                // handled like that of methods.
                Dictionary<string, DiagnosisTranslationItem> diagnosisTranslations = TranslationCsvInterpreterMerger.GetMergedDiagnosisTranslations().ToDictionary(x => x.Identifier, x => x);

                foreach (IDiagnosisDefinition diagnosisDefinitionInfo in DeviceXmlInterpreterMerger.GetMergedDiagnosisDefinitions())
                {
                    DiagnosisTranslationItem diagnosisTranslation = null;

                    if (diagnosisTranslations != null)
                    {
                        if (diagnosisTranslations.TryGetValue("D" + diagnosisDefinitionInfo?.DiagnosisIdentifier?.Id, out diagnosisTranslation))
                        {
                            diagnosisDefinitionInfo?.SetTranslationItem(diagnosisTranslation);
                        }
                    }

                    ComponentTranslationItem componentTranslation = null;
                    if (componentTranslations != null)
                    {
                        if (componentTranslations.TryGetValue("C" + diagnosisDefinitionInfo?.ComponentIdentifier.ComponentId, out componentTranslation))
                        {
                            diagnosisDefinitionInfo?.ComponentPath?.SetTranslationItem(componentTranslation);
                        }
                    }
                }

                // Associations use the "A" prefix and carry no component translation.
                Dictionary<string, AssociationDefinitionTranslationItem> associationTranslations = TranslationCsvInterpreterMerger.GetMergedAssociationTranslations().ToDictionary(x => x.Identifier, x => x);

                foreach (Association association in DeviceXmlInterpreterMerger.GetMergedAssociations())
                {
                    AssociationDefinitionTranslationItem associationTranslation = null;

                    if (associationTranslations != null)
                    {
                        if (associationTranslations.TryGetValue("A" + association?.Id, out associationTranslation))
                        {
                            association?.SetTranslationItem(associationTranslation);
                        }
                    }
                }

                // Data types use the two-letter "DT" prefix, so they cannot collide with "D"
                // diagnosis keys, which are held in a separate dictionary anyway.
                Dictionary<string, DataTypeTranslationItem> dataTypeTranslations = TranslationCsvInterpreterMerger.GetMergedDataTypeTranslations().ToDictionary(x => x.Identifier, x => x);

                foreach (DataTypeDefinition type in DeviceXmlInterpreterMerger.GetMergedTypes())
                {
                    DataTypeTranslationItem dataTypeTranslation = null;

                    if (dataTypeTranslations != null)
                    {
                        if (dataTypeTranslations.TryGetValue("DT" + type?.Id, out dataTypeTranslation))
                        {
                            type?.SetTranslationItem(dataTypeTranslation);
                        }
                    }
                }

                // Physical quantities are matched against the unit translations, using the "U"
                // prefix plus the quantity id.
                Dictionary<string, PhysicalQuantityTranslationItem> physicalQuantityTranslations = TranslationCsvInterpreterMerger.GetMergedUnitTranslations().ToDictionary(x => x.Identifier, x => x);

                foreach (IPhysicalQuantity physicalQuantity in DeviceXmlInterpreterMerger.GetMergedPhysicalQuantities())
                {
                    PhysicalQuantityTranslationItem physicalQuantityTranslation = null;

                    if (physicalQuantityTranslations != null)
                    {
                        if (physicalQuantityTranslations.TryGetValue("U" + physicalQuantity?.Id, out physicalQuantityTranslation))
                        {
                            physicalQuantity?.SetTranslationItem(physicalQuantityTranslation);
                        }
                    }
                }
            }

            long dataLoadingTimeFinish = DateTime.Now.Ticks;

            // The tick difference is packed with the method name, which serves as its label in the
            // profiling output.
            TimeMeasureInformation dataLoadingTimeInformation = new TimeMeasureInformation(dataLoadingTimeStart, dataLoadingTimeFinish, "ApplyTranslationCsvInterpreterMerger");

            // The null-conditional call means no timing message is sent while Messenger is unset;
            // the translations are applied either way.
            Messenger?.Send(MessageTypeDefines.DataLoadingTime, new DataMessageArgs<TimeMeasureInformation>(dataLoadingTimeInformation, LoggingLevel.Profiling, dataLoadingTimeInformation.DisplayText));
        }

        /// <summary>
        /// Re-applies the internal translations whenever the internal CSV interpreter changes.
        /// </summary>
        private void InternalTranslationCsvInterpreterChanged()
        {
            ApplyInternalTranslationCsvInterpreter();
        }

        /// <summary>
        /// Mirrors the merged path for internal definitions. Parameters are keyed by their address
        /// text with no prefix, while data types and units use the "DT" and "U" prefixes.
        /// </summary>
        private void ApplyInternalTranslationCsvInterpreter()
        {
            // Both the internal CSV interpreter and the internal parameters interpreter must
            // exist; whichever of them is initialised last triggers the real work.
            if (InternalTranslationCsvInterpreter == null || _internalParametersXmlInterpreter == null)
            {
                return;
            }

            long dataLoadingTimeStart = DateTime.Now.Ticks;

            // Uses the same temporary number-format culture as the merged path while the
            // translations are matched.
            using (new InterimThreadCultureChanger(CultureInfo.CurrentCulture.GetNonConflictingCultureInfoInNumberFormatInfo()))
            {
                // Duplicate or null identifiers make ToDictionary throw before any internal
                // parameter is translated.
                Dictionary<string, ParameterTranslationItem> parameterTranslations = this.InternalTranslationCsvInterpreter.InternalParameterTranslations.ToDictionary(x => x.Identifier, x => x);

                foreach (IInternalParameterInfo info in _internalParametersXmlInterpreter.InternalParametersList)
                {
                    ParameterTranslationItem item;
                    // The lookup key is the address's ToString text. A null info or address is
                    // replaced by a non-null string, because Dictionary.TryGetValue throws on a
                    // null key.
                    if (parameterTranslations.TryGetValue(info?.InternalParameterAddress?.ToString() ?? "", out item))
                    {
                        // Name and description are set separately, so a null name or description
                        // in the item is passed through as null.
                        info?.SetNameTranslation(item?.Name);
                        info?.SetDescriptionTranslation(item?.Description);
                        // For dictionary-list parameters, the head's name and description are also
                        // copied onto the default entry's value parameter, so the default shows
                        // the same text as the list itself.
                        if (info is InternalParameterInfo<IDictionaryListHead> dictionary)
                        {
                            dictionary.Default?.InternalValueParameterInfo?.SetNameTranslation(item?.Name);
                            dictionary.Default?.InternalValueParameterInfo?.SetDescriptionTranslation(item?.Description);
                        }
                    }
                }

                // Internal data types take their translations from the internal CSV interpreter's
                // own data type table, keyed "DT" plus id.
                Dictionary<string, DataTypeTranslationItem> dataTypeTranslations = InternalTranslationCsvInterpreter.InternalDataTypeTranslations.ToDictionary(x => x.Identifier, x => x);

                foreach (InternalDataTypeDefinition type in _internalParametersXmlInterpreter.DataTypesList)
                {
                    DataTypeTranslationItem dataTypeTranslation = null;

                    if (dataTypeTranslations != null)
                    {
                        if (dataTypeTranslations.TryGetValue("DT" + type?.Id, out dataTypeTranslation))
                        {
                            type?.SetTranslationItem(dataTypeTranslation);
                        }
                    }
                }

                // Internal physical quantities are matched against the internal unit table, keyed
                // "U" plus id.
                Dictionary<string, PhysicalQuantityTranslationItem> physicalQuantityTranslations = InternalTranslationCsvInterpreter.InternalUnitTranslations.ToDictionary(x => x.Identifier, x => x);
                foreach (IPhysicalQuantity physicalQuantity in _internalParametersXmlInterpreter.InternalPhysicalQuantityList)
                {
                    PhysicalQuantityTranslationItem physicalQuantityTranslation = null;
                    if (physicalQuantityTranslations != null)
                    {
                        if (physicalQuantityTranslations.TryGetValue("U" + physicalQuantity?.Id, out physicalQuantityTranslation))
                        {
                            physicalQuantity?.SetTranslationItem(physicalQuantityTranslation);
                        }
                    }
                }
            }

            long dataLoadingTimeFinish = DateTime.Now.Ticks;

            // This timing entry is labelled with this method's name, so it can be told apart from
            // the merged-path measurement.
            TimeMeasureInformation dataLoadingTimeInformation = new TimeMeasureInformation(dataLoadingTimeStart, dataLoadingTimeFinish, "ApplyInternalTranslationCsvInterpreter");

            Messenger?.Send(MessageTypeDefines.DataLoadingTime, new DataMessageArgs<TimeMeasureInformation>(dataLoadingTimeInformation, LoggingLevel.Profiling, dataLoadingTimeInformation.DisplayText));
        }

        /// <summary>
        /// Indicates whether the data model is currently changing.
        /// </summary>
        public bool IsDataModelChangingChanged { get => _isDataModelChangingChanged; set { _isDataModelChangingChanged = value; } }
    }
}
