/*
 * Result codes for datastore integrity checks: negative for unknown errors, zero for none,
 * positive for specific flaws.
 */
namespace Zallevia.MyProjects.Datastore.Migration
{
    public enum DatastoreIntegrityFlawType
    {
        UnknownError = -1,

        NoErrors = 0, // ok
        MissingDatabaseFile = 1, // no datastore
        EmptyDatabaseFile = 2,
        FileCorruptOrNoSqlite = 3,

        OneOrMoreTablesMissing = 4,
        OneOrMoreColumnsMissing = 5,
        Timeout = 6
    }
}
