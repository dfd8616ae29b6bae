namespace Zallevia.Tool.Manifest.ManifestHelpers
{
    // Manifest entries the converters in Converter.cs read through their interface
    // (same shape as the tool manifests' entries).

    /// <summary>
    /// A language entry of a tool manifest.
    /// </summary>
    public interface ILanguage
    {
        string language { get; set; }

        string description { get; set; }

        string title { get; set; }

        string subtitle { get; set; }
    }

    public class Language : ILanguage
    {
        public string language { get; set; }

        public string description { get; set; }

        public string title { get; set; }

        public string subtitle { get; set; }
    }

    /// <summary>
    /// A product identifier entry of a tool manifest.
    /// </summary>
    public interface IProductIdentifier
    {
        string partNumber { get; set; }

        string typeCode { get; set; }
    }

    public class ProductIdentifier : IProductIdentifier
    {
        public string partNumber { get; set; }

        public string typeCode { get; set; }
    }
}
