namespace Zallevia.MyProjects.Datastore
{
    using NHibernate.Cfg;

    /// <summary>
    /// Represents a repository factory.
    /// </summary>
    public interface IRepositoryFactory
    {
        /// <summary>
        /// Gets the configuration.
        /// </summary>
        /// <value>The configuration.</value>
        Configuration Configuration { get; }

        /// <summary>
        /// Gets the repository for type <typeparamref name="T"/>.
        /// </summary>
        T GetRepository<T>();
    }
}
