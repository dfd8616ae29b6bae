// Written for this build from their callers (the drive plug-ins' parameter file creation reads a configuration of the
// drive system): the first commit holds no declaration.
using System;

namespace Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Data
{
    /// <summary>A drive configuration: the components chosen for a drive system.</summary>
    public class Configuration
    {
    }

    /// <summary>A motor/mounting kit/axis combination of a drive system.</summary>
    public class OmsSystem
    {
    }
}
