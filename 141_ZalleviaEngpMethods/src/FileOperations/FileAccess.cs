namespace Zallevia.Engp.Methods.FileOperations
{
    /// <summary>
    /// Defines, if a file is accessed for reading or for writing.
    /// </summary>
    public enum FileAccess : ushort
    {
        /// <summary>
        /// The underlying ushort values are the values sent to the device, so they must not be
        /// renumbered.
        /// </summary>
        Read = 0,
        Write = 1
    }
}
