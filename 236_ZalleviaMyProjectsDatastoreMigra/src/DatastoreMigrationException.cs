/*
 * Exception for failed migrations, schema creation or history writes, carrying an optional
 * integrity flaw code. Every constructor sets the code to NoErrors, so a caller that needs a
 * different code sets the property afterwards, as CheckForIntegrity does with an object
 * initializer.
 */
using System;

namespace Zallevia.MyProjects.Datastore.Migration
{
    public sealed class DatastoreMigrationException : Exception
    {
        public DatastoreMigrationException() : base("Unable to migrate datastore.")
        {
            DatastoreIntegrityFlaw = DatastoreIntegrityFlawType.NoErrors;
        }

        public DatastoreMigrationException(string message) : base(message)
        {
            DatastoreIntegrityFlaw = DatastoreIntegrityFlawType.NoErrors;
        }

        public DatastoreMigrationException(string message, Exception innerException) : base(message, innerException)
        {
            DatastoreIntegrityFlaw = DatastoreIntegrityFlawType.NoErrors;
        }

        public DatastoreIntegrityFlawType DatastoreIntegrityFlaw { get; set; }
    }
}
