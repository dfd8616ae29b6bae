/*
 * Developer settings whose flags are nullable, so a setting can be left unset as distinct from
 * false, plus a free-text ScanMockUp value.
 */
namespace Zallevia.ToolSuite.Rest.Models.Options
{
    public class RestDeveloperOptions
    {
        public bool? OnlyActiveProducts { get; set; }

        public bool? ShowHiddenCatalogItems { get; set; }

        public bool? OnlySecurePackages { get; set; }

        public bool? LingerPackages { get; set; }

        public string ScanMockUp { get; set; }
    }
}
