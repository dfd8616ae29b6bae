using System;

namespace Zallevia.Tool.Common.EventArgs
{
    /// <summary>
    /// Data event args.
    /// </summary>
    public class DataEventArgs : System.EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataEventArgs"/> class.
        /// </summary>
        /// <param name="data">The data.</param>
        public DataEventArgs(object data)
        {
            // Data is stored as given; null is accepted.
            Data = data;
        }
        
        /// <summary>
        /// Gets the data.
        /// </summary>
        /// <value>The data.</value>
        public object Data { get; }
    }
    
    /// <summary>
    /// Data event args.
    /// </summary>
    public class DataEventArgs<TType> : System.EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataEventArgs{TType}"/> class.
        /// </summary>
        /// <param name="data">The data.</param>
        public DataEventArgs(TType data)
        {
            // The typed variant lets handlers read Data without casting.
            Data = data;
        }

        /// <summary>
        /// Gets the data.
        /// </summary>
        /// <value>The data.</value>
        public TType Data { get; }
    }
}
