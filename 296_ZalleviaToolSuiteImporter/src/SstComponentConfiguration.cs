/*
 * Plain data holder for a component's base part number, base order code and two ident codes; the
 * debugger shows order code with part number in brackets.
 */
using System.Diagnostics;

namespace Zallevia.ToolSuite.Importer
{
    [DebuggerDisplay( "{BaseOrderCode} [{BasePartNumber}]" )]
    public class SstComponentConfiguration
    {
        public string BasePartNumber;
        public string BaseOrderCode;
        public string IdentCode;
        public string IdentCode2;
    }
}
