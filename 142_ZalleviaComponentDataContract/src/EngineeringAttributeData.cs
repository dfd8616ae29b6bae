/*
 * String-valued parameter that also carries an engineering attribute's id, description, unit,
 * default value, data type and semantic references.
 */
using System;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract
{
    [Serializable]
    [IgnoreType]
    public sealed class EngineeringAttributeData : ParameterData<string>
    {
        public EngineeringAttributeData()
        {
        }

        public EngineeringAttributeData(string name, string value = null)
            : base(name, value)
        {
        }
        /// <summary>
        /// The base constructor copies the name, attributes, children and value, and the value
        /// passes the supported-type check. The attribute-specific fields are then taken from the
        /// source.
        /// </summary>
        public EngineeringAttributeData(IEngineeringAttribute source) : base(source)
        {
            Id = source.Id;
            Description = source.Description;
            Unit = source.Unit;
            DefaultValue = source.DefaultValue;
            DataType = source.DataType;
            SemanticReferences = source.SemanticReferences;
        }

        public Guid Id { get; set; }
        public string Description { get; set; }
        public string Unit { get; set; }
        public string DefaultValue { get; set; }
        public string DataType { get; set; }
        public string[] SemanticReferences { get; set; }
    }
}
