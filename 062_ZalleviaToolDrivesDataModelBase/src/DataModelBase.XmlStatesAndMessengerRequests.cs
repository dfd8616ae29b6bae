/*
 * Reports the load state of the device XML and translation CSV sources and answers messenger
 * requests about the data model. Each state getter maps a source's presence and its parse-failure
 * flag to Undefined, NotParsable or Present. RegisterMessenger subscribes the dirty notification
 * and thirteen request handlers, then publishes the current dirty flag; DeregisterMessenger
 * removes exactly the same subscriptions, so the two lists must be edited together. Handlers reply
 * through the request's AnswerMethod callback with data taken from the XML merger or the model's
 * own flags. InitialiseTranslationCsvMerger builds a new translation merger whose default text is
 * German or English, chosen by UI culture.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.TranslationsCSVInterpreter;

namespace Zallevia.Tool.Drives.DataModelBase
{
    public abstract partial class DataModelBase : IDataModel
    {
        /// <summary>
        /// Undefined when the merger is null or no firmware file value is loaded; otherwise
        /// NotParsable if the merger flagged a parse failure, else Present.
        /// </summary>
        private XmlState GetFirmwareXmlState()
        {
            var status = XmlState.Undefined;
            // The parse flag is read only when a file value exists, so a set NotParsable flag with
            // no file still yields Undefined.
            if (DeviceXmlInterpreterMerger?.FirmwareDeviceXmlFile.Value != null)
            {
                if (DeviceXmlInterpreterMerger.FirmwareDeviceXmlNotParsable)
                {
                    status = XmlState.NotParsable;
                }
                else
                {
                    status = XmlState.Present;
                }
            }
            return status;
        }

        /// <summary>
        /// Same mapping as the firmware getter, applied to the default device XML file and its own
        /// parse flag.
        /// </summary>
        private XmlState GetDefaultXmlState()
        {
            XmlState status = XmlState.Undefined;
            if (DeviceXmlInterpreterMerger?.DefaultDeviceXmlFile.Value != null)
            {
                if (DeviceXmlInterpreterMerger.DefaultDeviceXmlNotParsable)
                    status = XmlState.NotParsable;
                else
                    status = XmlState.Present;
            }
            return status;
        }

        /// <summary>
        /// Presence is judged from the CSV text itself: null, empty or whitespace-only text such as
        /// "   " gives Undefined before the parse flag is looked at.
        /// </summary>
        private CsvState GetOptionalTranslationCsvState()
        {
            CsvState status = CsvState.Undefined;
            if (!string.IsNullOrWhiteSpace(TranslationCsvInterpreterMerger?.OptionalTranslationCsvText))
            {
                if (TranslationCsvInterpreterMerger.OptionalTranslationCsvNotParsable)
                    status = CsvState.NotParsable;
                else
                    status = CsvState.Present;
            }
            return status;
        }

        /// <summary>
        /// Same rule as the optional CSV getter, using the firmware translation text and its parse
        /// flag.
        /// </summary>
        private CsvState GetFirmwareTranslationCsvState()
        {
            CsvState status = CsvState.Undefined;
            if (!string.IsNullOrWhiteSpace(TranslationCsvInterpreterMerger?.FirmwareTranslationCsvText))
            {
                if (TranslationCsvInterpreterMerger.FirmwareTranslationCsvNotParsable)
                    status = CsvState.NotParsable;
                else
                    status = CsvState.Present;
            }
            return status;
        }

        /// <summary>
        /// Every call is null-conditional, so with no messenger nothing is registered and no dirty
        /// message is sent.
        /// </summary>
        private void RegisterMessenger()
        {
            _messenger?.Register<BoolMessageArgs>(MessageTypeDefines.DataModelDirty, DataModelDirtyChanged);
            _messenger?.RegisterRequest<bool>(MessageTypeDefines.DataModelDirtyRequest, DataModelDirtyRequestMethod);
            _messenger?.RegisterRequest<IEnumerable<IEnumDefinition>>(MessageTypeDefines.EnumDefinitionsRequest, EnumDefinitionsRequestMethod);
            _messenger?.RegisterRequest<IEnumerable<IDataTypeDefinition>>(MessageTypeDefines.DataTypeDefinitionsRequest, DataTypeDefinitionsRequestMethod);
            _messenger?.RegisterRequest<IEnumerable<IParameterInfo>>(MessageTypeDefines.DataDefinitionsRequest, DataDefinitionsRequestMethod);
            _messenger?.RegisterRequest<IEnumerable<IDiagnosisDefinition>>(MessageTypeDefines.DiagnosisDefinitionsRequest, DiagnosisDefinitionsRequestMethod);
            _messenger?.RegisterRequest<IEnumerable<IMethodDefinition>>(MessageTypeDefines.MethodDefinitionsRequest, MethodDefinitionsRequestMethod);
            _messenger?.RegisterRequest<IMethodDefinition>(MessageTypeDefines.MethodDefinitionRequest, MethodDefinitionRequestMethod);
            _messenger?.RegisterRequest<bool>(MessageTypeDefines.DataModelSavedRequest, DataModelSavedRequestMethod);
            _messenger?.RegisterRequest<IEnumerable<IPhysicalQuantity>>(MessageTypeDefines.PhysicalQuantitiesRequest, PhysicalQuantitiesRequestMethod);
            _messenger?.RegisterRequest<bool>(MessageTypeDefines.IsDataModelChangingRequest, IsDataModelChangingRequestMethod);
            _messenger?.RegisterRequest<XmlState>(MessageTypeDefines.DefaultXmlStateRequest, DefaultXmlStateRequestMethod);
            _messenger?.RegisterRequest<XmlState>(MessageTypeDefines.FirmwareXmlStateRequest, FirmwareXmlStateRequestMethod);
            _messenger?.RegisterRequest<XmlState>(MessageTypeDefines.OptionalXmlStateRequest, OptionalXmlStateRequestMethod);
            // Sent after all registrations so that listeners receive the model's current dirty
            // value as soon as the handlers are in place.
            _messenger?.Send(MessageTypeDefines.DataModelDirty, new BoolMessageArgs(IsDataModelDirty, LoggingLevel.INFO, "DataModel is dirty"));
        }

        /// <summary>
        /// Each deregistration must use the same message type, type argument and handler as its
        /// registration for the subscription to be removed; unlike registration, nothing is sent
        /// here.
        /// </summary>
        private void DeregisterMessenger()
        {
            _messenger?.Deregister<BoolMessageArgs>(MessageTypeDefines.DataModelDirty, DataModelDirtyChanged);
            _messenger?.DeregisterRequest<bool>(MessageTypeDefines.DataModelDirtyRequest, DataModelDirtyRequestMethod);
            _messenger?.DeregisterRequest<IEnumerable<IEnumDefinition>>(MessageTypeDefines.EnumDefinitionsRequest, EnumDefinitionsRequestMethod);
            _messenger?.DeregisterRequest<IEnumerable<IDataTypeDefinition>>(MessageTypeDefines.DataTypeDefinitionsRequest, DataTypeDefinitionsRequestMethod);
            _messenger?.DeregisterRequest<IEnumerable<IParameterInfo>>(MessageTypeDefines.DataDefinitionsRequest, DataDefinitionsRequestMethod);
            _messenger?.DeregisterRequest<IEnumerable<IDiagnosisDefinition>>(MessageTypeDefines.DiagnosisDefinitionsRequest, DiagnosisDefinitionsRequestMethod);
            _messenger?.DeregisterRequest<IEnumerable<IMethodDefinition>>(MessageTypeDefines.MethodDefinitionsRequest, MethodDefinitionsRequestMethod);
            _messenger?.DeregisterRequest<IMethodDefinition>(MessageTypeDefines.MethodDefinitionRequest, MethodDefinitionRequestMethod);
            _messenger?.DeregisterRequest<bool>(MessageTypeDefines.DataModelSavedRequest, DataModelSavedRequestMethod);
            _messenger?.DeregisterRequest<IEnumerable<IPhysicalQuantity>>(MessageTypeDefines.PhysicalQuantitiesRequest, PhysicalQuantitiesRequestMethod);
            _messenger?.DeregisterRequest<bool>(MessageTypeDefines.IsDataModelChangingRequest, IsDataModelChangingRequestMethod);
            _messenger?.DeregisterRequest<XmlState>(MessageTypeDefines.DefaultXmlStateRequest, DefaultXmlStateRequestMethod);
            _messenger?.DeregisterRequest<XmlState>(MessageTypeDefines.FirmwareXmlStateRequest, FirmwareXmlStateRequestMethod);
            _messenger?.DeregisterRequest<XmlState>(MessageTypeDefines.OptionalXmlStateRequest, OptionalXmlStateRequestMethod);
        }

        /// <summary>
        /// If the request or its AnswerMethod is null, the handler returns without replying, so the
        /// requester receives no answer at all.
        /// </summary>
        private void OptionalXmlStateRequestMethod(RequestMessageArgs<XmlState> requestMessageArgs)
        {
            requestMessageArgs?.AnswerMethod?.Invoke(GetOptionalXmlState());
        }

        private void FirmwareXmlStateRequestMethod(RequestMessageArgs<XmlState> requestMessageArgs)
        {
            requestMessageArgs?.AnswerMethod?.Invoke(GetFirmwareXmlState());
        }

        private void DefaultXmlStateRequestMethod(RequestMessageArgs<XmlState> requestMessageArgs)
        {
            requestMessageArgs?.AnswerMethod?.Invoke(GetDefaultXmlState());
        }


        private void IsDataModelChangingRequestMethod(RequestMessageArgs<bool> requestMessageArgs)
        {
            // Replies with the current value of IsDataModelChangingChanged, read at the moment the
            // request arrives.
            requestMessageArgs?.AnswerMethod?.Invoke(IsDataModelChangingChanged);
        }

        private void MethodDefinitionsRequestMethod(RequestMessageArgs<IEnumerable<IMethodDefinition>> obj)
        {
            // GetMethodList is called on every request, so the reply reflects the method list at
            // request time.
            obj?.AnswerMethod?.Invoke(GetMethodList());
        }

        private void MethodDefinitionRequestMethod(RequestMessageArgs<IMethodDefinition> obj)
        {
            // Only the RequestEngpMethodDefinitionMessageArgs subtype carries the MethodAddress to
            // search for; any other request type makes args null and no reply is sent.
            var args = obj as RequestEngpMethodDefinitionMessageArgs;
            // object.Equals compares the addresses, so a null requested address matches the first
            // entry whose address or identifier is null; when nothing matches, the reply is null
            // rather than no reply.
            args?.AnswerMethod?.Invoke(GetMethodList().FirstOrDefault(x => Equals(x?.MethodIdentifier?.MethodAddress, args.MethodAddress)));
        }



        private void PhysicalQuantitiesRequestMethod(RequestMessageArgs<IEnumerable<IPhysicalQuantity>> requestMessageArgs)
        {
            // With no merger the AnswerMethod is still invoked, passing null, so the requester
            // gets an answer of null instead of silence.
            requestMessageArgs?.AnswerMethod?.Invoke(DeviceXmlInterpreterMerger?.GetMergedPhysicalQuantities());
        }

        private void DataModelSavedRequestMethod(RequestMessageArgs<bool> requestMessageArgs)
        {
            // Replies true only when both DataModelSaved and ToolDataSaved are true; there are no
            // null guards here, so a null request or AnswerMethod throws a NullReferenceException.
            requestMessageArgs.AnswerMethod(DataModelSaved && ToolDataSaved);
        }

        private void DataModelDirtyChanged(BoolMessageArgs obj)
        {
            // The incoming message value overwrites the dirty flag directly; a null message throws
            // a NullReferenceException.
            this.IsDataModelDirty = obj.Value;
        }

        private void DiagnosisDefinitionsRequestMethod(RequestMessageArgs<IEnumerable<IDiagnosisDefinition>> requestMessageArgs)
        {
            requestMessageArgs?.AnswerMethod?.Invoke(DeviceXmlInterpreterMerger?.GetMergedDiagnosisDefinitions());
        }

        private void EnumDefinitionsRequestMethod(RequestMessageArgs<IEnumerable<IEnumDefinition>> requestMessageArgs)
        {
            requestMessageArgs?.AnswerMethod?.Invoke(DeviceXmlInterpreterMerger?.GetMergedEnums());
        }

        private void DataTypeDefinitionsRequestMethod(RequestMessageArgs<IEnumerable<IDataTypeDefinition>> requestMessageArgs)
        {
            requestMessageArgs?.AnswerMethod?.Invoke(DeviceXmlInterpreterMerger?.GetMergedTypes());
        }

        private void DataDefinitionsRequestMethod(RequestMessageArgs<IEnumerable<IParameterInfo>> requestMessageArgs)
        {
            requestMessageArgs?.AnswerMethod?.Invoke(DeviceXmlInterpreterMerger?.GetMergedParameterInfos());
        }

        private void DataModelDirtyRequestMethod(RequestMessageArgs<bool> requestMessageArgs)
        {
            requestMessageArgs?.AnswerMethod?.Invoke(IsDataModelDirty);
        }


        /// <summary>
        /// Creates a fresh merger on every call and publishes it only after its default text is
        /// set, replacing any earlier merger.
        /// </summary>
        private void InitialiseTranslationCsvMerger()
        {
            TranslationCsvInterpreterMerger translationCsvInterpreterMerger = new TranslationCsvInterpreterMerger();
            try
            {
                var currentCulture = System.Globalization.CultureInfo.CurrentUICulture;
                // Only the two-letter language is compared, so de-DE or de-AT select German, while
                // fr-FR or any other language falls back to English.
                if (currentCulture?.TwoLetterISOLanguageName == "de")
                {
                    translationCsvInterpreterMerger.DefaultTranslationCsvText = this.ResourcesDeviceXMLTranslations["de"];
                }
                else
                {
                    translationCsvInterpreterMerger.DefaultTranslationCsvText = this.ResourcesDeviceXMLTranslations["en"];
                }
            }
            catch
            {
                translationCsvInterpreterMerger.DefaultTranslationCsvText = this.DefaultResourcesDeviceXMLTranslations;
            }

            // Assigned outside the try block, so the property always receives a merger whose
            // default text came from one of the three branches.
            this.TranslationCsvInterpreterMerger = translationCsvInterpreterMerger;
        }
    }
}
