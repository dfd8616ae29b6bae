/*
 * Extends the contract Result with a public integer result code.
 */
using Zallevia.Common.Contract;

namespace Zallevia.Plugin.CPX_AP.Export
{
    public class RockwellExportResult : Result
    {
        public int ResultCode;
    }
}
