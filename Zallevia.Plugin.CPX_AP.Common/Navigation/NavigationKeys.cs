// Written for this build: the CPX-AP plug-in's navigation keys (workspace contexts and page keys) as its logic names them
// in navigation paths ("local:{context}/{page}"); members only as the built callers use them.
namespace Zallevia.Plugin.CPX_AP.Common.Navigation
{
    public static class NavigationKeys
    {
        public static class Contexts
        {
            /// <summary>The diagnosis workspace.</summary>
            public const string Diagnosis = "DIAGNOSIS";
        }

        /// <summary>The state page of the device at the given index of the terminal.</summary>
        public static string GetDeviceStateNavigationKey(int deviceIndex)
        {
            return $"DeviceState_{deviceIndex}";
        }
    }
}
