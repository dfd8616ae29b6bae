using System;
using System.Runtime.Serialization;

namespace Zallevia.TORNETOR.PlugInBase.Communication.PNUObjects
{

	/// <summary>
	/// The exception that is thrown when the path is not rooted
	/// </summary>
	[Serializable]
	public class PathRootedException : Exception
	{
		#region ctor
		/// <summary>
		/// Initializes a new instance of the <see cref="PathRootedException"/> class.
		/// </summary>
		public PathRootedException() : base() {}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="PathRootedException"/> class.
		/// </summary>
		/// <param name="message">Message</param>
		public PathRootedException(string message) : base(message) {}

        /// <summary>
        /// Initializes a new instance of the <see cref="PathRootedException"/> class.
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="ex">Inner exception</param>
        public PathRootedException(string message, Exception ex)
            : base(message, ex) { }
		#endregion
		
		#region ctorserzializer
		/// <summary>
		/// Use this constructor when you wish to override this behaviour.
		/// </summary>
		/// <param name="serializeInfo">.</param>
		/// <param name="streamingContext">.</param>
		protected PathRootedException(SerializationInfo serializeInfo, StreamingContext streamingContext) : base (serializeInfo, streamingContext)
		{
		}

		#endregion //serializeroverridings
	}

	/// <summary>
	/// The exception that is thrown when the plug-in does load the PNUObject file without 
	/// any PNUObjects ...
	/// </summary>
	[Serializable()]
	public class FirmWareSectionException : Exception
	{
		#region ctor
		/// <summary>
		/// Initializes a new instance of the <see cref="FirmWareSectionException"/> class.
		/// </summary>
		public FirmWareSectionException() : base() {}
		/// <summary>
		/// Initializes a new instance of the <see cref="FirmWareSectionException"/> class.
		/// </summary>
		/// <param name="message">Message</param>
		public FirmWareSectionException(string message) : base(message) {}
		/// <summary>
		/// Initializes a new instance of the <see cref="FirmWareSectionException"/> class.
		/// </summary>
		/// <param name="message">Message.</param>
		/// <param name="ex">The exception</param>
		public FirmWareSectionException(string message, Exception ex) : base(message, ex) {}
		#endregion
		
		#region ctorserzializer
		/// <summary>
		/// Use this constructor when you wish to override this behaviour.
		/// </summary>
		/// <param name="serializeInfo">.</param>
		/// <param name="streamingContext">.</param>
		protected FirmWareSectionException(SerializationInfo serializeInfo, StreamingContext streamingContext) : base (serializeInfo, streamingContext)
		{
		}

		#endregion //serializeroverridings
	}
	/// <summary>
	/// The exception that is thrown when an PNUObject-ID is not
	/// correct constructed ...
	/// </summary>
	[Serializable()]
	public class RegularExpressionPNUObjectIdException : Exception
	{
		#region ctor
		/// <summary>
		/// Initializes a new instance of the <see cref="RegularExpressionPNUObjectIdException"/> class.
		/// </summary>
		public RegularExpressionPNUObjectIdException() : base() {}
		/// <summary>
		/// Initializes a new instance of the <see cref="RegularExpressionPNUObjectIdException"/> class.
		/// </summary>
		/// <param name="message">Message.</param>		
		public RegularExpressionPNUObjectIdException(string message) : base(message) {}
        /// <summary>
        /// Initializes a new instance of the <see cref="RegularExpressionPNUObjectIdException"/> class.
        /// </summary>
        /// <param name="message">Message.</param>
        /// <param name="ex">The inner exception.</param>
        public RegularExpressionPNUObjectIdException(string message, Exception ex)
            : base(message, ex) { }
		#endregion
		#region ctorserzializer
		/// <summary>
		/// Use this constructor when you wish to override this behaviour.
		/// </summary>
		/// <param name="serializeInfo">.</param>
		/// <param name="streamingContext">.</param>
		protected RegularExpressionPNUObjectIdException(SerializationInfo serializeInfo, StreamingContext streamingContext) : base (serializeInfo, streamingContext)
		{
		}
		#endregion //serializeroverridings
	}
}
