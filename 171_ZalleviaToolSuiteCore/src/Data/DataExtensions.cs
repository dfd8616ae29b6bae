/*
 * Converts a scanned device tree into engineering component data. Each scanned device becomes a
 * component that owns a new product, both given fresh GUIDs and empty parameter sets, and its
 * sub-devices are converted recursively into Children. The public overload starts the recursion at
 * depth 0, and the private overload carries the depth so that only the root component is tagged
 * with its scan source.
 */
using Zallevia.CoDeSys.Contract.Scan;
using Zallevia.ComponentData.Contract;
using Zallevia.Tool.ToolToToolContractAgreements;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Zallevia.ToolSuite.Core.Data
{
    public static class DataExtensions
    {

        public static EngineeringComponentData ToEngineeringComponent(this ICdsScannedDevice scannedDevice)
        {
            return scannedDevice.ToEngineeringComponent(0);
        }
        private static EngineeringComponentData ToEngineeringComponent(this ICdsScannedDevice scannedDevice, int level)
        {
            // Materialized once to test whether sub-devices exist; a null or empty list leaves
            // Children null rather than an empty list.
            var subDevices = scannedDevice.SubDevices?.ToArray();

            var engineeringProduct = new EngineeringProductData
            {
                Id = Guid.NewGuid(),
                Name = scannedDevice.DeviceTypeName,
                ParameterSet = new ParameterSetData()
            };

            var engineeringComponent = new EngineeringComponentData
            {
                Id = Guid.NewGuid(),
                Name = scannedDevice.DeviceName,
                Product = engineeringProduct,
                ParameterSet = new ParameterSetData(),
                Children = subDevices?.Length > 0 ?
                    new List<EngineeringComponentData>(scannedDevice.SubDevices.Select(subDevice => subDevice.ToEngineeringComponent(level + 1))) :
                    null
            };

            var descriptions = scannedDevice.DevDesc;
            if (descriptions != null)
            {
                var identification = descriptions.DeviceIdentification;
                // The identification is flattened as type;id;version, so type A, id B and version
                // C give "A;B;C".
                var id = $"{identification.Type};{identification.Id};{identification.Version}";
                engineeringProduct.ParameterSet.Add(ParameterDataFactory.Create(ParameterName.CodesysDeviceIdentification, id));
            }

            // Only the top-level component at depth 0 gets the Source parameter; children created
            // at depth 1 or deeper do not.
            if (level == 0)
            {
                engineeringComponent.ParameterSet.Add(ParameterDataFactory.Create("Source", "CODESYSScan"));
            }

            return engineeringComponent;
        }
    }
}
