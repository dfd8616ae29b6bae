/*
 * Base for types that derive a connector name from one given in XAML markup, sharing an ordinal,
 * case-insensitive name comparison.
 */
using System;

namespace Zallevia.Plugin.CPX_AP.Data.ComponentData
{
    internal abstract class ConnectorNamingHelper
    {
        internal abstract string GetConnectorName(string xamlMarkupConnectorName);

        protected static bool ConnectorNameEquals(string first, string second)
        {
            return string.Equals(first, second, StringComparison.OrdinalIgnoreCase);
        }
    }
}
