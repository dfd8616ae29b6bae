/*
 * Gathers raw diagnostic material for AP modules, using static members only. ListWebLogPages picks
 * a set of web pages by the device's module code, downloads each one over HTTP from the connection
 * host and keeps the pages that loaded. FromDeviceData assembles an ApModuleData from byte arrays
 * read elsewhere. It slices fixed offsets through SubArray, which substitutes zero-filled defaults
 * whenever an input is too short.
 */
using Zallevia.Connection.Contract.Device;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;
using Zallevia.Plugin.CPX_AP.Interfaces.Connection;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Logic.Communication.Parametrization;
using Zallevia.ComponentData.Contract;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication.Diagnosis.System
{
    public class ApModuleDataCollector
    {
        /// <summary>
        /// Each pair is a file name for the saved page and the URL path requested on the device.
        /// </summary>
        private static readonly List<ValueTuple<string, string>> HtmLogFileList = new List<ValueTuple<string, string>>
        {
            new ValueTuple<string, string>("debug.htm", "/debug.htm"),
            new ValueTuple<string, string>("report.htm", "/report.htm"),
            new ValueTuple<string, string>("syslog.htm", "/syslog.htm")
        };

        /// <summary>
        /// Here "debug.htm" is served from a CGI path, so the same saved name can come from
        /// different URLs depending on the module.
        /// </summary>
        private static readonly List<ValueTuple<string, string>> CgiLogFileList = new List<ValueTuple<string, string>>
        {
            new ValueTuple<string, string>("debug.htm", "/cgi-bin/ap-debug"),
            new ValueTuple<string, string>("diagnosis.json", "/cgi-bin/system-diagnosis-json")
        };

        /// <summary>
        /// Module codes not listed here get no web pages at all, and ListWebLogPages then returns
        /// an empty list.
        /// </summary>
        private static readonly Dictionary<uint, List<ValueTuple<string, string>>> ModuleCodeMap = new Dictionary<uint, List<ValueTuple<string, string>>>
        {
            {
                8321U,
                HtmLogFileList
            },
            {
                12417U,
                HtmLogFileList
            },
            {
                12418U,
                HtmLogFileList
            },
            {
                12419U,
                HtmLogFileList
            },
            {
                8323U,
                CgiLogFileList
            },
            {
                12421U,
                CgiLogFileList
            }
        };

        /// <summary>
        /// A new client is created for every download and disposed right after it in LoadUrl.
        /// </summary>
        private static readonly Func<HttpClient> HttpClientFactory = () => new HttpClient();

        public static List<ValueTuple<string, byte[]>> ListWebLogPages(IDeviceConnectionServiceManager connectionManager, IDeviceComponentConfigurationManager configurationManager)
        {
            string host = connectionManager.DeviceConnectionService.ConnectionString.Value;
            IEngineeringComponent mainEngineeringComponent = configurationManager.MainEngineeringComponent;
            IApDevice device = configurationManager.GetDevice(mainEngineeringComponent.Id);
            List<ValueTuple<string, string>> logFiles;
            if (ApModuleDataCollector.ModuleCodeMap.TryGetValue(device.ModuleCode, out logFiles))
            {
                // Downloads run one after another and block. Pages that failed to load (null) are
                // removed, so the result keeps the map order but may be shorter.
                return (from x in from tuple in logFiles
                                  select new ValueTuple<string, byte[]>
                                  {
                                      Item1 = tuple.Item1,
                                      Item2 = ApModuleDataCollector.LoadUrl("http://" + host + tuple.Item2)
                                  }
                        where x.Item2 != null
                        select x).ToList<ValueTuple<string, byte[]>>();
            }
            return new List<ValueTuple<string, byte[]>>();
        }

        private static byte[] LoadUrl(string url)
        {
            byte[] result;
            try
            {
                using (HttpClient httpClient = ApModuleDataCollector.HttpClientFactory())
                {
                    // The call blocks on the result. A non-success HTTP status makes
                    // GetByteArrayAsync fail, so it lands in the catch like any network error.
                    result = httpClient.GetByteArrayAsync(url).Result;
                }
            }
            catch (Exception)
            {
                // Every failure turns into null, which the caller filters out. No exception leaves
                // this method.
                result = null;
            }
            return result;
        }

        public static ApModuleData FromDeviceData(ushort apAddress, byte[] uelsen, byte[] uload, byte[] temperature, byte[] portIndata, byte[] portOutData, byte[] portTData, bool apDiagnosticStatus, long ticks)
        {
            // Only the first two bytes of the supply and temperature arrays are kept. An array
            // shorter than two bytes yields two zero bytes, and the ticks are stored as given.
            return new ApModuleData
            {
                ApAddress = apAddress,
                Uelsen = ApModuleDataCollector.SubArray(uelsen, 0, 2, new byte[2]),
                Uload = ApModuleDataCollector.SubArray(uload, 0, 2, new byte[2]),
                Temperature = ApModuleDataCollector.SubArray(temperature, 0, 2, new byte[2]),
                TimestampTicks = ticks,
                PortIn = ApModuleDataCollector.ParsePortData(portIndata),
                PortOut = ApModuleDataCollector.ParsePortData(portOutData),
                PortT = ApModuleDataCollector.ParsePortData(portTData),
                apDiagnosticStatus = apDiagnosticStatus
            };
        }

        private static PortData ParsePortData(byte[] data)
        {
            PortData result = new PortData
            {
                PortMode = 0,
                PortModeChanges = new byte[2],
                LinkState = 0,
                LinkStateChanges = new byte[2],
                SoftReset = new byte[2],
                HardReset = new byte[2]
            };
            // Below 34 bytes, all fields keep their zero defaults. Each field reads a fixed
            // offset: changes counters at 28–31, mode and link state at 32–33, and reset counters
            // at 38–41.
            if (data.Length < 34)
            {
                return result;
            }
            result.PortMode = data[32];
            result.PortModeChanges = ApModuleDataCollector.SubArray(data, 28, 2, new byte[2]);
            result.LinkState = data[33];
            result.LinkStateChanges = ApModuleDataCollector.SubArray(data, 30, 2, new byte[2]);
            // The reset counters lie past byte 34, so SubArray supplies defaults for shorter
            // buffers. With 40 bytes, for example, SoftReset (38–39) is read while HardReset
            // (40–41) stays zero.
            result.SoftReset = ApModuleDataCollector.SubArray(data, 38, 2, new byte[2]);
            result.HardReset = ApModuleDataCollector.SubArray(data, 40, 2, new byte[2]);
            return result;
        }

        private static byte[] SubArray(byte[] source, int startIndex, int length, byte[] defaultValue)
        {
            // If the requested range runs past the end, the caller's default array itself is
            // returned; otherwise a fresh copy of the range is returned.
            if (source.Length < startIndex + length)
            {
                return defaultValue;
            }
            byte[] copy = new byte[length];
            Array.Copy(source, startIndex, copy, 0, length);
            return copy;
        }
    }
}
