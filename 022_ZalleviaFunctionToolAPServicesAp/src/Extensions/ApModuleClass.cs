namespace Zallevia.FunctionTool.APServices.ApddHandling.Extensions
{
    /// <summary>
    /// Specifies the classification for an <see cref="ApModule"/>.
    /// </summary>
    public enum ApModuleClass : byte
    {
        /// <summary>
        /// Indicates that a module is a CEC module.
        /// Value: 50.
        /// </summary>
        CEC = 50,

        /// <summary>
        /// Indicates that a module is an Interface module.
        /// Value: 100.
        /// </summary>
        IE = 100,

        /// <summary>
        /// Indicates that a module is a Fieldbus module.
        /// Value: 150.
        /// </summary>
        FB = 150,

        /// <summary>
        /// Indicates that a module is a Slave module.
        /// Value: 200.
        /// </summary>
        Slave = 200
    }
}
