// The keys of the user manual texts that the fieldbus and notch filter pages name beside their parameters
// (RepresentsParameter's description); each key is its own name, chosen because no file names the keys.
namespace Zallevia.Tool.CmmtAs.UI
{
    public static class UserManualText1
    {
        public const string CMMTAS_USERMANUAL_APPCLASS = nameof(CMMTAS_USERMANUAL_APPCLASS);
        public const string CMMTAS_USERMANUAL_DEVICENAME = nameof(CMMTAS_USERMANUAL_DEVICENAME);
        public const string CMMTAS_USERMANUAL_GATEWAY = nameof(CMMTAS_USERMANUAL_GATEWAY);
        public const string CMMTAS_USERMANUAL_IPADDRESS = nameof(CMMTAS_USERMANUAL_IPADDRESS);
        public const string CMMTAS_USERMANUAL_MAC = nameof(CMMTAS_USERMANUAL_MAC);
        public const string CMMTAS_USERMANUAL_MAX_ACCELERATION = nameof(CMMTAS_USERMANUAL_MAX_ACCELERATION);
        public const string CMMTAS_USERMANUAL_MAX_DECELERATION = nameof(CMMTAS_USERMANUAL_MAX_DECELERATION);
        public const string CMMTAS_USERMANUAL_MAX_JERK = nameof(CMMTAS_USERMANUAL_MAX_JERK);
        public const string CMMTAS_USERMANUAL_MAX_VELOCITY = nameof(CMMTAS_USERMANUAL_MAX_VELOCITY);
        public const string CMMTAS_USERMANUAL_MEASUREMENTSTANDARD = nameof(CMMTAS_USERMANUAL_MEASUREMENTSTANDARD);
        public const string CMMTAS_USERMANUAL_NOTCHFILTER_INPUT = nameof(CMMTAS_USERMANUAL_NOTCHFILTER_INPUT);
        public const string CMMTAS_USERMANUAL_P11207 = nameof(CMMTAS_USERMANUAL_P11207);
        public const string CMMTAS_USERMANUAL_TELEGRAMSELECTION = nameof(CMMTAS_USERMANUAL_TELEGRAMSELECTION);
        public const string CMMTAS_USERMANUAL_UNITS = nameof(CMMTAS_USERMANUAL_UNITS);
    }
}
