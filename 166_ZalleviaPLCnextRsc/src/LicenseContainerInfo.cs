/*
 * Immutable description of a license container, holding its name, container id, firm code and
 * CmActId exactly as given to the constructor.
 */
using System;

namespace Zallevia.PLCnext.Rsc
{
    public class LicenseContainerInfo
    {
        public LicenseContainerInfo(string name, string containerId, UInt32 firmCode, string cmActId)
        {
            Name = name;
            ContainerId = containerId;
            FirmCode = firmCode;
            CmActId = cmActId;
        }

        public string Name { get; }
        public string ContainerId { get; }
        public UInt32 FirmCode { get; }
        public string CmActId { get; }
    }
}
