/*
 * Fills in and rewrites the value limits of a data definition JSON object around turning it into a
 * DataDefinition. Create first adds MinimumValue and MaximumValue when they are absent. It takes
 * them from the MinValue and MaxValue fields of the .NET type that the helper maps from the
 * DataType string, then deserializes the edited object. Afterwards any limit or default given as
 * an object with a ParameterId replaces the matching value on the result with a
 * ParameterReference.
 */
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V15
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Reflection;
    using Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.Helper;
    
    internal class APDDDataDefinitionConverterV15 : JsonCreationConverter<DataDefinition>
    {
        private const string ParameterIdFieldName = "ParameterId";
        private const string ParameterInstanceFieldName = "ParameterInstance";
        private const string MinimumValueFieldName = "MinimumValue";
        private const string MaximumValueFieldName = "MaximumValue";
        private const string DefaultValueFieldName = "DefaultValue";
    
        #region Methods
    
        /// <summary>
        /// A key holding an explicit JSON null still counts as present, because the indexer returns
        /// a null-typed token rather than a C# null. Only a missing key gives false, so
        /// "MinimumValue": null gets no injected default.
        /// </summary>
        private static bool FieldExists(string fieldName, JObject jObject)
        {
            var field = jObject[fieldName];
            return field != null;
        }
    
        /// <summary>
        /// An object counts as a reference solely by having a ParameterId key; ParameterInstance is
        /// optional.
        /// </summary>
        private static bool IsParameterReferenceField(JObject jObject)
        {
            return FieldExists(ParameterIdFieldName, jObject);
        }
    
        #endregion
    
        #region Protected members of the JsonCreationConverter<T>
    
        protected override DataDefinition Create(Type objectType, JObject jObject)
        {
            Type dataDefinitionType = null;
            DataDefinition dataDefinition;
            ParameterReference minValueReference;
            ParameterReference maxValueReference;
            ParameterReference defaultValueReference;
    
            // Fix for missing minimum/maximum value
            if (!FieldExists(MinimumValueFieldName, jObject))
            {
                // DataType is read and resolved before the try, so an exception from either step
                // is not swallowed here. Boolean types are skipped, since they have no MinValue
                // field.
                dataDefinitionType = ApddTypeConversionHelper.GetDotNetType(jObject["DataType"].Value<string>());
                if (dataDefinitionType != null && !typeof(bool).IsAssignableFrom(dataDefinitionType))
                {
                    try
                    {
                        object instance = Activator.CreateInstance(dataDefinitionType);
                        // The field is read by reflection, converted to the type's own type code
                        // and wrapped as a JSON value. If any step throws, the key stays absent
                        // and deserialization proceeds without it.
                        var minValue = new JValue(Convert.ChangeType(dataDefinitionType.InvokeMember("MinValue", BindingFlags.GetField, null, instance, null), Type.GetTypeCode(dataDefinitionType)));
                        jObject.Add(MinimumValueFieldName, minValue);
                    }
                    catch
                    {
                        // ignored
                    }
                }
            }
    
            if (!FieldExists(MaximumValueFieldName, jObject))
            {
                dataDefinitionType = ApddTypeConversionHelper.GetDotNetType(jObject["DataType"].Value<string>());
                try
                {
                    if (dataDefinitionType != null && !typeof(bool).IsAssignableFrom(dataDefinitionType))
                    {
                        object instance = Activator.CreateInstance(dataDefinitionType);
                        var maxValue = new JValue(Convert.ChangeType(dataDefinitionType.InvokeMember("MaxValue", BindingFlags.GetField, null, instance, null), Type.GetTypeCode(dataDefinitionType)));
                        jObject.Add(MaximumValueFieldName, maxValue);
                    }
                }
                catch
                {
                    // ignored
                }
            }
    
            // Deserializes the edited object, so injected limits become part of the result. The
            // three value properties are then overwritten wherever the JSON holds a reference
            // object.
            dataDefinition = JsonConvert.DeserializeObject<DataDefinition>(jObject.ToString());
    
            // Replace inline references in dataDefinition value fields
            if (TryGetParameterReference(MinimumValueFieldName, jObject, out minValueReference))
            {
                dataDefinition.MinimumValue = minValueReference;
            }
    
            if (TryGetParameterReference(MaximumValueFieldName, jObject, out maxValueReference))
            {
                dataDefinition.MaximumValue = maxValueReference;
            }
    
            if (TryGetParameterReference(DefaultValueFieldName, jObject, out defaultValueReference))
            {
                dataDefinition.DefaultValue = defaultValueReference;
            }
    
            return dataDefinition;
        }
    
        /// <summary>
        /// Succeeds only when the field holds a JSON object with ParameterId. A scalar, a missing
        /// key or an object without ParameterId gives false and a null out value. For example
        /// {"ParameterId": 5} gives (5, 0), and adding "ParameterInstance": 2 gives (5, 2).
        /// </summary>
        private static bool TryGetParameterReference(string valueFieldName, JObject valueObject, out ParameterReference paramRef)
        {
            if (FieldExists(valueFieldName, valueObject))
            {
                var parameterReferenceObject = valueObject[valueFieldName] as JObject;
                if (parameterReferenceObject != null
                    && IsParameterReferenceField(parameterReferenceObject))
                {
                    var id = parameterReferenceObject[ParameterIdFieldName].Value<int>();
                    var instance = 0;
                    if (FieldExists(ParameterInstanceFieldName, parameterReferenceObject))
                    {
                        instance = parameterReferenceObject[ParameterInstanceFieldName].Value<int>();
                    }
    
                    paramRef = new ParameterReference(id, instance);
                    return true;
                }
            }
            paramRef = null;
            return false;
        }
    
        #endregion
    }
}
