namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement
{
    #region Using directives

    using System.Collections.Generic;

    #endregion

    /// <summary>
    ///   Contains information on a certain trace channel. For example this class manages the
    ///   obtained trace log values from the controller.
    /// </summary>
    public class TraceChannel
    {
        /// <summary>
        ///   Gets the source value where the log values were taken.
        /// </summary>
        public uint Source { get; private set; }

        /// <summary>
        ///   Gets or sets the data type of the trace source.
        /// </summary>
        /// <value>The type of the trace data.</value>
        public byte DataType { get; set; }

        /// <summary>
        ///   Gets or sets the value mask of the source. For example bit[0|1] for every Timer cycle.
        /// </summary>
        /// <value>The mask value.</value>
        public uint Mask { get; set; }

        /// <summary>
        ///   The values data field.
        /// </summary>
        private readonly List<uint> _values = new List<uint>(); // values

        /// <summary>
        ///   Gets the logged Values as an array.
        /// </summary>
        public uint[] Values
        {
            get
            {
                // Each call returns a new copy. Changing the array doesn't affect the channel, and
                // repeated reads in a loop allocate every time.
                return this._values.ToArray();
            }
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref="TraceChannel" /> class.
        /// </summary>
        /// <param name="source">The index.</param>
        public TraceChannel(uint source)
        {
            // Source is set only here and can't change later.
            this.Source = source;
        }

        /// <summary>
        ///   Adds a value to the values. This is used to collect all logged values while geting the trace.
        /// </summary>
        /// <param name="value">The value to be added.</param>
        public void AddValue(uint value)
        {
            // Values are kept in the order they were added, with no limit and duplicates retained.
            this._values.Add(value);
        }
    }
}
