using Zallevia.ComponentData.Contract;

namespace Zallevia.Plugin.IOLink.Interfaces
{
    /// <summary>
    /// A manager for the IO-Link master.
    /// </summary>
    public interface IIOLinkMasterManager
    {
        /// <summary>
        /// Gets the IO-Link master.
        /// </summary>
        IEngineeringComponent IOLinkMaster { get; }
    }
}
