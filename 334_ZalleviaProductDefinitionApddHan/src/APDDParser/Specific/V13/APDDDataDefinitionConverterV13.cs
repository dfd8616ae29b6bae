/*
 * Turns a JSON data definition into a DataDefinition in three steps. First it adds a missing
 * MinimumValue or MaximumValue, taken from the MinValue or MaxValue of the .NET type that DataType
 * maps to. Then it deserializes the changed object as a whole. Last, it replaces the minimum,
 * maximum and default values with a ParameterReference wherever that field holds an object with a
 * ParameterId. Create changes the incoming JObject in place, so the added bounds are visible to
 * the caller and to the later reference lookups.
 */
using Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.Helper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    internal class APDDDataDefinitionConverterV13 : JsonCreationConverter<DataDefinition>
    {
        const string ParameterIdFieldName = "ParameterId";
        const string ParameterInstanceFieldName = "ParameterInstance";
        const string MinimumValueFieldName = "MinimumValue";
        const string MaximumValueFieldName = "MaximumValue";
        const string DefaultValueFieldName = "DefaultValue";

        private static bool FieldExists(string fieldName, JObject jObject)
        {
            // A key that is present with a JSON null value returns a Null JValue rather than C#
            // null, so it still counts as existing.
            return jObject[fieldName] != null;
        }

        private static bool IsParameterReferenceField(JObject jObject)
        {
            return FieldExists(ParameterIdFieldName, jObject);
        }

        protected override DataDefinition Create(System.Type objectType, JObject jObject)
        {
            System.Type dotNetType = null;

            // A bound the JSON already gives, including a parameter-reference object, is left
            // untouched.
            if (!FieldExists(MinimumValueFieldName, jObject))
            {
                dotNetType = ApddTypeConversionHelper.GetDotNetType(jObject["DataType"].Value<string>());
                // Boolean is skipped because it has no MinValue or MaxValue field. Other mapped
                // types without such a field throw inside the try, and the bound simply stays
                // absent.
                if ((dotNetType != null) && (!typeof(System.Boolean).IsAssignableFrom(dotNetType)))
                {
                    try
                    {
                        // GetField needs a target instance even though MinValue is a constant. For
                        // an Int32 type this adds MinimumValue -2147483648.
                        var instance = System.Activator.CreateInstance(dotNetType);
                        JValue valueInJson = new JValue(
                            System.Convert.ChangeType(
                                dotNetType.InvokeMember("MinValue", System.Reflection.BindingFlags.GetField, null, instance, null),
                                System.Type.GetTypeCode(dotNetType)));
                        jObject.Add(MinimumValueFieldName, valueInJson);
                    }
                    catch
                    {
                        // ignored
                    }
                }
            }

            // Same lookup as for the minimum, but reading MaxValue. For Int32 it adds 2147483647.
            if (!FieldExists(MaximumValueFieldName, jObject))
            {
                dotNetType = ApddTypeConversionHelper.GetDotNetType(jObject["DataType"].Value<string>());
                if ((dotNetType != null) && (!typeof(System.Boolean).IsAssignableFrom(dotNetType)))
                {
                    try
                    {
                        var instance = System.Activator.CreateInstance(dotNetType);
                        JValue valueInJson = new JValue(
                            System.Convert.ChangeType(
                                dotNetType.InvokeMember("MaxValue", System.Reflection.BindingFlags.GetField, null, instance, null),
                                System.Type.GetTypeCode(dotNetType)));
                        jObject.Add(MaximumValueFieldName, valueInJson);
                    }
                    catch
                    {
                        // ignored
                    }
                }
            }

            // Deserializes the amended JSON, so any added bounds take part in the normal
            // deserialization.
            DataDefinition dataDefinition = JsonConvert.DeserializeObject<DataDefinition>(jObject.ToString());

            // Runs after deserialization, so a reference object overrides whatever the general
            // deserializer produced for that field.
            if (TryGetParameterReference(MinimumValueFieldName, jObject, out ParameterReference paramRef))
            {
                dataDefinition.MinimumValue = paramRef;
            }

            if (TryGetParameterReference(MaximumValueFieldName, jObject, out paramRef))
            {
                dataDefinition.MaximumValue = paramRef;
            }

            if (TryGetParameterReference(DefaultValueFieldName, jObject, out paramRef))
            {
                dataDefinition.DefaultValue = paramRef;
            }

            return dataDefinition;
        }

        private static bool TryGetParameterReference(string valueFieldName, JObject valueObject, out ParameterReference paramRef)
        {
            if (FieldExists(valueFieldName, valueObject))
            {
                // Scalar values such as plain numbers give null here and are never treated as
                // references.
                JObject minimumValueObject = valueObject[valueFieldName] as JObject;

                if (minimumValueObject != null && IsParameterReferenceField(minimumValueObject))
                {
                    // A ParameterId that cannot be read as an int throws, and nothing here catches
                    // it.
                    int parameterId = minimumValueObject[ParameterIdFieldName].Value<int>();
                    // ParameterInstance is optional and defaults to instance 0.
                    int parameterInstance = 0;
                    if (FieldExists(ParameterInstanceFieldName, minimumValueObject))
                    {
                        parameterInstance = minimumValueObject[ParameterInstanceFieldName].Value<int>();
                    }
                    paramRef = new ParameterReference(parameterId, parameterInstance);
                    return true;
                }
            }

            paramRef = null;
            return false;
        }
    }
}
