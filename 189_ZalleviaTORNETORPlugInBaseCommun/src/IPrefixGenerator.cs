namespace Zallevia.TORNETOR.PlugInBase.Communication
{
    /// <summary>
    /// Interface for generating Ethernet command prefix
    /// </summary>
    public interface IPrefixGenerator
    {
        /// <summary>
        /// Generates ethernet prefix
        /// </summary>
        string GeneratePrefix();
    }
}
