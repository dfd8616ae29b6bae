/*
 * Keeps a registry of device types, indexed both by runtime type and by hardware type id, and
 * answers queries filtered by scanability, recovery, firmware download and internet update
 * support. Subclasses fill it through RegisterDeviceType, which also records the variants of types
 * that support internet update. Every query reads these collections and returns new lists or
 * arrays. A lookup by scan information first finds the base type by hardware id and then asks it
 * for the matching variant.
 */
using System; 
using System.Collections.Generic;
using System.Globalization;
using Zallevia.Common; 
using Zallevia.EditorSDK;

namespace Zallevia.Scan
{
    public class DeviceTypeFactory : IDeviceTypeFactory
    {
        /// <summary>
        /// Holds the first instance registered for each CLR type; later instances of the same type
        /// are not stored here.
        /// </summary>
        private Dictionary<Type, IDeviceType> DeviceTypesBasedOnType { get; set; }
        private Dictionary<string, IDeviceType> DeviceTypesBasedOnHardwareTypeId { get; set; }
        private List<IDeviceType> DeviceTypesSupportingInternetUpdate { get; set; }

        public DeviceTypeFactory()
        {
            DeviceTypesBasedOnType = new Dictionary<Type, IDeviceType>();
            DeviceTypesBasedOnHardwareTypeId = new Dictionary<string, IDeviceType>();
            DeviceTypesSupportingInternetUpdate = new List<IDeviceType>();
        }

        /// <summary>
        /// Register DeviceType before adding new DeviceTypeVariants!!
        /// </summary>
        protected void RegisterDeviceType(IDeviceType devType)
        {
            if (!DeviceTypesBasedOnType.ContainsKey(devType.GetType()))
                DeviceTypesBasedOnType.Add(devType.GetType(), devType);
            // Unlike the type index, a duplicate HardwareTypeId makes Add throw ArgumentException,
            // and the type index entry may already have been added by then.
            DeviceTypesBasedOnHardwareTypeId.Add(devType.HardwareTypeId, devType);

            foreach (IDeviceType devTypeVariant in devType.GetDeviceTypeVariants())
            {
                // The base type's flag decides, so either every variant of a type is added or none
                // is, regardless of each variant's own flag.
                if(devType.SupportsInternetUpdate)
                    DeviceTypesSupportingInternetUpdate.Add(devTypeVariant);

            }
        }

        public IDeviceType GetDeviceType(Type type)
        {
            IDeviceType devTypeBase;
            DeviceTypesBasedOnType.TryGetValue(type, out devTypeBase);
            return devTypeBase;
        }

        public IDeviceType GetDeviceType(ScanInformationVar scanInformationVar)
        {
            IDeviceType devTypeBase;
            // The id is formatted with the invariant culture so keys match regardless of the
            // current culture. An unknown id returns null instead of calling GetDeviceTypeVariant.
            DeviceTypesBasedOnHardwareTypeId.TryGetValue(scanInformationVar.HardwareTypeId.ToString(CultureInfo.InvariantCulture), out devTypeBase);
            return devTypeBase != null ? devTypeBase.GetDeviceTypeVariant(scanInformationVar) : null;
        }
        
        public List<IDeviceType> GetDeviceTypes(bool supportsInternetUpdate)
        {
            // Returns a copy, so callers can change the list without touching the factory's state.
            return supportsInternetUpdate ? new List<IDeviceType>(DeviceTypesSupportingInternetUpdate) : GetDeviceTypes();
        }

        public List<IDeviceType> GetDeviceTypes()
        {
            return new List<IDeviceType>(DeviceTypesBasedOnHardwareTypeId.Values);
        }

        public List<IDeviceType> GetDeviceTypesWithVariants(bool supportsInternetUpdate)
        {
            var devTypes = new List<IDeviceType>();
            foreach (var devType in GetDeviceTypes())
            {
                foreach (var devTypeVariant in devType.GetDeviceTypeVariants())
                {

                    // With true, only variants whose own SupportsInternetUpdate is set are
                    // collected; with false, every variant of every type is collected.
                    if (supportsInternetUpdate && devTypeVariant.SupportsInternetUpdate)
                        devTypes.Add(devTypeVariant);
                    if (!supportsInternetUpdate)
                        devTypes.Add(devTypeVariant);



                }
            }
            return devTypes;
        }

        public List<IDeviceType> GetScanableDevices(IDeviceTypeFilter deviceTypeFilter)
        {
            var devTypes = new List<IDeviceType>();
            foreach (var devType in DeviceTypesBasedOnHardwareTypeId)
            {
       
                var devTypeBase = devType.Value;
                // When a filter is given, it replaces the IsScanable check; reserved or invisible
                // types are excluded either way.
                if (deviceTypeFilter != null)
                {
                     if ((deviceTypeFilter.ScanForDevice(devTypeBase)) && (!devTypeBase.IsReserved) && (devTypeBase.IsVisible))
                        devTypes.Add(devTypeBase);
                }
                else
                {
                    if ((!devTypeBase.IsReserved) && (devTypeBase.IsVisible) && (devTypeBase.IsScanable))
                        devTypes.Add(devTypeBase);
                }
            }
            return devTypes;
        }
        
        public List<IDeviceType> GetRecoverableDevices()
        {
            var devTypes = new List<IDeviceType>();
            foreach (var devType in DeviceTypesBasedOnHardwareTypeId)
            {
                var devTypeBase = devType.Value;
                // Recovery support is queried with a null argument, as are the firmware checks in
                // the menu methods below.
                if ((!devTypeBase.IsReserved) && (devTypeBase.IsVisible) && (devTypeBase.IsRecoveryPossible(null)))
                    devTypes.Add(devTypeBase);
            }
            return devTypes;
        }


        public virtual string[] GetFirmwareWizardMenus(IEditorServiceProvider serviceProvider, IDeviceTypeFilter deviceTypeFilter)
        {
            var menus = new List<string>();

            foreach (var devType in GetDeviceTypes())
            {
                // A type's name is listed only if downloads are enabled, the type is not reserved,
                // and both firmware checks pass.
                if ((devType.EnableFirmwareDownload) && (!devType.IsReserved) && (devType.IsFirmwareDownloadPossible(null)) && (devType.IsVisibleInFwWizard(null)))
                    menus.Add(devType.HardwareTypeName);
            }
            return menus.ToArray();
        }

        public virtual string[] GetRecoveryMenus(IEditorServiceProvider serviceProvider, IDeviceTypeFilter deviceTypeFilter)
        {
            var menus = new List<string>();
            foreach (var devType in GetDeviceTypes())
            {
                // Unlike GetRecoverableDevices, this does not check visibility, so an invisible
                // type can still appear in the recovery menu.
                if (devType.EnableFirmwareDownload && !devType.IsReserved && devType.IsRecoveryPossible(null))
                    menus.Add(devType.HardwareTypeName);
            }
            return menus.ToArray();
        }
    }
}
