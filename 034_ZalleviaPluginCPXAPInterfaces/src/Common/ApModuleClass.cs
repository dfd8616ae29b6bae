namespace Zallevia.Plugin.CPX_AP.Interfaces.Common
{
   /// <summary>
    /// Provides module class of AP modules.
    /// <para>Info: This enum can be used if you need to determine the module class of an AP device, e.g: CEC Module.</para>
    /// </summary>
    public enum ApModuleClass : byte
    {
        /// <summary>
        /// Indicates CEC module.
        /// </summary>
        CEC = 50,
        /// <summary>
        /// Indicates IE.
        /// </summary>
        IE = 100,
        /// <summary>
        /// Indicates Fieldbus node (Fieldbus Node).
        /// </summary>
        FB = 150,
        /// <summary>
        /// Indicate Slave module (I/O- connection module).
        /// </summary>
        Slave = 200,
    }
}
