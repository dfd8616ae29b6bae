/*
 * Creates new projects whose device choices are limited to the two controllers accepted by
 * Management. Execute sets up the shared wizard with a catalogue filter, a child-device check and
 * a title, then runs it with the given name and location. Both nested classes only forward to
 * Management.
 */
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.DeviceObject;
using Zallevia.CoDeSys.Management;
using Zallevia.CoDeSys.Shared.ProjectWizard;
using Zallevia.CPXECEC.Properties;

namespace Zallevia.CPXECEC
{
    [TypeGuid("{20D15CC9-50D1-4A4A-954F-CC8FE0A07E6E}")]
    public class ProjectWizard : IProjectWizard
    {
        /// <summary>
        /// Lets only devices whose identification passes Management.IsCPXE appear in the wizard's
        /// catalogue.
        /// </summary>
        private class DeviceCatalogueFilter : IDeviceCatalogueFilter
        {
            public bool Match(IDeviceDescription device)
            {
                return Management.IsCPXE(device.DeviceIdentification);
            }
        }
        /// <summary>
        /// Passes the parent's identification to Management.Supports, so child rules are kept only
        /// there.
        /// </summary>
        private class DeviceCapability : IDeviceCapability
        {
            public DeviceSupport Supports(IDeviceDescription parentDevice, int type, string id)
            {
                return Management.Supports(parentDevice.DeviceIdentification, type, id);
            }
        }
        /// <summary>
        /// Each call builds a new shared wizard and returns whatever project its Execute returns.
        /// </summary>
        public IProject Execute(string stProjectName, string stProjectLocation)
        {
            return new Zallevia.CoDeSys.Shared.ProjectWizard.ProjectWizard
            {
                DeviceFilter = new DeviceCatalogueFilter(),
                DeviceCapability = new DeviceCapability(),
                Title = Resources.WizardTitle,
            }.Execute(stProjectName, stProjectLocation);
        }
    }
}
