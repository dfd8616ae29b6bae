/*
 * Starts the shared project wizard limited to the recognised controller variants. Two nested
 * adapters forward device-description queries to Management. One filters the device catalogue
 * through IsCPX, and the other answers child-device support through Management.Supports. Execute
 * wires both into a new shared wizard, sets its title and returns whatever project that wizard
 * produces.
 */
using Zallevia.CoDeSys.Shared.ProjectWizard;
using _3S.CoDeSys.Core.Device;
using _3S.CoDeSys.DeviceObject;
using _3S.CoDeSys.Core;
using Zallevia.CPXCEC.Properties;
using Zallevia.CoDeSys.Management;

namespace Zallevia.CPXCEC
{
    [_3S.CoDeSys.Core.Components.TypeGuid("{0EFA2698-6C56-4826-BE23-3CAE8343A3BF}")]
    public class ProjectWizard : _3S.CoDeSys.Core.Objects.IProjectWizard
    {

        class DeviceCatalogueFilter : _3S.CoDeSys.DeviceObject.IDeviceCatalogueFilter
        {
            public bool Match(IDeviceDescription device)
            {
                return Management.IsCPX(device.DeviceIdentification);
            }
        }

        class DeviceCapability : Zallevia.CoDeSys.Management.IDeviceCapability
        {
            public DeviceSupport Supports(IDeviceDescription parentDevice, int type, string id)
            {
                // Only the parent's identification is passed on, so support depends solely on its
                // type code and id.
                return Management.Supports(parentDevice.DeviceIdentification, type, id);
            }
        }

        #region IProjectWizard Members

        /// <summary>
        /// A new shared wizard is built on each call, so no filter, capability or title carries
        /// over between runs.
        /// </summary>
        public IProject Execute(string stProjectName, string stProjectLocation)
        {
            Zallevia.CoDeSys.Shared.ProjectWizard.ProjectWizard pw = new Zallevia.CoDeSys.Shared.ProjectWizard.ProjectWizard();
            pw.DeviceFilter = new DeviceCatalogueFilter();
            pw.DeviceCapability = new DeviceCapability();
            pw.Title = Resources.WizardTitle;
            return pw.Execute( stProjectName, stProjectLocation );
        }

        #endregion
    }
}
