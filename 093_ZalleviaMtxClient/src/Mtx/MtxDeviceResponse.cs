namespace Zallevia.MtxClient.Mtx
{
    /// <summary>
    /// Object which contains informations out of an MTx device response.
    /// </summary>
    class MtxDeviceResponse
    {
        #region Properties

        /// <summary>
        /// The requested index.
        /// </summary>
        public int Index { get; private set; }
        
        /// <summary>
        /// The requested value.
        /// </summary>
        public long Value { get; private set; }
        
        /// <summary>
        /// Indicates, whether the checksum of the device response is valid or not.
        /// </summary>
        public bool IsValid { get; private set; }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="MtxDeviceResponse" /> class.
        /// </summary>
        /// <param name="index">The requested index.</param>
        /// <param name="value">The requested value.</param>
        /// <param name="isValid">Indicates, whether the checksum of the device response is valid or not.</param>
        public MtxDeviceResponse(int index, long value, bool isValid)
        {
            // IsValid only reports the checksum result; callers must check it and the index before
            // using Value.
            Index = index;
            Value = value;
            IsValid = isValid;
        }
    }
}
