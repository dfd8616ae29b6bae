namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    using System;

    using System.Collections.ObjectModel;
    using System.ComponentModel.DataAnnotations;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// The variant describes device configurations used during commissioning. Each variant points to the parameter and channel groups active in it. Device configurations are indicated using the variant identification.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Variant 
    {
        /// <summary>Initializes a new instance of the <see cref="Variant" /> class.</summary>
        /// <param name="channelGroupIds">The <see cref="T:System.ComponentModel.BindingList1" />. The list of channel group ids that belong to this variant. Can be optional (null).</param>
        /// <param name="description">The <see cref="T:System.String" />. The variants description. Used to show this information in the commissioning tool.</param>
        /// <param name="name">The <see cref="T:System.String" />. The name of the variant.</param>
        /// <param name="parameterGroupIds">The <see cref="T:System.ComponentModel.BindingList1" />. The list of parameter group ids that belong to this variant. Can be optional (null).</param>
        /// <param name="profile">The <see cref="T:System.ComponentModel.BindingList1" />. The ProfilesList is used e.g. in AP-CORE and lists the CiA 402 sub profile ids the e.g. EtherCAT device provides. Allowed values see CiA 402: 402 — 20: CANopen interface indication (sub profile id) 402 — 21: EtherCAT indication (sub profile id) 402 — 22: Powerlink indication (sub profile id) 402 — 23: EtherNet/IP indication (sub profile id) 402 — 24: ProfiNet indication (sub profile id).</param>
        /// <param name="variantIdentification">The VariantIdentification.</param>

        [JsonConstructor]
        public Variant(System.Collections.ObjectModel.ObservableCollection<int> channelGroupIds, string description, string name, System.Collections.ObjectModel.ObservableCollection<int> parameterGroupIds, ProfilesList profile, VariantIdentification variantIdentification)
        {
            VariantIdentification = variantIdentification;
            Name = name;
            Description = description;
            ChannelGroupIds = channelGroupIds;
            ParameterGroupIds = parameterGroupIds;
            Profile = profile;
        }

        /// <summary>Gets the VariantIdentification.</summary>
        [Newtonsoft.Json.JsonProperty("VariantIdentification", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public VariantIdentification VariantIdentification {  get; }

        /// <summary>Gets the Name. The name of the variant. Shown in the commissioning tool.</summary>
        [Newtonsoft.Json.JsonProperty("Name", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(int.MaxValue, MinimumLength = 3)]
        public string Name {  get; }

        /// <summary>Gets the Description. The variants description. Used to show this information in the commissioning tool.</summary>
        [Newtonsoft.Json.JsonProperty("Description", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Description {  get; }

        /// <summary>Gets the ChannelGroupIds. The list of channel group ids that belong to this variant. Can be optional (null).</summary>
        [Newtonsoft.Json.JsonProperty("ChannelGroupIds", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.ObjectModel.ObservableCollection<int> ChannelGroupIds {  get; }

        /// <summary>Gets the ParameterGroupIds. The list of parameter group ids that belong to this variant. Can be optional (null).</summary>
        [Newtonsoft.Json.JsonProperty("ParameterGroupIds", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.ObjectModel.ObservableCollection<int> ParameterGroupIds {  get; }

        /// <summary>Gets the Profile. The ProfilesList is used e.g. in AP-CORE and lists the CiA 402 sub profile ids the e.g. EtherCAT device provides. Allowed values see CiA 402: 402 — 20: CANopen interface indication (sub profile id) 402 — 21: EtherCAT indication (sub profile id) 402 — 22: Powerlink indication (sub profile id) 402 — 23: EtherNet/IP indication (sub profile id) 402 — 24: ProfiNet indication (sub profile id)</summary>
        [Newtonsoft.Json.JsonProperty("Profile", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ProfilesList Profile {  get; }

        public string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }

        public static Variant FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Variant>(data, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }

}
