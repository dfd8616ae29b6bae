namespace Zallevia.Plugin.CPX_AP.Interfaces.Data.Factories
{
    /// <summary>
    /// Interface for the terminal module device factory.
    /// </summary>
    public interface ITerminalModuleDeviceFactory
    {
        /// <summary>
        /// Adds a terminal module device.
        /// </summary>
        /// <param name="orderCode">The order code.</param>
        /// <param name="index">The target index.</param>
        void AddTerminalModule(string orderCode, int? index);
    }
}
