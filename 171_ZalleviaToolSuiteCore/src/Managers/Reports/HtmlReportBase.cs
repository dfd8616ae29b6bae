/*
 * Provides the shared HTML page for firmware reports. ToString writes a fixed header with the
 * application version and an inline SVG logo. It then adds the content a subclass returns from
 * InsertReportContent, followed by a localized info text and the closing tags. Subclasses supply
 * only the middle part and reuse the background colour for their label and heading cells.
 */
using System.Text;
using Zallevia.ToolSuite.Core.Properties;

namespace Zallevia.ToolSuite.Core.Managers.Reports
{
    internal abstract class HtmlReportBase
    {
        /// <summary>
        /// Printed in the page header next to the suite name, without HTML encoding.
        /// </summary>
        protected readonly string _appVersion;

        /// <summary>
        /// Background colour that subclasses apply to their label and heading cells.
        /// </summary>
        protected readonly string _backgroundColor = "#EDEFF2";

        /// <summary>
        /// Called once for each ToString call, so the whole page is rebuilt every time.
        /// </summary>
        protected abstract string InsertReportContent();

        protected HtmlReportBase(string appVersion)
        {
            _appVersion = appVersion;
        }

        /// <summary>
        /// Returns the complete HTML document rather than a description of the object, and this
        /// string is what ReportManager writes to disk.
        /// </summary>
        public override string ToString()
        {
            StringBuilder htmlString = new StringBuilder();

            htmlString.AppendLine($@"<!DOCTYPE html>
<html>
    <head>
        <title>Report</title>
    </head>
<body style=""font-family:arial"">
    <table border=""0"" width=""100%"">
        <tr>
            <td align=""left"">Zallevia Automation Suite {_appVersion}</td>
            <td align=""right"" width=""7%"">
			<svg class=""logo"" role=""img"" aria-label=""Zallevia Logo"" version=""1.1"" xmlns=""http://www.w3.org/2000/svg"" xmlns:xlink=""http://www.w3.org/1999/xlink"" x=""0px"" y=""0px"" viewBox=""65 138.5 130 23"" enable-background=""new 65 138.5 130 23"" xml:space=""preserve"">
				 <title>Zallevia Logo</title>
				<path fill=""#0091DC"" d=""M65.8,138.5h21.9c0.4,0,0.8,0.3,0.8,0.8v3.1c0,0.4-0.4,0.8-0.8,0.8H72
				c-0.4,0-0.8,0.3-0.8,0.8v3.1c0,0.4,0.4,0.8,0.8,0.8h14.1c0.4,0,0.8,0.3,0.8,0.8v3.1c0,0.4-0.4,0.8-0.8,0.8H72
				c-0.4,0-0.8,0.3-0.8,0.8v7.7c0,0.4-0.4,0.8-0.8,0.8h-4.7c-0.4,0-0.8-0.3-0.8-0.8v-21.5C65,138.8,65.4,138.5,65.8,138.5z M90.8,138.5
				h23.5c0.4,0,0.8,0.3,0.8,0.8v3.1c0,0.4-0.4,0.8-0.8,0.8H97.1c-0.4,0-0.8,0.3-0.8,0.8v3.1c0,0.4,0.4,0.8,0.8,0.8h15.7
				c0.4,0,0.8,0.3,0.8,0.8v3.1c0,0.4-0.4,0.8-0.8,0.8H97.1c-0.4,0-0.8,0.3-0.8,0.8v3.1c0,0.4,0.4,0.8,0.8,0.8h17.2
				c0.4,0,0.8,0.3,0.8,0.8v3.1c0,0.4-0.4,0.8-0.8,0.8H90.8c-0.4,0-0.8-0.3-0.8-0.8v-21.5C90.1,138.8,90.4,138.5,90.8,138.5z
				 M121.4,138.5H137c2.6,0,4.7,2.1,4.7,4.6v0.8c0,0.4-0.4,0.8-0.8,0.8h-4.7c-0.4,0-0.8-0.3-0.8-0.8s-0.4-0.8-0.8-0.8h-10.2
				c-0.9,0-1.6,0.7-1.6,1.5v1.5c0,0.8,0.7,1.5,1.6,1.5H137c2.6,0,4.7,2.1,4.7,4.6v4.6c0,2.5-2.1,4.6-4.7,4.6h-15.7
				c-2.6,0-4.7-2.1-4.7-4.6v-0.8c0-0.4,0.4-0.8,0.8-0.8h4.7c0.4,0,0.8,0.3,0.8,0.8s0.4,0.8,0.8,0.8h10.2c0.9,0,1.6-0.7,1.6-1.5v-1.5
				c0-0.8-0.7-1.5-1.6-1.5h-12.5c-2.6,0-4.7-2.1-4.7-4.6v-4.6C116.7,140.6,118.8,138.5,121.4,138.5z M144.1,138.5h23.5
				c0.4,0,0.8,0.3,0.8,0.8v3.1c0,0.4-0.4,0.8-0.8,0.8h-7.8c-0.4,0-0.8,0.3-0.8,0.8v16.9c0,0.4-0.4,0.8-0.8,0.8h-4.7
				c-0.4,0-0.8-0.3-0.8-0.8v-16.9c0-0.4-0.4-0.8-0.8-0.8h-7.8c-0.4,0-0.8-0.3-0.8-0.8v-3.1C143.3,138.8,143.7,138.5,144.1,138.5z
				 M174.6,138.5h15.7c2.6,0,4.7,2.1,4.7,4.6v13.8c0,2.5-2.1,4.6-4.7,4.6h-15.7c-2.6,0-4.7-2.1-4.7-4.6v-13.8
				C169.9,140.6,172,138.5,174.6,138.5z M177.8,143.1c-0.9,0-1.6,0.7-1.6,1.5v10.7c0,0.8,0.7,1.5,1.6,1.5h9.4c0.9,0,1.6-0.7,1.6-1.5
				v-10.7c0-0.8-0.7-1.5-1.6-1.5H177.8z""></path>
        </svg></td>
        </tr>
    </table>");

            // Inserted verbatim, so the subclass must return well-formed markup and encode any
            // device text itself.
            htmlString.AppendLine(InsertReportContent());

            // Closes the body and html elements after the footer text, which is taken from
            // resources.
            htmlString.AppendLine($@"
</br>
{Resources.SuiteCore_FwReport_InfoText}
</body>
</html>");

            return htmlString.ToString();
        }
    }
}
