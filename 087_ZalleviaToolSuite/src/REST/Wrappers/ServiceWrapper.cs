/*
 * Wraps located tool services for a REST listing. ServiceLocatorWrapper asks the locator for
 * tokens of a service type and caches one wrapper per source Guid. Repeated calls therefore hand
 * back the same objects with only their Service refreshed. Scan services get a ScanServiceWrapper,
 * which adds an alias URL and a blocking scan that collects found devices through the DeviceFound
 * event. ListWrapper carries the result for serialization.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Scan;
using Zallevia.ToolManagement;
using Zallevia.Tool.Contract;

namespace Zallevia.ToolSuite.REST.Wrappers
{
    public class ServiceWrapper
    {
        public ServiceWrapper()
        {

        }

        public ServiceWrapper(object service, string baseUrl, string instance, List<string> alias)
        {
            Service = service;
            Alias = alias;
            // Url is baseUrl, "/services/" and instance. The alias list is kept as given, so the
            // three-argument constructor gives an empty one.
            Url = baseUrl + "/services/" + instance;
            Instance = instance;
        }

        public ServiceWrapper(object service, string baseUrl, string instance)
            : this(service, baseUrl, instance, new List<string>())
        {

        }

        public string Url { get; set; }
        public List<string> Alias { get; set; }
        public string Instance { get; set; }

        /// <summary>
        /// Serializers skip the service object, so Url, Alias and Instance are what describe a
        /// service in responses.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [Nancy.Json.ScriptIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public object Service { get; private set; }

        /// <summary>
        /// Swaps the service object while keeping Url, Alias and Instance, so a cached wrapper
        /// follows a new token for the same source.
        /// </summary>
        public void UpdateService(object service)
        {
            Service = service;
        }
    }

    public class ScanServiceWrapper : ServiceWrapper
    {
        /// <summary>
        /// Found-device list of this scan wrapper.
        /// </summary>
        private readonly List<IDevice> _list = new List<IDevice>();

        private readonly IDeviceScanService _deviceScan;
        private Task<IEnumerable<IDevice>> _task;

        public ScanServiceWrapper()
        {

        }

        /// <summary>
        /// The alias adds a second address, baseUrl, "/scanservices/" and instance, next to the
        /// base Url.
        /// </summary>
        public ScanServiceWrapper(IDeviceScanService deviceScan, string baseUrl, string instance)
            : base(deviceScan, baseUrl, instance, new List<string>()
            { string.Concat(baseUrl, "/scanservices/", instance) })
        {
            _deviceScan = deviceScan;
            Result = new List<IDevice>();
        }

        /// <summary>
        /// Read straight from the scan service. On an instance made with the parameterless
        /// constructor, _deviceScan is null and reading this throws.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [Nancy.Json.ScriptIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public KeyValuePair<string, string>[] DefaultOptions => _deviceScan.DefaultParameters;

        [System.Xml.Serialization.XmlIgnore]
        [Nancy.Json.ScriptIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public IEnumerable<IDevice> Result { get; private set; }

        /// <summary>
        /// Despite its name, this blocks until the scan ends. Result then holds a copy of the
        /// devices found.
        /// </summary>
        public void ScanForDevicesAsync(KeyValuePair<string, string>[] options)
        {
            var cancel = new System.Threading.CancellationTokenSource();

            // Clearing first keeps each scan to its own devices. Subscribing before the scan
            // starts also catches devices reported at once.
            _list.Clear();
            _deviceScan.DeviceFound += DeviceScanOnDeviceFound;
            try
            {
                _deviceScan.ScanDevicesAsync(options, cancel).Wait(cancel.Token);
            }
            finally
            {
                // Unsubscribing after the wait keeps late events from later scans out of this list,
                // also when the wait throws.
                _deviceScan.DeviceFound -= DeviceScanOnDeviceFound;
            }

            // If Wait threw, this line is skipped and Result keeps the previous scan's devices.
            Result = _list.ToList();
        }

        private void DeviceScanOnDeviceFound(object sender, DeviceEventArgs deviceEventArgs)
        {
            _list.Add(deviceEventArgs.Device);
        }
    }

    public class ServiceLocatorWrapper
    {
        private readonly ToolServiceLocator _serviceLocator;
        private readonly Dictionary<Guid, object> _data;

        public ServiceLocatorWrapper(ToolServiceLocator serviceLocator)
        {
            _serviceLocator = serviceLocator;
            _data = new Dictionary<Guid, object>();
        }

        /// <summary>
        /// Blocks on the locator, then maps each token to its cached wrapper or to a new one.
        /// baseUrl is used only when a wrapper is first created, so later calls with another
        /// baseUrl return the old URLs. A Guid first seen as a plain service stays a plain
        /// ServiceWrapper even when later asked for as IDeviceScanService.
        /// </summary>
        public IEnumerable<ServiceWrapper> GetServices<T>(string baseUrl)
        {
            var temp = new List<ServiceWrapper>();
            Task<IEnumerable<IServiceToken<T>>> task = _serviceLocator.GetServiceTokensAsync<T>();
            task.Wait();
            foreach (IServiceToken<T> token in task.Result)
            {
                if (_data.ContainsKey(token.SourceGuid))
                {
                    ((ServiceWrapper)_data[token.SourceGuid]).UpdateService(token.Service);
                }
                else if (typeof(T) == typeof(IDeviceScanService))
                {
                    var service = new ScanServiceWrapper((token.Service as IDeviceScanService), baseUrl, token.SourceGuid.ToString());
                    _data.Add(token.SourceGuid, service);
                }
                else
                {
                    var service = new ServiceWrapper(token.Service, baseUrl, token.SourceGuid.ToString());
                    _data.Add(token.SourceGuid, service);
                }

                // The cast holds because _data receives only wrappers, and the returned list
                // follows the token order.
                temp.Add((ServiceWrapper)_data[token.SourceGuid]);
            }

            return temp;
        }

        public class ListWrapper
        {
            public ListWrapper()
            {
                Services = new List<ServiceWrapper>();
            }

            public ListWrapper(IEnumerable<ServiceWrapper> services)
                : this()
            {
                Services.AddRange(services);
            }

            /// <summary>
            /// XmlSerializer writes each item under the element name for its runtime type and reads
            /// both names back, so scan wrappers are written and read as ScanServiceWrapper.
            /// </summary>
            [System.Xml.Serialization.XmlArrayItem("ServiceWrapper", typeof(ServiceWrapper))]
            [System.Xml.Serialization.XmlArrayItem("ScanServiceWrapper", typeof(ScanServiceWrapper))
            ]
            public List<ServiceWrapper> Services { get; set; }
        }
    }
}
