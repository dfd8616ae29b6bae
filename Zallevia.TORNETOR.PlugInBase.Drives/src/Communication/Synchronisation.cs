// Written for this build from their callers (the drive plug-ins' pages describe what their upload and download moves;
// the synchronisation compares the plug-in's and the device's values through them): the first commit holds no
// declaration.
using System;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInBase.Drives.Communication
{
    /// <summary>A unit of a page's synchronisation: the variables of a control and how they are shown.</summary>
    public class SynchronisationUnit
    {
        /// <summary>The text of the unit (its label) in the synchronisation dialog.</summary>
        public virtual string GetTranslation(DrivesPlugin plugin)
        {
            return string.Empty;
        }

        /// <summary>The plug-in's value as shown.</summary>
        public virtual string GetDisplayValue(DrivesPlugin plugin)
        {
            return string.Empty;
        }

        /// <summary>The device's value as shown.</summary>
        public virtual string GetDeviceValue(DrivesPlugin plugin)
        {
            return string.Empty;
        }

        public virtual string GetDisplayValueDetails(DrivesPlugin plugin)
        {
            return string.Empty;
        }

        public virtual string GetDeviceValueDetails(DrivesPlugin plugin)
        {
            return string.Empty;
        }
    }
}

namespace Zallevia.TORNETOR.PlugInBase.Drives.Variables
{
    /// <summary>What a synchronisation does with a variable.</summary>
    public enum SyncAction
    {
        Download,
        Upload,
        AlwaysRefreshFromDevice
    }

    /// <summary>A variable of a synchronisation unit.</summary>
    public class SynchronizedVariable
    {
        public virtual string GetDisplayValue(DrivesPlugin plugin)
        {
            return string.Empty;
        }

        public virtual string GetDeviceValue(DrivesPlugin plugin)
        {
            return string.Empty;
        }
    }
}
