/*
 * Lists the two device access-right values. Because they use nameof, each value equals its
 * identifier, so Write holds "Write".
 */
namespace Zallevia.Tool.ToolToToolContractAgreements
{
    public static class CoDeSys
    {
        public static class DeviceAccessRight
        {
            public const string Write = nameof(Write);
            public const string ReadOnly_CodesysApplicationIsOnline = nameof(ReadOnly_CodesysApplicationIsOnline);
        }
    }
}
