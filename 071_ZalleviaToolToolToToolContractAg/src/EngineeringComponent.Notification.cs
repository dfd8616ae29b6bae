/*
 * Names the notification that requests a write of CODESYS start-up parameters, plus two result
 * names. Each result name is the request name with a _Successful or _Failed suffix, written as a
 * literal.
 */
namespace Zallevia.Tool.ToolToToolContractAgreements
{
    public static partial class EngineeringComponent
    {
        public static partial class Notification
        {
            public static partial class Request
            {
                public static readonly string WriteCodesysStartUpParameters = "WriteCodesysStartUpParameters";
            }

            public static partial class Result
            {
                public static readonly string WriteCodesysStartUpParameters_Successful = "WriteCodesysStartUpParameters_Successful";
                public static readonly string WriteCodesysStartUpParameters_Failed = "WriteCodesysStartUpParameters_Failed";
            }
        }
    }
}
