/*
 * Supplies an NHibernate session factory and takes optional string arguments.
 */
using NHibernate;

namespace Zallevia.MyProjects.Datastore.Session
{
    public interface ISessionManager
    {
        ISessionFactory GetFactory(params string[] args);
    }
}
