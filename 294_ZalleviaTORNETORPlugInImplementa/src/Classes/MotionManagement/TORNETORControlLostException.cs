using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement
{
    /// <summary>
    /// Indicates that TORNETOR has lost control
    /// </summary>
    [Serializable]
    public class TORNETORControlLostException : ExecuteMotionException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TORNETORControlLostException"/> class.
        /// </summary>
        public TORNETORControlLostException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TORNETORControlLostException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public TORNETORControlLostException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TORNETORControlLostException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        public TORNETORControlLostException(string message, System.Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TORNETORControlLostException"/> class.
        /// </summary>
        /// <param name="info">The information.</param>
        /// <param name="context">The context.</param>
        protected TORNETORControlLostException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }        
    }
}
