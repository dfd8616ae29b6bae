/*
 * Runs the shared project wizard with two nested adapters that route catalogue filtering and
 * child-device capability queries to Management. The wizard therefore offers only the recognised
 * parent devices and their permitted children. Execute sets the filter, capability and title
 * before running, then returns the wizard's project.
 */
using _3S.CoDeSys.DeviceObject;
using Zallevia.CDPX.Properties;
using System;
using Zallevia.CoDeSys.Management;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core.Device;
using Zallevia.CoDeSys.Shared.ProjectWizard;

namespace Zallevia.CDPX
{
	[TypeGuid( "{BD5D854B-C218-4BA2-9193-2D138BD2D2B1}" )]
	public class ProjectWizard : IProjectWizard
	{
		public IProject Execute( String stProjectName, String stProjectLocation )
		{
			Zallevia.CoDeSys.Shared.ProjectWizard.ProjectWizard pw = new
                Zallevia.CoDeSys.Shared.ProjectWizard.ProjectWizard
			{
				DeviceFilter = new DeviceCatalogueFilter(),
				DeviceCapability = new DeviceCapability(),
				Title = Zallevia.CDPX.Properties.Resources.WizardTitle,
			};
        

			return pw.Execute( stProjectName, stProjectLocation );
		}

		/// <summary>
		/// Match is true only for descriptions whose identification passes Management.IsCDPX.
		/// </summary>
		class DeviceCatalogueFilter : IDeviceCatalogueFilter
		{
			public bool Match( IDeviceDescription device )
			{
				return Management.IsCDPX(device.DeviceIdentification);
			}
		}

		class DeviceCapability : IDeviceCapability
		{
			public DeviceSupport Supports( IDeviceDescription parentDevice, int type, String id )
			{
				// The child id is passed along, but Management.Supports decides on the parent and
				// the type alone.
				return Management.Supports(parentDevice.DeviceIdentification, type, id);
			}
		}
	}
}
