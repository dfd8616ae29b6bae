/*
 * Abstract base for the CPX device types. It passes every constructor argument unchanged to
 * DeviceBase and adds the CPX category after the categories from the base class. It also reports
 * X/F/M-Net configuration as supported for any device passed in.
 */
using System.Collections.Generic;
using Zallevia.Interfaces.DeviceCommunication;
using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan.GenericUnicast.Devices
{
    /// <summary>
    /// DeviceCPX.
    /// </summary>
    public abstract class DeviceCPX : DeviceBase
    {
        #region Constructors

        protected DeviceCPX(ICommandManager commandManager, string hardwareTypeId, System.Guid guid,
                   string hardwareTypeName, IScanHandler scanHandler,
                   List<ProductInfo> productInfos)
            : base(commandManager, hardwareTypeId, guid, hardwareTypeName, scanHandler, productInfos)
        {
        }

        #endregion

        #region Properties

        protected override void AppendCategories(List<DeviceCategory> catList)
        {
            base.AppendCategories(catList);

            // CPX is added after base.AppendCategories has run, so it follows the inherited
            // entries in catList.
            catList.Add(DeviceCategory.CPX);
        }

        /// <summary>
        /// Indicates if the the device supports X/F/M-Net configuration.
        /// </summary>
        /// <param name="device">device</param>
        public override bool IsFMTConfigurable(ScanInformationVar device)
        {
            // The device argument is not inspected, so derived types get true unless they override
            // this.
            return true;
        }

        #endregion
    }

}
