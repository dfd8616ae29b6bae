/*
 * Builds the metadata a host reads to show and load one device tool plug-in. The constructor fills
 * the inherited identity properties from resources and from the assembly version. It then adds
 * string entries to Metadata: product lists, Base64 images, a help-tile JSON, descriptions,
 * license info, an isolation setting and release notes. The release notes come from a
 * documentinfo.json file next to the assembly, which is read with Newtonsoft.Json converters that
 * map interface-typed members to concrete classes. Maintains decides by typecode prefix whether a
 * device belongs to this tool.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Zallevia.Tool.Contract;
using Zallevia.Tool.CmmtAs.Manifest.Resources;
using Newtonsoft.Json;

namespace Zallevia.Tool.CmmtAs.Manifest;

/// <summary>
/// Represents the class <see cref="CmmtAsToolManifest" />.
/// </summary>
public sealed class CmmtAsToolManifest : DeviceToolManifest
{
    #region Private data

    #region Consts

    /// <summary>
    /// Inline product list stored unchanged under the "Products_V0.1" key; each entry pairs a
    /// typecode with a part number and the categories it is grouped under.
    /// </summary>
    private const string Products = @"
        {""products"":[
            {""typecode"":""CMMT-AS-C2-3A-PN-S1"",""partnr"":""5340814"",""categories"":[""Motorcontroller"",""Profinet Geräte""]},
            {""typecode"":""CMMT-AS-C4-3A-PN-S1"",""partnr"":""5340815"",""categories"":[""Motorcontroller"",""Profinet Geräte""]},
            {""typecode"":""CMMT-AS-C2-11A-P3-PN-S1"",""partnr"":""5340816"",""categories"":[""Motorcontroller"",""Profinet Geräte""]},
            {""typecode"":""CMMT-AS-C3-11A-P3-PN-S1"",""partnr"":""5340817"",""categories"":[""Motorcontroller"",""Profinet Geräte""]},
            {""typecode"":""CMMT-AS-C5-11A-P3-PN-S1"",""partnr"":""5340818"",""categories"":[""Motorcontroller"",""Profinet Geräte""]},
            {""typecode"":""CMMT-AS-C2-3A-EC-S1"",""partnr"":""5340819"",""categories"":[""Motorcontroller"",""EtherCAT Geräte""]},
            {""typecode"":""CMMT-AS-C4-3A-EC-S1"",""partnr"":""5340820"",""categories"":[""Motorcontroller"",""EtherCAT Geräte""]},
            {""typecode"":""CMMT-AS-C2-11A-P3-EC-S1"",""partnr"":""5340821"",""categories"":[""Motorcontroller"",""EtherCAT Geräte""]},
            {""typecode"":""CMMT-AS-C3-11A-P3-EC-S1"",""partnr"":""5340822"",""categories"":[""Motorcontroller"",""EtherCAT Geräte""]},
            {""typecode"":""CMMT-AS-C5-11A-P3-EC-S1"",""partnr"":""5340823"",""categories"":[""Motorcontroller"",""EtherCAT Geräte""]},
            {""typecode"":""CMMT-AS-C2-3A-EP-S1"",""partnr"":""5340824"",""categories"":[""Motorcontroller"",""Ethernet Powerlink Geräte""]},
            {""typecode"":""CMMT-AS-C4-3A-EP-S1"",""partnr"":""5340825"",""categories"":[""Motorcontroller"",""Ethernet Powerlink Geräte""]},
            {""typecode"":""CMMT-AS-C2-11A-P3-EP-S1"",""partnr"":""5340826"",""categories"":[""Motorcontroller"",""Ethernet Powerlink Geräte""]},
            {""typecode"":""CMMT-AS-C3-11A-P3-EP-S1"",""partnr"":""5340827"",""categories"":[""Motorcontroller"",""Ethernet Powerlink Geräte""]},
            {""typecode"":""CMMT-AS-C5-11A-P3-EP-S1"",""partnr"":""5340828"",""categories"":[""Motorcontroller"",""Ethernet Powerlink Geräte""]}
        ]}";

    /// <summary>
    /// The entry with an empty lang holds the default text, and the "DE" entry holds the German
    /// one; ApplyReleaseNotes uses the same lang/text pairing.
    /// </summary>
    private const string Description = @"{""descriptions"":[
            {""lang"":"""",""text"": ""Plug-in for the configuration and parametrisation of the servo drive CMMT-AS""},
            {""lang"":""DE"",""text"": ""Plug-in zur Konfiguration und Parametrierung des Servoreglers CMMT-AS""}
        ]}";
    #endregion
    #endregion

    /// <summary>
    /// Initializes a new instance of the <see cref="CmmtAsToolManifest"/> class.
    /// </summary>
    public CmmtAsToolManifest()
    {
        Id = Resources.Resources.ToolManifestId;

        // The version published by the manifest is the version of the assembly that holds this
        // class.
        var assembly = typeof(CmmtAsToolManifest).GetTypeInfo().Assembly;
        var assemblyName = new AssemblyName(assembly.FullName);
        Version = assemblyName.Version.ToString();
        ToolGuid = Guid.Parse(Resources.Resources.ToolManifestToolGuid);
        BusinessLogicAssemblyPath = Resources.Resources.ToolManifestBusinessLogicAssemblyPath;

        // The older inline list is always added; the embedded catalog below is added as
        // "Products_V0.2" only if that resource is present.
        Metadata.Add("Products_V0.1", Products);

        // The name must match the embedded resource's logical name exactly; if it differs, the
        // call returns null and the V0.2 entry is silently left out.
        Stream? catalogStream = assembly!.GetManifestResourceStream("Zallevia.Tool.CmmtAs.Manifest.Properties.catalog.json");
        if (catalogStream is not null)
        {
            using (var reader = new StreamReader(catalogStream, Encoding.UTF8))
            {
                var json = reader.ReadToEnd();
                Metadata.Add("Products_V0.2", json);
            }
        }

        // Starts as an empty array, so a missing resource yields an empty Base64 string instead of
        // an exception.
        var data = new byte[0];

        using (var stream = assembly.GetManifestResourceStream("Zallevia.Tool.CmmtAs.Manifest.Properties.toolimage.png"))
        {
            if (stream is not null)
            {
                // The buffer is sized from the resource length, and the MemoryStream wraps that
                // fixed buffer, so CopyTo fills it in place.
                data = new byte[stream.Length];
                using (MemoryStream ms = new MemoryStream(data))
                {
                    stream.CopyTo(ms);
                }
            }
        }

        string toolImageBase64 = Convert.ToBase64String(data);

        // The same buffer variable is reused, so if this resource is missing, data still holds the
        // tool image bytes and the icon entry gets the same Base64 text.
        using (var stream = assembly.GetManifestResourceStream("Zallevia.Tool.CmmtAs.Manifest.Properties.deviceicon.png"))
        {
            if (stream is not null)
            {
                data = new byte[stream.Length];
                using (MemoryStream ms = new MemoryStream(data))
                {
                    stream.CopyTo(ms);
                }
            }
        }

        string toolIconBase64 = Convert.ToBase64String(data);


        // The help tile embeds the same Base64 tool image for both languages, so it must be
        // computed before this call.
        Metadata.Add("HelpTile_V0.1", GetHelpMetadataString(toolImageBase64));
        Metadata.Add("ToolImage_V0.1", toolImageBase64);
        Metadata.Add("ToolIcon_V0.1", toolIconBase64);
        Metadata.Add("ToolDescription", Description);

        var licenseStream = assembly.GetManifestResourceStream("Zallevia.Tool.CmmtAs.Manifest.Properties.LicenseInfo.json");
        if (licenseStream is not null)
        {
            using (var reader = new StreamReader(licenseStream, Encoding.UTF8))
            {
                var json = reader.ReadToEnd();
                Metadata.Add("LicenseInfo", json);
            }
        }

        Metadata.Add("OverrideIsolationType", "Process64");
        // Runs last and adds the "ReleaseNotes" entry even when no document file exists.
        ApplyReleaseNotes();
    }
    /// <summary>
    /// Reads documentinfo.json from the executing assembly's folder and stores its English and
    /// German descriptions as a JSON string under "ReleaseNotes". A missing or empty file leads to
    /// two empty texts.
    /// </summary>
    private void ApplyReleaseNotes()
    {
        // Location can be empty for assemblies loaded from memory; GetDirectoryName then returns
        // null and no release notes entry is added at all.
        var basePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        if (basePath is null)
            return;
        var path = Path.Combine(basePath, "documentinfo.json");

        DocumentInfo? info = null;

        if (File.Exists(path))
        {
            using (StreamReader streamReader = new StreamReader(path))
            {
                var json = streamReader.ReadToEnd();
                if (!string.IsNullOrEmpty(json))
                {
                    // Both converters are required because DocumentInfo declares lists of
                    // interfaces, which the serializer cannot instantiate on its own.
                    JsonSerializerSettings settings = new JsonSerializerSettings();
                    settings.Converters.Add(new LanguageConverter());
                    settings.Converters.Add(new ProductIdentifierConverter());

                    info = JsonConvert.DeserializeObject<DocumentInfo>(json, settings);
                }
            }
        }

        string? en;
        string? de;
        if (info is not null)
        {
            // The match is a case-sensitive substring test on the language code, and the first hit
            // wins; if no entry matches, the text becomes null.
            en = info.languages.FirstOrDefault(x => x.language.Contains("en"))?.description;
            de = info.languages.FirstOrDefault(x => x.language.Contains("de"))?.description;
        }
        else
        {
            en = string.Empty;
            de = string.Empty;
        }

        // Serialized shape example: {"products":[{"lang":"","text":en},{"lang":"DE","text":de}]},
        // where the empty lang marks the default language, as in Description.
        Metadata.Add("ReleaseNotes", JsonConvert.SerializeObject(new { products = new[] { new { lang = "", text = en }, 
            new { lang = "DE", text = de } } }));

    }

    /// <summary>
    /// Gets if the given typecode can be managed by the plugin.
    /// </summary>
    /// <param name="typecode">Typecode</param>
    /// <returns>Flag if typecode is maintained</returns>
    public override bool Maintains(string typecode)
    {
        // The typecode is compared in upper case, so "cmmt_as-x" and "CMMT_AS-X" are both
        // accepted; null returns false instead of throwing.
        return typecode is not null
            && (typecode.ToUpper().StartsWith("CMMTAS")
                || typecode.ToUpper().StartsWith("CMMT-AS")
                || typecode.ToUpper().StartsWith("CMMT_AS"));
    }

    /// <summary>
    /// Serializes a help-tile description with German and English entries that share the help root
    /// folder, the help file name and the given image.
    /// </summary>
    private string GetHelpMetadataString(string toolImageBase64)
    {
        var tileInfo = new TileInformation { HelpRootFolder = "Help" };

        var langInfo = new TileInformation.LangInfo()
        {
            Language = "de",
            Title = "Zallevia CMMT-AS Plug-in",
            Description = "Plug-in zur Konfiguration und Parametrierung des Servoreglers CMMT-AS.",
            HelpFileName = "CmmtAs.chm",
            Image = toolImageBase64,
        };

        tileInfo.LangList.Add(langInfo);

        langInfo = new TileInformation.LangInfo()
        {
            Language = "en",
            Title = "Zallevia CMMT-AS Plug-in",
            Description = "Plug-in for the configuration and parametrisation of the servo drive CMMT-AS.",
            HelpFileName = "CmmtAs.chm",
            Image = toolImageBase64,
        };

        tileInfo.LangList.Add(langInfo);

        return JsonConvert.SerializeObject(tileInfo);
    }

    #region HelpTile Metadata json serialization classes

    /// <summary>
    /// The property names here become the JSON keys of the "HelpTile_V0.1" entry, so renaming them
    /// changes what the host reads.
    /// </summary>
    public class TileInformation
    {
        public string HelpRootFolder { get; set; }

        /// <summary>
        /// Getter only, but Newtonsoft.Json fills an existing list on read, and
        /// GetHelpMetadataString adds entries through it.
        /// </summary>
        public List<LangInfo> LangList { get; } = new List<LangInfo>();

        public class LangInfo
        {
            public string Language { get; set; }

            public string Title { get; set; }

            public string Description { get; set; }

            public string HelpFileName { get; set; }

            // Base64 coded PNG image
            public string Image { get; set; }
        }
    }

    #endregion
    #region Release notes deserializer

    /// <summary>
    /// Lower-case member names match the JSON keys of documentinfo.json, since the default
    /// serializer settings map properties by name.
    /// </summary>
    public interface IDocumentInfo
    {
        IList<IProductIdentifier> productIdentifiers { get; set; }

        string? type { get; set; }

        string? typeId { get; set; }

        string? name { get; set; }

        IList<ILanguage> languages { get; set; }

        string url { get; set; }

        string version { get; set; }

        int size { get; set; }

        string checkSum { get; set; }

        string dateTime { get; set; }

        bool isLocal { get; set; }

        string id { get; set; }

        object? groupId { get; set; }
    }

    /// <summary>
    /// Deserialization target for documentinfo.json; only languages is read afterwards, and the
    /// other members just absorb the rest of the file.
    /// </summary>
    public class DocumentInfo : IDocumentInfo
    {
        public IList<IProductIdentifier> productIdentifiers { get; set; }

        public string type { get; set; }

        public string typeId { get; set; }

        public string name { get; set; }

        public IList<ILanguage> languages { get; set; }

        public string url { get; set; }

        public string version { get; set; }

        public int size { get; set; }

        public string checkSum { get; set; }

        public string dateTime { get; set; }

        public bool isLocal { get; set; }

        public string id { get; set; }

        public object? groupId { get; set; }
    }

    public interface ILanguage
    {
        string language { get; set; }

        string description { get; set; }

        string title { get; set; }

        string subtitle { get; set; }
    }

    /// <summary>
    /// Lets the serializer build the ILanguage elements of DocumentInfo.languages by reading each
    /// element as a Language.
    /// </summary>
    public class LanguageConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            // Only the exact interface type triggers this converter; the concrete Language class
            // falls through to normal handling, so ReadJson does not recurse.
            return objectType == typeof(ILanguage);
        }

        public override object? ReadJson(JsonReader reader, Type objectType, object? existingValue, JsonSerializer serializer)
        {
            return serializer.Deserialize(reader, typeof(Language));
        }

        public override void WriteJson(JsonWriter writer, object? value, JsonSerializer serializer)
        {
            // Writing passes the runtime object back to the serializer, which uses the concrete
            // type.
            serializer.Serialize(writer, value);
        }
    }

    public class Language : ILanguage
    {
        public string language { get; set; }

        public string description { get; set; }

        public string title { get; set; }

        public string subtitle { get; set; }
    }

    public interface IProductIdentifier
    {
        string partNumber { get; set; }

        string typeCode { get; set; }
    }

    /// <summary>
    /// Same pattern as LanguageConverter, applied to the productIdentifiers list.
    /// </summary>
    public class ProductIdentifierConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(IProductIdentifier);
        }

        public override object? ReadJson(JsonReader reader, Type objectType, object? existingValue, JsonSerializer serializer)
        {
            // Each IProductIdentifier element is read as a ProductIdentifier, with its partNumber
            // and typeCode filled from the matching JSON keys.
            return serializer.Deserialize(reader, typeof(ProductIdentifier));
        }

        public override void WriteJson(JsonWriter writer, object? value, JsonSerializer serializer)
        {
            serializer.Serialize(writer, value);
        }
    }

    public class ProductIdentifier : IProductIdentifier
    {
        public string partNumber { get; set; }

        public string typeCode { get; set; }
    }

    #endregion
}
