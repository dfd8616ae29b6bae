namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Provides descriptive data about a devices custom items.
    /// </summary>
    public interface ICdsCustomItem
    {
        /// <summary>
        /// Name of the custom item.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Data stored in the custom item.
        /// </summary>
        string Data { get; }
    }
}
