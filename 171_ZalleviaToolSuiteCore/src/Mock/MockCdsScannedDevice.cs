/*
 * Mock ICdsScannedDevice read from JSON. Json.NET calls the JsonConstructor overload to fill the
 * get-only values, then sets the settable ones. ConcreteTypeConverter makes the nested device and
 * description lists deserialize as the mock classes, and DevDesc exposes the first description.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.CoDeSys.Contract;
using Zallevia.CoDeSys.Contract.Scan;
using Newtonsoft.Json;

namespace Zallevia.ToolSuite.Core.Mock
{
    public class MockCdsScannedDevice : ICdsScannedDevice
    {
        public MockCdsScannedDevice()
        {
        }

        /// <summary>
        /// Json.NET matches these parameters to JSON property names ignoring case, so
        /// explicitConnectorId fills ExplicitConnectorID and slotnumber fills Slotnumber.
        /// </summary>
        [JsonConstructor]
        public MockCdsScannedDevice(
            IEnumerable<ICdsScannedDevice> subDevices,
            uint moduleType,
            string converterType,
            bool deviceError,
            int slotnumber,
            int explicitConnectorId,
            int index)
        {
            SubDevices = subDevices;
            ModuleType = moduleType;
            ConverterType = converterType;
            DeviceError = deviceError;
            Slotnumber = slotnumber;
            Index = index;
            ExplicitConnectorID = explicitConnectorId;
        }

        public string DeviceName { get; set; }

        public string DeviceTypeName { get; set; }

        public string DeviceID { get; set; }

        public int DeviceType { get; set; }

        public uint ModuleType { get; }

        public string ConverterType { get; }

        public bool DeviceError { get; }

        public int Slotnumber { get; }

        public int ExplicitConnectorID { get; }

        public int VendorId { get; set; }

        public int ProductID { get; set; }

        public int Revision { get; set; }

        public int Index { get; }

        /// <summary>
        /// Derived, so skipped by JSON; it is null both when DeviceDescriptions is null and when
        /// the list is empty.
        /// </summary>
        [JsonIgnore]
        public ICdsDeviceDescription DevDesc => DeviceDescriptions?.FirstOrDefault();

        [JsonConverter(typeof(ConcreteTypeConverter<IEnumerable<MockCdsDeviceDescription>>))]
        public IEnumerable<ICdsDeviceDescription> DeviceDescriptions { get; set; }

        public DeviceIdentification DevIdentification { get; set; }

        public IEnumerable<IAdditionalParameter> AdditionalParams { get; }

        /// <summary>
        /// Elements are read as MockCdsScannedDevice, so each nested device's own SubDevices go
        /// through this same converter in turn.
        /// </summary>
        [JsonConverter(typeof(ConcreteTypeConverter<IEnumerable<MockCdsScannedDevice>>))]
        public IEnumerable<ICdsScannedDevice> SubDevices { get; }
    }
}
