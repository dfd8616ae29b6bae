/*
 * Maps the three AP connector names found in Xaml markup (XF10 in, XF20 and XF21 out) to the
 * connector names used in component data. GetConnectorName tests the given markup name against
 * each markup constant with the inherited ConnectorNameEquals and returns the paired name. The
 * markup and data names hold the same text but are kept in separate fields. A shared Default
 * instance saves creating new ones.
 */
using System;
using Zallevia.Common.Contract;

namespace Zallevia.Plugin.CPX_AP.Data.ComponentData
{
    internal class ApConnectorNamingHelper : ConnectorNamingHelper
    {
        internal static ApConnectorNamingHelper Default { get; } = new ApConnectorNamingHelper();

        //Names
        internal static readonly String Name_ApIn_XF10 = "XF10";
        internal static readonly String Name_ApOut_XF20 = "XF20";
        internal static readonly String Name_ApOut_XF21 = "XF21";

        //Names used in Xaml markup
        private static readonly String XamlMarkupName_ApIn_XF10 = "XF10";
        private static readonly String XamlMarkupName_ApOut_XF20 = "XF20";
        private static readonly String XamlMarkupName_ApOut_XF21 = "XF21";

        internal override String GetConnectorName(String xamlMarkupConnectorName)
        {
            if (ConnectorNameEquals(xamlMarkupConnectorName, XamlMarkupName_ApOut_XF20))
            {
                return Name_ApOut_XF20;
            }
            if (ConnectorNameEquals(xamlMarkupConnectorName, XamlMarkupName_ApOut_XF21))
            {
                return Name_ApOut_XF21;
            }
            if (ConnectorNameEquals(xamlMarkupConnectorName, XamlMarkupName_ApIn_XF10))
            {
                return Name_ApIn_XF10;
            }

            // Any name that matches none of the three markup names yields null.
            return null;
        }
    }
}
