using Zallevia.EngineeringData.Contract;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Json;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Xml;
using Newtonsoft.Json;

namespace Zallevia.ToolSuite.Core.Xml
{
    /// <summary>
    /// Represents a MetaDataItemProxy for <see cref="EngineeringComponent"/> objects.
    /// </summary>
    public class EngineeringComponentMetaDataItemProxy : MetaDataItemProxy
    {
        /// <summary>
        /// Default constructor for inheritance
        /// </summary>
        public EngineeringComponentMetaDataItemProxy()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EngineeringComponentMetaDataItemProxy" />
        /// class.
        /// </summary>
        /// <param name="item">
        /// A <see cref="MetaDataItem" /> containing <see cref="EngineeringComponent"/> as inner value.
        /// </param>
        public EngineeringComponentMetaDataItemProxy(MetaDataItem<EngineeringComponent> item) : base(item)
        {
            // The engineering component is stored as a JSON string inside the XML element, using
            // the same settings that InnerCreateObject reads with.
            this.Json = JsonConvert.SerializeObject(item.Value, EngineeringDataSettings.Default);
        }

        /// <summary>
        /// Gets or sets the JSON representation of the [<c>Value</c>] field.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Json")]
        public string Json { get; set; }

        /// <inheritdoc />
        protected override MetaDataItem InnerCreateObject()
        {
            // Empty or whitespace JSON does not give a null value; it gives a placeholder
            // component with an empty id and no name or product.
            if (string.IsNullOrWhiteSpace(this.Json))
            {
                return new MetaDataItem<EngineeringComponent>(this.Name)
                {
                    Value = new EngineeringComponent(System.Guid.Empty, null, (EngineeringProduct?) null)
                };
            }

            return new MetaDataItem<EngineeringComponent>(this.Name)
            {
                Value = JsonConvert.DeserializeObject<EngineeringComponent>(this.Json, EngineeringDataSettings.Default)
            };
        }
    }
}
