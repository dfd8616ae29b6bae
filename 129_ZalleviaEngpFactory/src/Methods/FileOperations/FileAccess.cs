namespace Zallevia.Engp.Factory.Methods.FileOperations
{
    /// <summary>
    /// File access settings setup as defined in Engp, used in 'open' when calling a FileView method.
    /// </summary>
    public enum FileAccess : ushort
    {
        /// <summary>
        /// The read file access settings
        /// </summary>
        Read = 0,

        /// <summary>
        /// The write file access settings
        /// </summary>
        Write = 1,
    }
}
