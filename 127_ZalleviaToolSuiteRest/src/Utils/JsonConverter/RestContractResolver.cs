/*
 * Customizes Json.NET contracts for REST output. It hides some properties, such as visibility and
 * tooltip ones, and writes optional texts only when their Value is non-empty. It also moves Id to
 * the front of each object. Matching uses the type that declares a property, so an inherited
 * property falls under its declaring type's branch rather than the runtime type's. CreateProperty
 * attaches ShouldSerialize predicates that run at write time, and CreateProperties then reorders
 * the finished list.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Zallevia.ComponentData.Contract;
using Zallevia.ToolSuite.Graph;

namespace Zallevia.ToolSuite.Rest.Utils.JsonConverter
{
    internal class RestContractResolver : DefaultContractResolver
    {
        /// <summary>
        /// Json.NET caches contracts per resolver object, so sharing this instance lets serializers
        /// reuse contracts that are already built.
        /// </summary>
        public static readonly RestContractResolver Instance = new RestContractResolver();

        protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
        {
            // The base contract is built first and only ShouldSerialize is changed, so the base
            // resolver's names and other settings stay as they are.
            JsonProperty property = base.CreateProperty(member, memberSerialization);

            // This is an exact type comparison, so a property declared on a subclass of
            // ConnectorData does not take this branch.
            if (property.DeclaringType == typeof(ConnectorData))
            {
                switch (property.PropertyName)
                {
                    case nameof(ConnectorData.Visible):
                    case nameof(ConnectorData.PersistVisible):
                    case nameof(ConnectorData.PersistToolTip):
                    case nameof(ConnectorData.ToolTip):
                        // These four properties are never written.
                        property.ShouldSerialize = instance => false;
                        break;
                    case nameof(ConnectorData.Name):
                    case nameof(ConnectorData.EnabledReason):
                        // Name and EnabledReason both depend on the Name text: a connector whose
                        // Name.Value is null or empty is written without either of them. The
                        // predicate reads Name.Value, so a null Name throws during writing.
                        property.ShouldSerialize = instance => !string.IsNullOrEmpty(((ConnectorData)instance).Name.Value);
                        break;
                }
            }
            else if (property.DeclaringType == typeof(SuiteComponentData))
            {
                if (property.PropertyName == nameof(SuiteComponentData.Virgin))
                {
                    // Virgin is never written.
                    property.ShouldSerialize = instance => false;
                }
                else if (property.PropertyName == nameof(SuiteComponentData.ImageKey))
                {
                    // ImageKey is written only when the component's Name.Value is non-empty.
                    property.ShouldSerialize = instance => !string.IsNullOrEmpty(((SuiteComponentData)instance).Name.Value);
                }
            }
            else if (property.DeclaringType == typeof(ConnectionData))
            {
                switch (property.PropertyName)
                {
                    case nameof(ConnectionData.PersistToolTip):
                    case nameof(ConnectionData.ToolTip):
                        // The tooltip properties of connections are never written.
                        property.ShouldSerialize = instance => false;
                        break;
                }
            }
            else if (property.DeclaringType == typeof(ComponentDataBase))
            {
                if (property.PropertyName == nameof(ComponentDataBase.Name))
                {
                    // This covers every type that inherits Name from ComponentDataBase without
                    // declaring it again, because DeclaringType is the base class.
                    property.ShouldSerialize = instance => !string.IsNullOrEmpty(((ComponentDataBase)instance).Name.Value);
                }
            }
            else if (property.DeclaringType == typeof(EngineeringProductData))
            {
                // Each of the three texts is skipped when its own Value is null or empty; all
                // other properties keep their default behaviour.
                switch (property.PropertyName) 
                {
                    case nameof(EngineeringProductData.Name):
                        property.ShouldSerialize = instance => !string.IsNullOrEmpty(((EngineeringProductData)instance).Name.Value);
                        break;
                    case nameof(EngineeringProductData.Description):
                        property.ShouldSerialize = instance =>!string.IsNullOrEmpty(((EngineeringProductData)instance).Description.Value);
                        break;
                    case nameof(EngineeringProductData.Vendor):
                        property.ShouldSerialize = instance => !string.IsNullOrEmpty(((EngineeringProductData)instance).Vendor.Value);
                        break;
                }

            }
            else if (property.DeclaringType == typeof(EngineeringComponentData))
            {
                if (property.PropertyName == nameof(EngineeringComponentData.Name) || property.PropertyName == nameof(EngineeringComponentData.Description))
                {
                    // The outer check lets only Name and Description reach this switch.
                    switch (property.PropertyName)
                    {
                        case nameof(EngineeringComponentData.Name):
                            // These follow the same empty-text rule as EngineeringProductData, for
                            // Name and Description only.
                            property.ShouldSerialize = instance => !string.IsNullOrEmpty(((EngineeringComponentData)instance).Name.Value);
                            break;
                        case nameof(EngineeringComponentData.Description):
                            property.ShouldSerialize = instance => !string.IsNullOrEmpty(((EngineeringComponentData)instance).Description.Value);
                            break;
                    }
                }
            }

            return property;
        }


        /// <summary>
        /// Json.NET writes properties in list order, so the swap below makes Id the first property
        /// written.
        /// </summary>
        protected override IList<JsonProperty> CreateProperties(Type type, MemberSerialization memberSerialization)
        {
            IList<JsonProperty> list = base.CreateProperties(type, memberSerialization);

            for (int i = 0; i < list.Count; i++)
            {
                // For example, [Name, Role, Id] becomes [Id, Role, Name]. The former first
                // property takes Id's old slot, so the rest do not keep their order. Only an Id
                // declared on ItemData itself is moved, and an Id already at index 0 is swapped
                // with itself.
                if (list[i].DeclaringType == typeof(ItemData) && list[i].PropertyName == nameof(ItemData.Id))
                {
                    // move `Id` to the beginning of the property list
                    var idProperty = list[i];
                    list[i] = list[0];
                    list[0] = idProperty;
                }
            }

            return list;
        }
    }
}
