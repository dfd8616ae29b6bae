/*
 * Five migration classes, each tagged with a Migration attribute that pairs its type name with a
 * descriptor, and each running its step by passing the connection string, the descriptor's DDL
 * path and the backup flag to the inherited RunSql. Every IMigration member is implemented
 * explicitly and forwards to the same-named MigrationBase member, so the interface view and the
 * base class share one state. Ordering between migrations comes only from the base CompareTo, not
 * from the order the classes appear here. System is imported for Version and IComparable<T>.
 */
using System;

namespace Zallevia.MyProjects.Datastore.Migration.Migrations
{

	/// <summary>
	/// nameof ties the attribute's name argument to the class name, so renaming the class keeps
	/// them in step; the descriptor argument selects the DDL this step runs.
	/// </summary>
	[Migration(nameof(V11_to_V12_UpdateToV12), Migrations.Descriptor._11._12._DESG010SR769578_8012FakeSendToAutostore_KFe)]
	public sealed class V11_to_V12_UpdateToV12 : MigrationBase, IMigration
	{
		/// <summary>
		/// Returns whatever RunSql reports; backupNeeded defaults to true, so a caller that omits
		/// it asks RunSql for a backup.
		/// </summary>
		public bool Execute(string connectionString, bool backupNeeded = true)
		{
			return base.RunSql(connectionString, Descriptor.DdlPath, backupNeeded);
		}

		/// <summary>
		/// These members are reachable only through an IMigration reference, and the setter writes
		/// the base property, so a change made through either view is seen by both.
		/// </summary>
		string IMigration.Name
		{
			get { return base.Name; }
			set { base.Name = value; }
		}

		bool IMigration.Enabled
		{
			get { return base.Enabled; }
			set { base.Enabled = value; }
		}

		Version IMigration.VersionTo
		{
			get { return base.VersionTo; }
			set { base.VersionTo = value; }
		}

		Version IMigration.VersionFrom
		{
			get { return base.VersionFrom; }
			set { base.VersionFrom = value; }
		}

		/// <summary>
		/// Sorting IMigration instances places this class wherever MigrationBase's comparison puts
		/// it.
		/// </summary>
		int IComparable<IMigration>.CompareTo(IMigration other)
		{
			return base.CompareTo(other);
		}
	}
	/// <summary>
	/// Same shape as the step above; only the class name and descriptor differ, and they are all
	/// that tells one migration from another here.
	/// </summary>
	[Migration(nameof(V10_to_V11_UpdateToV11), Migrations.Descriptor._10._11._DESG010SR769553_8012AutostoreErrorChecking_KFe)]
	public sealed class V10_to_V11_UpdateToV11 : MigrationBase, IMigration
	{
		public bool Execute(string connectionString, bool backupNeeded = true)
		{
			return base.RunSql(connectionString, Descriptor.DdlPath, backupNeeded);
		}

		string IMigration.Name
		{
			get { return base.Name; }
			set { base.Name = value; }
		}

		bool IMigration.Enabled
		{
			get { return base.Enabled; }
			set { base.Enabled = value; }
		}

		Version IMigration.VersionTo
		{
			get { return base.VersionTo; }
			set { base.VersionTo = value; }
		}

		Version IMigration.VersionFrom
		{
			get { return base.VersionFrom; }
			set { base.VersionFrom = value; }
		}

		int IComparable<IMigration>.CompareTo(IMigration other)
		{
			return base.CompareTo(other);
		}
	}
	/// <summary>
	/// Has the same Execute body as the upgrades; what it creates is decided entirely by the
	/// descriptor's DDL.
	/// </summary>
	[Migration(nameof(V00_to_V10_CreateSchema), Migrations.Descriptor._00._10._DESG010SR769522_8012CreateSchema_KFe)]
	public sealed class V00_to_V10_CreateSchema : MigrationBase, IMigration
	{
		public bool Execute(string connectionString, bool backupNeeded = true)
		{
			return base.RunSql(connectionString, Descriptor.DdlPath, backupNeeded);
		}

		string IMigration.Name
		{
			get { return base.Name; }
			set { base.Name = value; }
		}

		bool IMigration.Enabled
		{
			get { return base.Enabled; }
			set { base.Enabled = value; }
		}

		Version IMigration.VersionTo
		{
			get { return base.VersionTo; }
			set { base.VersionTo = value; }
		}

		Version IMigration.VersionFrom
		{
			get { return base.VersionFrom; }
			set { base.VersionFrom = value; }
		}

		int IComparable<IMigration>.CompareTo(IMigration other)
		{
			return base.CompareTo(other);
		}
	}
	
	// a special migration (drops datastore if exists)
	[Migration(nameof(V00_DropDatastore), Migrations.Descriptor._00._0_DESG010SR778283DROPDATASTORE_FFu)]
	public sealed class V00_DropDatastore : MigrationBase, IMigration
	{
		/// <summary>
		/// Goes through the same RunSql call as the other steps, including the optional backup, so
		/// the drop gets no separate handling in this class.
		/// </summary>
		public bool Execute(string connectionString, bool backupNeeded = true)
		{
			return base.RunSql(connectionString, Descriptor.DdlPath, backupNeeded);
		}

		string IMigration.Name
		{
			get { return base.Name; }
			set { base.Name = value; }
		}

		bool IMigration.Enabled
		{
			get { return base.Enabled; }
			set { base.Enabled = value; }
		}

		Version IMigration.VersionTo
		{
			get { return base.VersionTo; }
			set { base.VersionTo = value; }
		}

		Version IMigration.VersionFrom
		{
			get { return base.VersionFrom; }
			set { base.VersionFrom = value; }
		}

		int IComparable<IMigration>.CompareTo(IMigration other)
		{
			return base.CompareTo(other);
		}
	}
	
	/// <summary>
	/// The version jump is carried only by the name and descriptor; the body matches the other
	/// steps.
	/// </summary>
	[Migration(nameof(V12_to_V21_UpdateToV21), Migrations.Descriptor._12._21._DESG010SR769737_8012A1Indexes_GBu)]
	public sealed class V12_to_V21_UpdateToV21 : MigrationBase, IMigration
	{
		public bool Execute(string connectionString, bool backupNeeded = true)
		{
			return base.RunSql(connectionString, Descriptor.DdlPath, backupNeeded);
		}

		string IMigration.Name
		{
			get { return base.Name; }
			set { base.Name = value; }
		}

		bool IMigration.Enabled
		{
			get { return base.Enabled; }
			set { base.Enabled = value; }
		}

		Version IMigration.VersionTo
		{
			get { return base.VersionTo; }
			set { base.VersionTo = value; }
		}

		Version IMigration.VersionFrom
		{
			get { return base.VersionFrom; }
			set { base.VersionFrom = value; }
		}

		int IComparable<IMigration>.CompareTo(IMigration other)
		{
			return base.CompareTo(other);
		}
	}
}
