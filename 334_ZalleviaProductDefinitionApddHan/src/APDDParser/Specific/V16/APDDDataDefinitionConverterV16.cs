/*
 * Deserializes one APDD data definition from its JSON object. It first fills in a missing
 * MinimumValue or MaximumValue from the numeric limits of the declared DataType. It then replaces
 * any minimum, maximum or default written as a parameter reference object with a
 * ParameterReference. The JObject is changed in place and then turned back into text and
 * deserialized, so the added limits reach DataDefinition through normal JSON binding.
 * TryGetParameterReference then reads the same edited object.
 */
using System;
using System.Reflection;
using Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.Helper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16
{
    internal class APDDDataDefinitionConverterV16 : JsonCreationConverter<DataDefinition>
    {
        private const string ParameterIdFieldName = "ParameterId";
        private const string ParameterInstanceFieldName = "ParameterInstance";
        private const string MinimumValueFieldName = "MinimumValue";
        private const string MaximumValueFieldName = "MaximumValue";
        private const string DefaultValueFieldName = "DefaultValue";

        /// <summary>
        /// An explicit JSON null still yields a JValue token from the indexer, so a field written
        /// as null counts as present and is not filled with a type limit.
        /// </summary>
        private static bool FieldExists(string fieldName, JObject jObject)
        {
            return jObject[fieldName] != null;
        }

        private static bool IsParameterReferenceField(JObject jObject)
        {
            return FieldExists(ParameterIdFieldName, jObject);
        }

        protected override DataDefinition Create(Type objectType, JObject jObject)
        {
            Type temporaryDataType = null;

            // Example: if the helper resolves DataType to System.Byte and no MinimumValue is
            // given, byte.MinValue (0) is read through reflection and added as MinimumValue, and
            // the maximum block below adds 255 in the same way.
            if (!FieldExists(MinimumValueFieldName, jObject))
            {
                temporaryDataType = ApddTypeConversionHelper.GetDotNetType(jObject["DataType"].Value<string>());

                // bool is skipped because it has no MinValue or MaxValue field, and a type the
                // helper cannot resolve leaves the field absent.
                if (temporaryDataType != null && !typeof(bool).IsAssignableFrom(temporaryDataType))
                {
                    // Any failure here, such as a type without a parameterless constructor or
                    // without a public MinValue field, is swallowed and the field simply stays
                    // missing.
                    try
                    {
                        var instance = Activator.CreateInstance(temporaryDataType);
                        var minimumValue = new JValue(Convert.ChangeType(
                            temporaryDataType.InvokeMember(
                                "MinValue", BindingFlags.GetField, null, instance, null
                            ),
                            Type.GetTypeCode(temporaryDataType)
                        ));
                        jObject.Add(MinimumValueFieldName, minimumValue);
                    }
                    catch
                    {
                        // ignored
                    }
                }
            }

            if (!FieldExists(MaximumValueFieldName, jObject))
            {
                temporaryDataType = ApddTypeConversionHelper.GetDotNetType(jObject["DataType"].Value<string>());

                if (temporaryDataType != null && !typeof(bool).IsAssignableFrom(temporaryDataType))
                {
                    try
                    {
                        var instance = Activator.CreateInstance(temporaryDataType);
                        var maximumValue = new JValue(Convert.ChangeType(
                            temporaryDataType.InvokeMember(
                                "MaxValue", BindingFlags.GetField, null, instance, null
                            ),
                            Type.GetTypeCode(temporaryDataType)
                        ));
                        jObject.Add(MaximumValueFieldName, maximumValue);
                    }
                    catch
                    {
                        // ignored
                    }
                }
            }

            // The edited text is deserialized as a whole, and the steps below then assign
            // reference values, overriding whatever the deserializer produced for those fields.
            DataDefinition dataDefinition = JsonConvert.DeserializeObject<DataDefinition>(jObject.ToString());

            if (TryGetParameterReference(MinimumValueFieldName, jObject, out var minimumValueReference))
            {
                dataDefinition.MinimumValue = minimumValueReference;
            }

            if (TryGetParameterReference(MaximumValueFieldName, jObject, out var maximumValueReference))
            {
                dataDefinition.MaximumValue = maximumValueReference;
            }

            if (TryGetParameterReference(DefaultValueFieldName, jObject, out var defaultValueReference))
            {
                dataDefinition.DefaultValue = defaultValueReference;
            }

            return dataDefinition;
        }

        private static bool TryGetParameterReference(string valueFieldName, JObject valueObject, out ParameterReference paramRef)
        {
            // This matches only when the field holds a JSON object that contains ParameterId, so
            // plain numbers or strings return false. Example: {"ParameterId": 12} yields
            // ParameterReference(12, 0), because a missing ParameterInstance defaults to 0.
            if (FieldExists(valueFieldName, valueObject) && valueObject[valueFieldName] is JObject refObject && IsParameterReferenceField(refObject))
            {
                int paramId = refObject[ParameterIdFieldName].Value<int>();
                int paramInstance = 0;

                if (FieldExists(ParameterInstanceFieldName, refObject))
                {
                    paramInstance = refObject[ParameterInstanceFieldName].Value<int>();
                }

                paramRef = new ParameterReference(paramId, paramInstance);
                return true;
            }

            paramRef = null;
            return false;

        }
    }
}
