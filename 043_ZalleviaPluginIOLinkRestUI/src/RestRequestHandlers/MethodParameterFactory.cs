using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.ValueHandling.IssueHandling;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.ParameterValueBase;
using Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.Helpers;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;

namespace Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers;

/// <summary>
/// Creator for MethodParameters
/// </summary>
public static class MethodParameterFactory
{
    /// <summary>
    /// Creates a method parameter from a base value type
    /// </summary>
    /// <param name="messenger">Messenger to use for data type definition determenation</param>
    /// <param name="id">ID of the method parameter</param>
    /// <param name="name">Name of the parameter</param>
    /// <param name="unit">Optional unit</param>
    /// <param name="type">Basetype representation of the parameter (for example typeof(float)  or typeof(uint)</param>
    /// <returns></returns>
    public static MethodParameter CreateMethodParameter(IMessenger messenger, string id, string name, string unit, Type type)
    {
        // Without a messenger no data type definitions can be requested, so no parameter is built
        // and the caller gets null.
        if (messenger == null)
        {
            return null;
        }
        var dataTypeDef = GetDataTypeDefinitionFromBaseType(messenger, type);
        // Null when the project defines no data type whose base type matches, for example when no
        // definition maps to typeof(float).
        if (dataTypeDef == null)
        {
            return null;
        }
        return CreateMethodParameter(id, name, unit, dataTypeDef);
    }

    /// <summary>
    /// Creates a method parameter
    /// </summary>
    /// <param name="id">ID of the method parameter</param>
    /// <param name="name">Name of the parameter</param>
    /// <param name="unit">Optional unit</param>
    /// <param name="type">Type of the parameter</param>
    /// <returns></returns>
    public static MethodParameter CreateMethodParameter(string id, string name, string unit, IDataTypeDefinition type)
    {
        return new MethodParameter(id, type)
        {
            Name = name,
            Unit = unit
        };
    }

    /// <summary>
    /// Creates a methodParameterObject
    /// </summary>
    /// <param name="id">ID of the method parameter</param>
    /// <param name="parameterValueBase">Parameter Value</param>
    /// <param name="editFrame">Flag if object should be minimized to be edited in edit frame. This will remove some properties that could confuse the edit frame user (i.e. error and unit)</param>
    /// <param name="forceWritableState">Flag if object will be forced to be writable (i.e. for REST interface calls, only visualization return value should be set true)</param>
    /// <returns></returns>
    public static MethodParameter CreateMethodParameter(string id, IParameterValueBase parameterValueBase, bool editFrame, bool? forceWritableState = null)
    {
        MethodParameter returnMethodParameter;
        // The edit frame variant carries no data type definition, and its value is the help string
        // of allowed values rather than the current value, so the frame shows the range rather
        // than a number to overwrite.
        if (editFrame)
        {
            returnMethodParameter = new MethodParameter(id, null)
            {
                Name = parameterValueBase?.ShortName.Value
            };
            returnMethodParameter.Unit = parameterValueBase?.Unit;
            returnMethodParameter.Value = ValueStringPossibilityHelper.GetValueContentForHelp(parameterValueBase);
            return returnMethodParameter;
        }

        returnMethodParameter = new MethodParameter(id, parameterValueBase?.DataTypeDefinition)
        {
            Name = parameterValueBase?.ShortName.Value
        };
        returnMethodParameter.Unit = parameterValueBase?.Unit;
        returnMethodParameter.Value = parameterValueBase?.BindableValueText;
        returnMethodParameter.RawValue = parameterValueBase?.GetRawValueText();
        returnMethodParameter.Writable = parameterValueBase?.IsUserWritable;

        // An explicit writable state overrides the parameter's own user-writable flag; null keeps
        // the parameter's flag.
        if (forceWritableState.HasValue)
        {
            returnMethodParameter.Writable = forceWritableState;
        }

        // Value possibilities are only filled for writable parameters, since a read-only value
        // cannot take any of them.
        if (returnMethodParameter.Writable == true)
        {
            returnMethodParameter.ValuePossibilities = ValueStringPossibilityHelper.GetValueContentForHelp(parameterValueBase);
        }

        // With no parameter, only ID and null-propagated fields are set; everything below
        // dereferences the parameter.
        if (parameterValueBase == null)
        {
            return returnMethodParameter;
        }

        returnMethodParameter.Description = parameterValueBase.Description.Value;
        // Only one of the two defaults is sent: a recommended default hides the plain default, so
        // a client never gets both.
        if (parameterValueBase.AdditionalDefaultExists)
        {
            returnMethodParameter.RecommendedDefaultValue = parameterValueBase.AdditionalDefaultText;
        }
        else
        {
            returnMethodParameter.DefaultValue = parameterValueBase.DefaultText;
        }

        // Limits equal to the data type's own range are left unset, so only real restrictions
        // reach the client.
        if (!parameterValueBase.MaximumIsDataTypeMaximum)
        {
            returnMethodParameter.Maximum = parameterValueBase.MaximumText;
        }

        if (!parameterValueBase.MinimumIsDataTypeMinimum)
        {
            returnMethodParameter.Minimum = parameterValueBase.MinimumText;
        }

        if (parameterValueBase.AdditionalMaximumExists)
        {
            returnMethodParameter.RecommendedMaximum = parameterValueBase.AdditionalMaximumText;
        }

        if (parameterValueBase.AdditionalMinimumExists)
        {
            returnMethodParameter.RecommendedMinimum = parameterValueBase.AdditionalMinimumText;
        }

        returnMethodParameter.HasErrors = parameterValueBase.HasErrors;
        // Errors and warnings lists stay null when empty; null issue entries still add a null
        // text, keeping the count in line with HasErrors.
        var errors = parameterValueBase.Errors?.ToList();
        if (errors is { Count: > 0 })
        {
            var stringErrorList = new List<string>();
            foreach (var error in errors)
            {
                stringErrorList.Add(error?.IssueCauseInformationText);
            }

            returnMethodParameter.Errors = stringErrorList;
        }

        returnMethodParameter.HasWarnings = parameterValueBase.HasWarnings;
        var warnings = parameterValueBase.Warnings?.ToList();
        if (warnings is { Count: > 0 })
        {
            var stringWarningList = new List<string>();
            foreach (var warning in warnings)
            {
                stringWarningList.Add(warning?.IssueCauseInformationText);
            }

            returnMethodParameter.Warnings = stringWarningList;
        }

        return returnMethodParameter;
    }

    /// <summary>
    /// Gets the DataTypeDefinition from a base type (i.e. for typeof(uint), this method could return the DataTypeDefinition for UInt32 or UInt16 or ... based in the parameter in the project)
    /// </summary>
    /// <param name="messenger"></param>
    /// <param name="type"></param>
    /// <returns></returns>
    public static IDataTypeDefinition GetDataTypeDefinitionFromBaseType(IMessenger messenger, Type type)
    {
        // Filled by the request callback; it stays null if the messenger is null or no reply is
        // given, and the method then returns null.
        IEnumerable<IDataTypeDefinition> dataTypes = null;
        messenger?.SendRequest(
            DataModelMessageTypeDefines.DataTypeDefinitionsRequest, null,
            new RequestMessageArgs<IEnumerable<IDataTypeDefinition>>(enumerable => { dataTypes = enumerable; }));

        // The first definition with the same base type wins, so with several integer widths
        // defined the choice depends on the order the messenger returns them.
        var dataTypeDef = dataTypes?.FirstOrDefault(x => x.Type == type);
        return dataTypeDef;
    }
}
