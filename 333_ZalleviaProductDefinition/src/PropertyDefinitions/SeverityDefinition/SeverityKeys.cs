/*
 * Holds the three severity names as string constants, each equal to its field name.
 */
namespace Zallevia.ProductDefinition.PropertyDefinitions.SeverityDefinition
{
    public static class SeverityKeys
    {
        public const string Error = "Error";

        public const string Warning = "Warning";

        public const string Information = "Information";
    }
}
