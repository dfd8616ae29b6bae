/*
 * Version record that pairs a suite version with a datastore version. Both are stored as strings
 * and parsed on each read, falling back to 0.0 when missing or unparseable. CompareTo returns a
 * status code telling which side needs an update, not a sort order.
 */
using System;
using System.Text;

namespace Zallevia.MyProjects.Datastore.Entities
{
    public class VersionEntity : EntityBase, IComparable<VersionEntity>, IEquatable<VersionEntity>
    {
        protected string suiteVersion;
        protected string datastoreVersion;

        public VersionEntity()
        {
            // Every instance gets the same fixed Id, so all version records share one key.
            Id = "DD046B93-C3B6-4BD0-B2B8-036B4EFB31E3";
        }

        public virtual Version SuiteVersion
        {
            get
            {
                Version v;

                if (!Version.TryParse(suiteVersion, out v))
                {
                    v = new Version(0, 0);
                }

                return v;
            }
            set
            {
                suiteVersion = value.ToString();
            }
        }

        public virtual Version DatastoreVersion
        {
            get
            {
                Version v;

                if (!Version.TryParse(datastoreVersion, out v))
                {
                    v = new Version(0, 0);
                }

                var minVersion = new Version(v.Major, v.Minor, 0, 0);

                if (v < minVersion)
                {
                    v = minVersion;
                }

                return v;
            }
            set
            {
                datastoreVersion = value.ToString();
            }
        }

        /// <summary>
        /// Codes: -1 both newer, 0 both equal, 1 both older, 2 only the suite older, 3 only the
        /// datastore older. Mixed cases fall through to int.MinValue, for example suite 2.0 against
        /// 1.0 with equal datastores. other must be non-null.
        /// </summary>
        public virtual int CompareTo(VersionEntity other)
        {
            var result = int.MinValue;

            if (SuiteVersion > other.SuiteVersion && DatastoreVersion > other.DatastoreVersion)
            {
                // Suits and Datastore are newer than other → Up to date
                result = -1;
            }
            else if (SuiteVersion == other.SuiteVersion && DatastoreVersion == other.DatastoreVersion)
            {
                // Suite and Datastore are equal to other → Up to date
                result = 0;
            }
            else if (SuiteVersion < other.SuiteVersion && DatastoreVersion < other.DatastoreVersion)
            {
                // Suite and Datastore are older than other → Suite and Datastore update
                result = 1;
            }
            else if (SuiteVersion < other.SuiteVersion && DatastoreVersion >= other.DatastoreVersion)
            {
                // Suite is older than other → Suite update
                result = 2;
            }
            else if (SuiteVersion >= other.SuiteVersion && DatastoreVersion < other.DatastoreVersion)
            {
                // Datastore is older than other → Datastore update
                result = 3;
            }

            return result;
        }

        public virtual bool Equals(VersionEntity other)
        {
            // A null other gives false, since a parsed Version never equals null.
            return (SuiteVersion == other?.SuiteVersion && DatastoreVersion == other?.DatastoreVersion);
        }

        public override string ToString()
        {
            var sb = new StringBuilder();

            sb.Append("{\"suiteVersion\": \"").Append(SuiteVersion).Append("\",");
            sb.Append("\"datastoreVersion\": \"").Append(DatastoreVersion).Append("\"}");

            return sb.ToString();
        }
    }
}
