namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Managed library identified by Title, Company and Version. Company can be null, so
    /// comparisons must allow null. Dependencies lists the libraries this library references, as
    /// strings.
    /// </summary>
    public interface ICdsManagedLibrary
    {
        /// <summary>
        /// Gets the name of the display.
        /// </summary>
        /// <value>
        /// The name of the display.
        /// </value>
        string DisplayName { get; }

        /// <summary>
        /// Gets the library title.
        /// </summary>
        /// <value>
        /// The title.
        /// </value>
        string Title { get; }

        /// <summary>
        /// Gets the library company name. May be null for core libraries.
        /// </summary>
        /// <value>
        /// The company.
        /// </value>
        string Company { get; }

        /// <summary>
        /// Gets the version.
        /// </summary>
        /// <value>
        /// The version.
        /// </value>
        System.Version Version { get; }

        /// <summary>
        /// Gets the default namespace.
        /// </summary>
        /// <value>
        /// The default namespace.
        /// </value>
        string DefaultNamespace { get; }

        /// <summary>
        /// Gets the dependencies.
        /// </summary>
        /// <value>
        /// The dependencies.
        /// </value>
        string[] Dependencies { get; }
    }
}
