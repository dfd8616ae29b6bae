/*
 * Returns the applications of a firmware image as a list, and is disposable.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.Scan.GenericUnicast.Firmware.Data
{
    public interface IFirmware : IDisposable
    {
        List<Application> GetApplications();
    }
}
