/*
 * Declares a contract that reads a stream into a list of engineering component data, returning a
 * success flag and an out exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Zallevia.ComponentData.Contract;
using Zallevia.Common.Contract;

namespace Zallevia.ToolSuite.XpdImporter
{
    public interface IImporter
    {
        bool TryCreateComponentInformation(Stream inputStream, out IList<EngineeringComponentData> resultData, out Exception exception);
    }
}
