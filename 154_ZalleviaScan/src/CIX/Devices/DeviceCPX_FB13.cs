/*
 * Concrete device type for one fieldbus node. It fixes the hardware type id, name and GUID passed
 * to the base, and sets the code, subcode and protocol name that the firmware handler sends or
 * compares when it connects. It replaces the base firmware extension with its own, so handlers
 * created for it open that file type. It also limits firmware download to RS232 and adds a
 * fieldbus category after the base categories.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Zallevia.Scan.Communication;
using Zallevia.Scan.Firmware;

namespace Zallevia.Scan.CIX.Devices
{
    public class DeviceCPX_FB13 : DeviceBase
    {
        public const string ID = "8c4680e2-411e-400a-b7c8-c5ee7dba9d10";

        public DeviceCPX_FB13(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, "1", new Guid(ID), "CPX-FB13", scanHandler)
        {
            // These values go to the connect call, and the protocol name is compared with what the
            // device reports, so changing them changes which devices are accepted.
            Code = 202;
            SubCode = 0;
            ProtocolName = "Profibus DPV1";
        }

        #region Properties

        public override bool SupportsInternetUpdate => true;

        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            return new List<string> { "fb13f" };
        }

        public override string GetPartNumber(ScanInformationVar device)
        {
            return "195740";
        }

        public override string GetIdentcode(ScanInformationVar device)
        {
            return "F13";
        }

        public override string GetDescription(ScanInformationVar device)
        {
            return "Fieldbus node Profibus DP";
        }

        /// <summary>
        /// A new read-only list is built on each call.
        /// </summary>
        protected override IList<InterfaceType> GetFirmwareDownloadInterfaceTypes()
        {
            return new ReadOnlyCollection<InterfaceType>(new List<InterfaceType>
                                                         {
                                                             RS232InterfaceType.Instance
                                                         });
        }

        protected override void AppendCategories(List<DeviceCategory> catList)
        {
            base.AppendCategories(catList);
            catList.Add(DeviceCategory.Fieldbus);
        }

        #endregion

    }
}
