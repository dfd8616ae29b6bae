/*
 * Firmware repository that also returns a firmware's content as an IBuffer by GUID and exposes
 * EnsureHash.
 */
using System;
using Zallevia.MyProjects.Datastore.Entities;
using Zallevia.ToolSuite.SDK.Data;

namespace Zallevia.MyProjects.Datastore.Repositories
{
    public interface IFirmwareRepository : IRepository<FirmwareEntity>
    {
        IBuffer GetFirmware(Guid guid);
        void EnsureHash();
    }
}
