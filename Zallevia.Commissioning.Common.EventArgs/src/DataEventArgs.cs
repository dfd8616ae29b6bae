namespace Zallevia.Commissioning.Common.EventArgs
{
    // The same shape as the same-named class of Zallevia.Tool.Common.EventArgs (056), with the
    // members the commissioning code calls.

    /// <summary>
    /// Event arguments carrying one piece of data.
    /// </summary>
    public class DataEventArgs<TType> : System.EventArgs
    {
        public DataEventArgs(TType data)
        {
            Data = data;
        }

        /// <summary>
        /// Gets the data.
        /// </summary>
        public TType Data { get; }
    }
}
