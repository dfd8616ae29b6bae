/*
 * Component service for registering modules under a provider component name, adding in, out, IOCS
 * and IOPS ports to a SubmoduleAddress, and plugging or pulling submodules.
 */
namespace Arp.Io.ProfinetStack.Device.Services.Internal {

	using global::System;
	using global::System.Collections.Generic;
	using global::Arp.Base.Rsc.Commons.Services;
	using global::Arp.Io.ProfinetStack.System.Internal.Commons;

	[RscComponentService]
	unsafe public partial interface IModuleRegistrationService
	{
		/// <summary>
		/// Returns a ushort array for the given ModuleConfiguration array.
		/// </summary>
		[RscMethod ( 1 )]
		ushort[] AddModules ( [MaxStringSize ( 512 )] string providerComponent, ModuleConfiguration[] modules );
		[RscMethod ( 2 )]
		void AddOutDataPort ( SubmoduleAddress address, DataPortDescription port );
		[RscMethod ( 3 )]
		void AddInDataPort ( SubmoduleAddress address, DataPortDescription port );
		[RscMethod ( 4 )]
		void AddIocsPort ( SubmoduleAddress address, [MaxStringSize ( 64 )] string portName );
		[RscMethod ( 5 )]
		void AddIopsPort ( SubmoduleAddress address, [MaxStringSize ( 64 )] string portName );
		/// <summary>
		/// submoduleIdentNumber is optional and defaults to 0.
		/// </summary>
		[RscMethod ( 6 )]
		void Plug ( SubmoduleAddress submoduleAddress, uint submoduleIdentNumber = 0 );
		[RscMethod ( 7 )]
		void Pull ( SubmoduleAddress submoduleAddress );
	}
}
