namespace Zallevia.Plugin.CPX_AP.Interfaces.Logic
{
    /// <summary>The interface for the <see cref="CodesysEtherCatStartupParameterizationManager"/></summary>
    public interface ICodesysEtherCatStartupParameterizationManager
    {
        /// <summary>
        /// Initializes the communication managers
        /// </summary>
        /// <returns>True if initialization succeeded, else false.</returns>
        bool Initialize();
    }
}
