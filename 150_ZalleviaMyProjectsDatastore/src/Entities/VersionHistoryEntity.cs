/*
 * Migration history record holding name, author, description, date, version range, backup path,
 * outcome and exception text. Each instance gets a new GUID Id and stores its versions as strings.
 */
using System;
using Zallevia.MyProjects.Datastore.Session;

namespace Zallevia.MyProjects.Datastore.Entities
{
	public class VersionHistoryEntity : EntityBase
	{
        private string versionFrom;
        private string versionTo;

        public VersionHistoryEntity()
		{
			Id = Guid.NewGuid().ToString();
		}

        public virtual string Name { get; set; }

        public virtual string Author { get; set; }

        public virtual string Description { get; set; }

        public virtual DateTime MigrationDate { get; set; }

        public virtual Version VersionFrom
        {
            get
            {
                // Parses on each read, so reading before VersionFrom is set throws, and the setter
                // throws on a null value.
                return Version.Parse(versionFrom);
            }
            set
            {
                versionFrom = value.ToString();
            }
        }

        public virtual Version VersionTo
        {
            get
            {
                // Follows the same parse rules as VersionFrom.
                return Version.Parse(versionTo);
            }
            set
            {
                versionTo = value.ToString();
            }
        }

        public virtual string BackupPath { get; set; }

        public virtual bool Success { get; set; }

        public virtual string Exception { get; set; }
    }
}
