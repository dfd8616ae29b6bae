/*
 * Wraps one additional-information entry of an installed app from the Arp AppManager service as a
 * read-only public object. The constructor copies the key, value and URL and maps the service's
 * type enum to the public AdditionalAppInfoType by member name. Instances are created only inside
 * this assembly, from AppInfo.
 */
using Arp.Services.AppManager.Services;
using System;
using AdditionalAppInfoInternal = Arp.Services.AppManager.Services.AdditionalAppInfo;
using AdditionalAppInfoTypeInternal = Arp.Services.AppManager.Services.AdditionalAppInfoType;

namespace Zallevia.PLCnext.Rsc.Apps
{
    public class AdditionalAppInfo
    {
        /// <summary>
        /// Internal, so only this assembly builds instances, each from an entry delivered by the
        /// service.
        /// </summary>
        internal AdditionalAppInfo(AdditionalAppInfoInternal appInfo) {
            Key = appInfo.Key;
            Value = appInfo.Value;
            Url = appInfo.Url;
            AppInfoType = ToAdditionalAppInfo(appInfo.Type);
        }

        private static AdditionalAppInfoType ToAdditionalAppInfo(AdditionalAppInfoTypeInternal appInfoType)
        {
            // Any service value without a matching case maps to Unknown, so a newer service type
            // never throws here.
            switch (appInfoType)
            {
                case AdditionalAppInfoTypeInternal.None:
                    return AdditionalAppInfoType.None;
                case AdditionalAppInfoTypeInternal.InfoText:
                    return AdditionalAppInfoType.InfoText;
                case AdditionalAppInfoTypeInternal.ExternalLink:
                    return AdditionalAppInfoType.ExternalLink;
                case AdditionalAppInfoTypeInternal.LocalLink:
                    return AdditionalAppInfoType.LocalLink;
                case AdditionalAppInfoTypeInternal.PortLink:
                    return AdditionalAppInfoType.PortLink;
                default:
                    return AdditionalAppInfoType.Unknown;
            }
        }

        public string Key { get; private set; }
        public string Value { get; private set; }
        public string Url { get; private set; }
        public AdditionalAppInfoType AppInfoType { get; private set; }
    }
}
