/*
 * Handles CTEU-EP replies. The constructor gives DeviceBase the product list of the GenericUnicast
 * handler of the same name, and IsDevice matches the Driver text while leaving EX1C variants to
 * their own handler. GetPartNumber reads the first product entry, and GetAppVersion takes the
 * second Driver token and cuts it at the first '['.
 */
using System;
using System.Globalization;
using Zallevia.Scan.Protocol.WAY;

namespace Zallevia.Scan.WhereAreYou.Devices
{
	/// <summary>
	/// Zallevia CTEU device handler
	/// </summary>
    public class DeviceCTEU_EP : DeviceBase
    {
        public DeviceCTEU_EP(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, "14", new Guid("{41CC46B8-FE53-4539-BD7B-D6A96498492C}"), "CTEU-EP", true, scanHandler, GenericUnicast.Devices.DeviceCTEU_EP.SupportedDevices())
		{
        }

        public override bool IsIPAddressSettingPossible(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsHomePageLaunchPossible(ScanInformationVar device)
        {
            return true;
        }

        public override string GetPartNumber(ScanInformationVar device)
        {
            // Entry 0 must exist, so indexing throws if GetProductInformations returns nothing for
            // the device.
            return GetProductInformations(device)[0].PartNumber;
        }

        public override bool IsDevice(WAYInfoV7 wayInfo)
        {
            // Accepts either spelling, "CTEU-EIP" or "CTEU-EP", then rejects any text containing
            // "EX1C". For example, "CTEU-EP V1" matches, while "CTEU-EP-EX1C V1" does not and
            // falls to DeviceCTEU_EP_EX1C. The ordinal search runs on the upper-cased copy, so
            // "ex1c" is rejected too.
            return (wayInfo.Driver.ToUpper(CultureInfo.InvariantCulture).IndexOf("CTEU-EIP", StringComparison.InvariantCulture) != -1
                   || wayInfo.Driver.ToUpper(CultureInfo.InvariantCulture).IndexOf("CTEU-EP", StringComparison.InvariantCulture) != -1)
                   && wayInfo.Driver.ToUpper(CultureInfo.InvariantCulture).IndexOf("EX1C", StringComparison.Ordinal) == -1;
        }

        public override int IPAddressConfigPossibility(ScanInformationVar wayInfo)
        {
            return base.IPAddressConfigPossibility(wayInfo) | 2;
        }

        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }

        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return "CTEU";
        }

        /// <summary>
        /// Driver must be non-null. CR and LF become spaces, and exactly two tokens are required,
        /// or the cleaned text is returned. For "CTEU-EP 1.4[x]" the second token "1.4[x]" is cut
        /// at '[' to "1.4". A '[' at position 0 leaves an empty string.
        /// </summary>
        public override string GetAppVersion(WAYInfoV7 wayInfo)
        {
            String version = wayInfo.Driver.Replace('\r', ' ').Replace('\n', ' ');
            String[] splitted = version.Split(' ');
            if ((splitted.Length == 0) || (splitted.Length != 2)) return (version);

            String output = splitted[1];
            int idx = output.IndexOf('[');
            if (idx != -1) output = output.Substring(0, idx);
            return (output);
        }

    }
}
