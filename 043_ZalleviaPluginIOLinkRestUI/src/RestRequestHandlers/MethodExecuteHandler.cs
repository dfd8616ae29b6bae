/*
 * Base class for REST handlers that carry method parameters as a JSON list in the request body. It
 * deserialises and serialises that list, checks that the parameter ids match an expected set
 * without extras or duplicates, and writes a named parameter's text into a transient parameter
 * container. The error helpers return null on success and a ready error response otherwise, so
 * derived handlers can return the first non-null result. Data type definitions can be swapped for
 * the messenger's copy with the same Id.
 */
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.TransientMethodVarParameter;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.TransientParameter;
using Zallevia.Plugin.IOLink.RestUI.RestHandler;
using Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.Helpers;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers {
    public abstract class MethodExecuteHandler : RestRequestHandler, INeedMessenger
    {
        /// <inheritdoc />
        public IMessenger Messenger { get; set; }

        /// <inheritdoc />
        protected MethodExecuteHandler()
        {
        }

        /// <summary>
        /// A null body gives a null list instead of a deserialisation error.
        /// </summary>
        protected MethodParameterList DeserialiseMethodParameters(string body)
        {
            return body == null
                       ? null
                       : SerialisationHelper.Deserialise<MethodParameterList>(body);
        }

        protected string SerialiseMethodParameters(MethodParameterList methodParameterList)
        {
            return methodParameterList == null
                       ? null
                       : SerialisationHelper.Serialise(methodParameterList, Formatting.Indented);
        }

        protected IDataTypeDefinition GetTranslatedDataTypeDefinition(
            IDataTypeDefinition dataTypeDefinition)
        {
            IEnumerable<IDataTypeDefinition> dataTypeDefinitions = null;
            // Only definitions the callback has delivered by the time SendRequest returns are
            // used; with no messenger or no reply, the list stays null.
            Messenger?.SendRequest(DataModelMessageTypeDefines.DataTypeDefinitionsRequest, this,
                new RequestMessageArgs<IEnumerable<IDataTypeDefinition>>(arguments =>
                {
                    dataTypeDefinitions = arguments;
                }, default(LoggingLevel), "DataTypeDefinitionsRequest: REST " + Url));

            var translatedDataTypeDefinition =
                dataTypeDefinitions?.FirstOrDefault(x =>
                                                        Equals(dataTypeDefinition?.Id, x?.Id));

            // Without a matching Id, the caller's definition is returned unchanged.
            if (translatedDataTypeDefinition != null)
                dataTypeDefinition = translatedDataTypeDefinition;

            return dataTypeDefinition;
        }

        protected EnumEntry GetValueAsEnumEntry(MethodParameter methodParameter,
                                                           IEnumDataTypeDefinition enumDefinition)
        {
            if (enumDefinition == null)
                return null;
            // An entry matches on either its index as text or its default name, and the first
            // match wins; for example Value "2" finds the entry with Index 2.
            return enumDefinition.EnumEntries?.FirstOrDefault(x =>
                                                                  x.Index.ToString() == methodParameter.Value ||
                                                                  x.Name.DefaultValue ==
                                                                  methodParameter.Value);
        }

        protected MethodParameter GetMethodParameterById(
            MethodParameterList methodParameterList,
            string id)
        {
            // Expects a non-null list and MethodParameters; gives null when no id matches and the
            // first match when ids repeat.
            var methodParameter =
                methodParameterList.MethodParameters.FirstOrDefault(
                                                                     x => x.Id == id);
            return methodParameter;
        }

        /// <summary>
        /// Returns true for a bad set: a required id is missing, a parameter id is not in the
        /// expected set, or ids repeat. Example: expected {"1","2"} with given ids {"1","2","2"}
        /// passes the first two checks but fails the duplicate check, since there are 2 distinct
        /// ids against 3 in all.
        /// </summary>
        protected bool HasWrongIndexedMethodParameters(
            List<MethodParameter> methodParameters,
            bool ignoreAdditionalIndexesComplete,
            bool ignoreAdditionaMethodParametersComplete,
            params string[] indexes)
        {
            //check if all indexes are in
            if (!ignoreAdditionalIndexesComplete)
            {
                // With a null list this fails whenever any expected id is given.
                if (!ParametersContainsIds(methodParameters, indexes))
                    return true;
            }

            if (!ignoreAdditionaMethodParametersComplete && methodParameters != null)
            {
                //check if not a defined index is given in
                foreach (var methodParameter in methodParameters)
                {
                    // When the expected ids are null, every parameter counts as unexpected.
                    if (indexes?.Any(x => x == methodParameter?.Id) != true)
                    {
                        return true;
                    }
                }
            }

            //check duplicates
            if (methodParameters?.Select(x => x.Id)
                               .Distinct()
                               .ToArray()
                               .Length !=
                methodParameters?.Select(x => x.Id)
                                .ToArray()
                                .Length)
            {
                return true;
            }

            return false;
        }

        protected static bool ParametersContainsIds(List<MethodParameter> methodParameters,
            params string[] indexes)
        {
            // Null or empty expected ids count as all present.
            if (indexes != null)
            {
                foreach (var index in indexes)
                {
                    if (!ParametersContainsId(methodParameters, index))
                        return false;
                }
            }

            return true;
        }

        protected static bool ParametersContainsId(List<MethodParameter> methodParameters, string index)
        {
            if (methodParameters == null)
                return false;
            return methodParameters.Any(x => x?.Id == index);
        }

        /// <summary>
        /// Strict form: every expected id must be present and nothing else may appear.
        /// </summary>
        protected bool HasWrongIndexedMethodParameters(
            MethodParameterList methodParameterList,
            params string[] indexes)
        {
            return HasWrongIndexedMethodParameters(methodParameterList?.MethodParameters, false, false,
                                                   indexes);
        }

        protected bool NotHasMethodParameters(MethodParameterList methodParameterList)
        {
            // True for a null list, a null parameter collection or an empty one.
            return !(methodParameterList?.MethodParameters != null &&
                     methodParameterList.MethodParameters.Any());
        }

        /// <summary>
        /// Finds the parameter with the given id and writes its text into the container; a
        /// container that cannot take the text turns into a value-incorrect response.
        /// </summary>
        protected static ResponseObject SetValueToValueContainer(
            RequestObject request, List<MethodParameter> inputParameters, string id,
            ITransientParameter targetContainer)
        {
            if (targetContainer == null)
                return ResponseObject.GetCommandCanNotExecuteInternalErrorResponseObject(request,
                     "targetContainer == null");

            var findMethodParameter = inputParameters?.FirstOrDefault(x => x.Id == id);
            if (findMethodParameter == null)
                return
                    ResponseObject.GetCommandParameterValueIncorrectErrorResponseObject(
                        request, $"Parameter {id} not found");
            // Value takes precedence; RawValue is used only when Value is null. When both are
            // null, null is written and the container decides whether it is valid.
            if (findMethodParameter.Value == null && findMethodParameter.RawValue != null)
                targetContainer.SetRawValueText(findMethodParameter.RawValue);
            else
                targetContainer.BindableValueText = findMethodParameter.Value;

            // The error text shows Value, so it is empty when the raw value was the one rejected.
            if (!targetContainer.ApplyBindableValueTextToValue())
                return ResponseObject.GetCommandParameterValueIncorrectErrorResponseObject(
                    request, $"\"{findMethodParameter.Value}\" not valid");

            return null;
        }

        /// <summary>
        /// Same flow as the overload above, but the parameter id is the container's method
        /// parameter address as text.
        /// </summary>
        protected static ResponseObject SetValueToValueContainer(RequestObject request,
            List<MethodParameter> inputParameters, ITransientMethodParameter targetContainer)
        {
            if (targetContainer == null)
                return ResponseObject.GetCommandCanNotExecuteInternalErrorResponseObject(request,
                    "targetContainer == null");

            var findMethodParameter =
                inputParameters?.FirstOrDefault(x =>
                                                    x.Id == targetContainer.MethodParameterAddress
                                                                           .ToString());
            if (findMethodParameter == null)
                return
                    ResponseObject.GetCommandParameterValueIncorrectErrorResponseObject(
                        request,
                        $"Parameter {targetContainer.MethodParameterAddress} not found");
            if (findMethodParameter.Value == null && findMethodParameter.RawValue != null)
                targetContainer.SetRawValueText(findMethodParameter.RawValue);
            else
                targetContainer.BindableValueText = findMethodParameter.Value;

            if (!targetContainer.ApplyBindableValueTextToValue())
                return ResponseObject.GetCommandParameterValueIncorrectErrorResponseObject(
                    request, $"\"{findMethodParameter.Value}\" not valid");

            return null;
        }
    }
}
