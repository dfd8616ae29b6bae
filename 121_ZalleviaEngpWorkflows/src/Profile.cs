namespace Zallevia.Engp.Workflows
{
    /// <summary>
    /// Represents an ENGP profile which consists of a set of methods.
    /// </summary>
    public class Profile
    {
       
        /// <summary>
        /// The unique identifier of the profile.
        /// </summary>
        public uint Id { get; set; }

        /// <summary>
        /// A human readable name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The list of supported methods. Numbers are equal to their method index. Methods are zeroterminated list of 32-bit words.
        /// </summary>
        public uint[] SupportedMethods { get; set; }
    }
}
