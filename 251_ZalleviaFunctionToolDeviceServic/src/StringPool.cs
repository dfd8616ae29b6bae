/*
 * Shared string constants whose values equal their member names, so code can refer to these keys
 * without repeating the literals.
 */
namespace Zallevia.FunctionTool.DeviceServices
{
    public static class StringPool
    {
        public const string Partnumber = "Partnumber";
        public const string ProductKey = "ProductKey";
        public const string OrderCode = "OrderCode";
        public const string AdditionalAddress = "AdditionalAddress";
        public const string AppVersion = "AppVersion";
        public const string ModuleCode = "ModuleCode";
        public const string HardwareRevision = "HardwareRevision";
    }
}
