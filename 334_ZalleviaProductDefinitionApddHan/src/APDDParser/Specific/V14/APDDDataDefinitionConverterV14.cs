namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V14
{
    using Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.Helper;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System;

    /// <summary>
    /// In APDD V1.4 value parameters (min max default) can be done using parameter references. A parameter reference is another object with the same structure but where the attributes belonging to that value properties are not defined.
    /// For script creation we convert it into always having the attribute values by checking if such a parameter reference is the case and if so taking the values in question from the referenced parameter instead.
    /// The parameter references are saved inside ParameterReference objects in the ParameterReference collection in APDD.
    /// </summary>
    internal class APDDDataDefinitionConverterV14 : JsonCreationConverter<DataDefinition>
    {
        private const string ParameterIdFieldName = "ParameterId";

        private const string ParameterInstanceFieldName = "ParameterInstance";

        private const string MinimumValueFieldName = "MinimumValue";

        private const string MaximumValueFieldName = "MaximumValue";

        private const string DefaultValueFieldName = "DefaultValue";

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
            var dotNetType = default(Type);
            if (!FieldExists(MinimumValueFieldName, jObject))
            {
                // default value
                dotNetType = ApddTypeConversionHelper.GetDotNetType(jObject["DataType"].Value<string>());
                // Bool is skipped because it has no MinValue or MaxValue field. A type without a
                // parameterless constructor, or with no such field, throws into the empty catch
                // and leaves the limit absent.
                if (dotNetType != null && !typeof(bool).IsAssignableFrom(dotNetType))
                {
                    try
                    {
                        var instance = Activator.CreateInstance(dotNetType);
                        // Reads the static MinValue field of the numeric type, e.g. Int16 gives
                        // -32768, and converts it to that type's code so the JValue keeps the
                        // matching numeric kind.
                        var defaultForType = new JValue(Convert.ChangeType(dotNetType.InvokeMember("MinValue", System.Reflection.BindingFlags.GetField, null, instance, null), Type.GetTypeCode(dotNetType)));
                        jObject.Add(MinimumValueFieldName, defaultForType);
                    }
                    catch
                    {
                    }
                }
            }

            if (!FieldExists(MaximumValueFieldName, jObject))
            {
                // default value
                dotNetType = ApddTypeConversionHelper.GetDotNetType(jObject["DataType"].Value<string>());
                if (dotNetType != null && !typeof(bool).IsAssignableFrom(dotNetType))
                {
                    try
                    {
                        var instance = Activator.CreateInstance(dotNetType);
                        // Same as the minimum branch, e.g. Byte gives 255.
                        var defaultForType = new JValue(Convert.ChangeType(dotNetType.InvokeMember("MaxValue", System.Reflection.BindingFlags.GetField, null, instance, null), Type.GetTypeCode(dotNetType)));
                        jObject.Add(MaximumValueFieldName, defaultForType);
                    }
                    catch
                    {
                    }
                }
            }

            // The filled-in limits must be added before this point so the plain deserialization
            // sees them. Parameter references are then set on the result afterwards, overriding
            // whatever the deserializer produced for those fields.
            var dataDefinition = JsonConvert.DeserializeObject<DataDefinition>(jObject.ToString());

            ParameterReference paramRef;
            if (TryGetParameterReference(MinimumValueFieldName, jObject, out paramRef))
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
                var valueFieldObject = valueObject[valueFieldName] as JObject;

                // Plain scalar values are not JObjects and are left as deserialized.
                if (valueFieldObject != null)
                {
                    // A value object is a parameter reference, if it contains a ParameterId property.
                    if (IsParameterReferenceField(valueFieldObject))
                    {
                        // Value<int> throws if ParameterId is not convertible to an integer.
                        var paramId = valueFieldObject[ParameterIdFieldName].Value<int>();
                        // ParameterInstance is optional and defaults to 0 when absent.
                        var instance = 0;
                        if (FieldExists(ParameterInstanceFieldName, valueFieldObject))
                        {
                            instance = valueFieldObject[ParameterInstanceFieldName].Value<int>();
                        }

                        paramRef = new ParameterReference(paramId, instance);
                        return true;
                    }
                }
            }

            paramRef = null;
            return false;
        }
    }
}
