/*
 * Re-exports the CodesysScan source value, so this nested field holds the same "CODESYSScan"
 * string as ParameterValue.Source.CodesysScan.
 */
namespace Zallevia.Tool.ToolToToolContractAgreements
{
    public static partial class EngineeringComponent
    {
        public static partial class ParameterValue
        {
            public static partial class Import
            {
                public static partial class Source
                {
                    public static readonly string CodesysScan = ToolToToolContractAgreements.ParameterValue.Source.CodesysScan;
                }
            }
        }
    }
}
