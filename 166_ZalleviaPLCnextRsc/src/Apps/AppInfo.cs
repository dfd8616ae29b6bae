/*
 * Turns an app description from the Arp AppManager service into a public read-only AppInfo. The
 * constructor copies the descriptive strings, maps the license type with a name-by-name switch,
 * and wraps each additional-information entry in an AdditionalAppInfo.
 */
using Arp.Services.AppManager.Services;
using System;
using System.Linq;
using AppInfoInternal = Arp.Services.AppManager.Services.AppInfo;
using AppLicenseTypeInternal = Arp.Services.AppManager.Services.AppLicenseType;

namespace Zallevia.PLCnext.Rsc.Apps
{
    public class AppInfo
    {
        /// <summary>
        /// A public field rather than a property; after construction it is never null, because a
        /// missing source list becomes an empty array.
        /// </summary>
        public AdditionalAppInfo[] AdditionalInfo;
        internal AppInfo(AppInfoInternal appInfo) {
            Name = appInfo.AppName;
            Identifier = appInfo.AppIdentifier;
            Version = appInfo.Version;
            MinFirmwareVersion = appInfo.MinFirmwareVersion;
            Manufacturer = appInfo.Manufacturer;
            Target = appInfo.Target;
            LicenseType = ToAppLicenseType(appInfo.LicenseType);
            LinkToAppPage = appInfo.LinkToAppPage;
            
            
            // With no additional info from the service this gives an empty array; with three
            // entries it gives three AdditionalAppInfo objects in the same order.
            AdditionalInfo = appInfo.AdditionalInfo?.Select(a => new AdditionalAppInfo(a)).ToArray() ?? Array.Empty<AdditionalAppInfo>();
        }

        private static AppLicenseType ToAppLicenseType(AppLicenseTypeInternal licenseType)
        {
            // A license value outside the four listed cases becomes Unknown instead of throwing.
            switch (licenseType)
            {
                case AppLicenseTypeInternal.None:
                    return AppLicenseType.None;
                case AppLicenseTypeInternal.Free:
                    return AppLicenseType.Free;
                case AppLicenseTypeInternal.Limited:
                    return AppLicenseType.Limited;
                case AppLicenseTypeInternal.Full:
                    return AppLicenseType.Full;
                default:
                    return AppLicenseType.Unknown;
            }
        }
        public string Name { get; private set; }

        public string Identifier { get; private set; }

        public string Version { get; private set; }

        public string Target { get; private set; }

        public string MinFirmwareVersion { get; private set;  }

        public string Manufacturer { get; private set; }

        public AppLicenseType LicenseType { get; private set; }

        public string LinkToAppPage { get; private set; }
    }
}
