/*
 * Hands out each of the repositories and exposes the database version, creation date, directory
 * path and connection string. It is IDisposable, so callers should dispose it when they are done
 * with it. DeveloperMode and DatabaseInfo are its only settable members.
 */
using System;

namespace Zallevia.Drives.Configuration.Contract
{
	public interface IRepositoryFactory : IDisposable
	{
		string ControllerPattern { get; }
		Version DatabaseVersion { get; }
		DateTime DatabaseCreationDate { get; }
		string DatabaseDirectoryPath { get; }
		bool DeveloperMode { get; set; }
		string ConnectionString { get; }
		IDatabaseInfo DatabaseInfo { get; set; }

		IControllerRepository GetControllerRepository();
		IMotorRepository GetMotorRepository();
		IGearRepository GetGearRepository();
		IAxisRepository GetAxisRepository();
		IDriveSystemRepository GetDriveSystemRepository();

		IClutchRepository GetClutchRepository();
		IMountingKitRepository GetMountingKitRepository();

		IDeveloperModeRepository GetDeveloperModeRepository();

		IOmsSystemRepository GetOmsSystemRepository();
	}
}
