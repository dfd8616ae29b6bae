namespace Zallevia.Plugin.UI.Controls.CodesysEditor
{
    /// <summary>
    /// Raw Codesys connection to device description.
    /// </summary>
    public struct CodesysDeviceIdentification
    {
        /// <summary>
        /// Plain value holder with no checks; Id may be null, which the parsing helpers treat as a
        /// failed parse.
        /// </summary>
        public CodesysDeviceIdentification(int? type, string id, string version)
        {
            Type = type;
            Id = id;
            Version = version;
        }
        /// <summary>
        /// Codesys internal device type.
        /// </summary>
        public int? Type { get; set; }
        /// <summary>
        /// Device id containing bit arrays etc.
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// Codesys internal version number.
        /// </summary>
        public string Version { get; set; }
    }
}
