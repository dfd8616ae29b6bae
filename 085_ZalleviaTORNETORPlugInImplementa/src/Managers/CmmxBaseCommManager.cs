// Written for this build from its callers: the CMMX plug-in creates it (CreateCommManager), the data manager runs the
// TORNETOR control methods through it with their own timeout (ExecuteMethodSync), and the CMMS-ST plug-in (194) derives
// from it and checks the firmware when going online (IsFirmwareCompatible). The first commit holds no declaration.
// The methods come from the plug-in's channel file (Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Channel.xml beside
// the assembly, loaded by the drives base); the device is reached over TCP at the interface settings' address.
using System;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Exceptions;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers
{
    /// <summary>
    /// The communication of a CMMX plug-in: going online checks the firmware and the device's configuration against the
    /// project's; the methods run through the drives base.
    /// </summary>
    public class CmmxBaseCommManager : DrivesCommManager
    {
        private readonly CmmxBasePlugIn _plugin;

        public CmmxBaseCommManager(CmmxBasePlugIn plugin)
        {
            if (plugin == null) throw new ArgumentNullException("plugin");
            _plugin = plugin;
        }

        protected ICMMXBaseVarsT Params
        {
            get { return _plugin.DataManager.Params; }
        }

        protected CMMXBaseTranslationTable Translations
        {
            get { return _plugin.DataManager.Translations; }
        }

        /// <summary>
        /// Runs the method of the name and waits at most the timeout (ms); a failure throws
        /// CommunicationMethodExecutionException.
        /// </summary>
        public SyncMethodCallResult ExecuteMethodSync(string methodName, int timeout)
        {
            SyncMethodCallResult result = ExecuteSyncCustomMethod(GetCommunicationMethod(methodName), timeout);
            if (!result.Success)
            {
                OnMethodFailed(methodName, result);
                throw new CommunicationMethodExecutionException(methodName + ": " + result.ErrorDescription.Description);
            }
            return result;
        }

        /// <summary>Whether the device's firmware can be used (the base takes every firmware).</summary>
        protected virtual bool IsFirmwareCompatible()
        {
            return true;
        }

        protected override bool IsPluginVersionCompatible()
        {
            return base.IsPluginVersionCompatible() && IsFirmwareCompatible();
        }

        /// <summary>
        /// Reads the device's information (hardware and firmware versions, serial numbers: the channel file's
        /// ReadDeviceInformation, where it has one); a device that does not answer it is left.
        /// </summary>
        protected override bool IsDeviceConfigurationValid()
        {
            if (!base.IsDeviceConfigurationValid()) return false;
            return MethodList["ReadDeviceInformation"] == null || ExecuteSyncMethod("ReadDeviceInformation").Success;
        }
    }
}
