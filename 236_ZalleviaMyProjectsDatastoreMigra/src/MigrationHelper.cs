/*
 * Prepares the datastore before use and returns the NHibernate configuration for it. If the
 * database file does not exist, the CreateSchema step runs first from version 0.0, the resulting
 * version is saved, and backups are turned off because there is nothing worth copying. Then the
 * stored datastore version becomes the starting point, and every enabled migration with a newer
 * target runs in order. The saved version is updated only if a migration moved it forward. Any
 * failed step throws DatastoreMigrationException.
 */
using System.IO;
using Zallevia.MyProjects.Datastore.Session;
using NHibernate.Cfg;
using System;

namespace Zallevia.MyProjects.Datastore.Migration
{
    public static class MigrationHelper
    {
        public static NHibernate.Cfg.Configuration ConfigDatastore(string databasePath, string migrationsFolder, Version appVersion)
        {
            var cfg = SessionManager.BuildConfiguration(databasePath);
            if (cfg == null)
            {
                throw new InvalidDataException($"Unable to build a valid NHibernate configuration object.");
            }

            // The runner loads migration assemblies here, so a missing folder throws before any
            // database work.
            var migrationRunner = new MigrationRunner(new FileInfo(databasePath), migrationsFolder);

            if (!File.Exists(databasePath))
            {
                migrationRunner.UpgradeFrom = new Version(0, 0); // Fresh installation
                // RunByName also returns true when no enabled step has this name, so a missing
                // CreateSchema step is not reported as an error here.
                if (!migrationRunner.RunByName("CreateSchema"))
                {
                    throw new DatastoreMigrationException($"Unable to create initial datastore schema.");
                }

                VersionProvider.InitProvider(cfg);
                VersionProvider.SaveOrUpdate(appVersion, migrationRunner.LastUpgradedVersion);

                // Make sure we don't create a backup
                migrationRunner.CreateBackupWhenMigrate = false;
            }

            VersionProvider.InitProvider(cfg);
            var datastoreVersion = VersionProvider.Get();
            // A missing version record is treated as 0.0, so every enabled migration is eligible.
            migrationRunner.UpgradeFrom = datastoreVersion != null ? datastoreVersion.DatastoreVersion : new Version(0, 0);

            // Perform the actual migration if needed
            if (!migrationRunner.Run())
            {
                throw new DatastoreMigrationException($"Failed after upgrading to version '{migrationRunner.LastUpgradedVersion}'.");
            }

            // Update the app version when needed
            if (migrationRunner.LastUpgradedVersion > migrationRunner.UpgradeFrom)
            {
                VersionProvider.SaveOrUpdate(appVersion, migrationRunner.LastUpgradedVersion);
            }

            return cfg;
        }
    }
}
