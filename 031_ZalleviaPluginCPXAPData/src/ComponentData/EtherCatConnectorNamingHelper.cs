/*
 * Maps connector names found in XAML markup to the EtherCAT IN X1 and OUT X2 connector names and
 * returns null for any other name. One shared instance is exposed through Default.
 */
namespace Zallevia.Plugin.CPX_AP.Data.ComponentData
{
    internal class EtherCatConnectorNamingHelper : ConnectorNamingHelper
    {
        internal static readonly string Name_EtherCatIn_X1 = @"IN X1";
        private static readonly string XamlMarkupName_EtherCatIn_X1 = @"IN X1";
        internal static readonly string Name_EtherCatOut_X2 = @"OUT X2";
        private static readonly string XamlMarkup_ConnectorName_EtherCatOut_X2 = @"OUT X2";

        internal static EtherCatConnectorNamingHelper Default { get; } = new EtherCatConnectorNamingHelper();

        internal override string GetConnectorName(string xamlMarkupConnectorName)
        {
            // Matching uses the base class's ConnectorNameEquals. The markup names and the
            // returned names hold the same text but live in separate fields.
            if (ConnectorNameEquals(xamlMarkupConnectorName, XamlMarkupName_EtherCatIn_X1))
            {
                return Name_EtherCatIn_X1;
            }
            if (ConnectorNameEquals(xamlMarkupConnectorName, XamlMarkup_ConnectorName_EtherCatOut_X2))
            {
                return Name_EtherCatOut_X2;
            }

            return null;
        }
    }
}
