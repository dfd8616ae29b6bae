/*
 * DeviceHelper reads named parameters from a ConnectionString and checks catalog products for a
 * CODESYS device type. PluginHostingLogger implements the plugin-hosting ILogger by forwarding
 * each call to log4net. Every connection-string getter goes through GetParameterValueOrDefault, so
 * they share its lookup and missing-value behaviour, and IsSameDevice builds on GetMac.
 */
using System;
using System.Linq;
using Zallevia.Connection.Contract;
using Zallevia.Connection.Contract.Device;
using Zallevia.Plugin.Hosting.Portable.Logging;

namespace Zallevia.ToolSuite
{
    public static class DeviceHelper
    {
        public const string MacKey = "MAC";
        public const string DeviceTypeKey = "DeviceType";
        public const string SerialNumberKey = "SerialNumber";

        /// <summary>
        /// When Parameters is null, the ?. yields null. When no key matches, the Value of
        /// FirstOrDefault's default element is returned. With duplicate keys the first match wins.
        /// The connectionString argument is taken by ref but never modified here.
        /// </summary>
        public static string GetParameterValueOrDefault(ref ConnectionString connectionString, string key)
        {
            return connectionString.Parameters?.FirstOrDefault(p => p.Key == key).Value;
        }

        public static string GetMac(ref ConnectionString connectionString)
        {
            return GetParameterValueOrDefault(ref connectionString, MacKey);
        }

        public static string GetDeviceType(ref ConnectionString connectionString)
        {
            return GetParameterValueOrDefault(ref connectionString, DeviceTypeKey);
        }
        
        public static string GetSerialNumber(ref ConnectionString connectionString)
        {
            return GetParameterValueOrDefault(ref connectionString, SerialNumberKey);
        }
        
        /// <summary>
        /// Compares with string equality, so a null MAC lookup (for example when Parameters is
        /// null) matches a null mac.
        /// </summary>
        public static bool IsSameDevice(ref ConnectionString connectionString, string mac)
        {
            return DeviceHelper.GetMac(ref connectionString) == mac;
        }

        /// <summary>
        /// Whether a catalog product matching the device (by its identification, else by part
        /// number and order code) has a connector whose CODESYS device identification ("type;idRegex;versionRegex", as
        /// the catalog manager reads it) names the given CODESYS device type (64: EtherCAT master).
        /// </summary>
        public static bool HasCoDeSysDevice(Zallevia.DeviceServices.Model.Device device, int deviceType, Zallevia.ToolSuite.Core.Managers.Catalog.ICatalogManager catalogManager)
        {
            if (device == null || catalogManager == null)
                return false;
            // An empty DeviceIdentification falls back to matching on PartNumber and the device's
            // DeviceType.
            var items = !device.DeviceIdentification.IsEmpty
                ? catalogManager.GetMatchingProducts(device.DeviceIdentification)
                : catalogManager.GetMatchingProducts(device.PartNumber, device.DeviceType);
            // A connector matches when its CodesysDeviceIdentification parameter is a
            // ParameterData<string> whose text before the first ';' equals deviceType in decimal,
            // for example "5;..." for 5. A missing parameter set, a missing or differently typed
            // parameter, or a null value makes the comparison false through ?., and a value
            // without ';' is compared whole.
            return items.Any(item => item.GetConnectors().Any(connector =>
                (connector.ParameterSet?.FirstOrDefault(p => p.Name == Zallevia.Tool.ToolToToolContractAgreements.ParameterName.CodesysDeviceIdentification)
                    as Zallevia.ComponentData.Contract.ParameterData<string>)?.Value?.Split(';')[0] == deviceType.ToString()));
        }
    }

    public class PluginHostingLogger : ILogger
    {
        /// <summary>
        /// A single static log4net logger, named after this class, is shared by all instances.
        /// </summary>
        private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(PluginHostingLogger));

        public void LogInfo(string message)
        {
            _logger.Info(message);
        }

        public void LogDebug(string message)
        {
            _logger.Debug(message);
        }

        public void LogFatal(string message, Exception exception)
        {
            _logger.Fatal(message, exception);
        }

        /// <summary>
        /// This method and LogError pass the exception to log4net along with the message.
        /// </summary>
        public void LogWarning(string message, Exception exception)
        {
            _logger.Warn(message, exception);
        }

        public void LogError(string message, Exception exception)
        {
            _logger.Error(message, exception);
        }
    }
}
