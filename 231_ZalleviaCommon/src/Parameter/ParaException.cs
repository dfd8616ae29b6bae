using System;

namespace Zallevia.Common.Parameter
{
	/// <summary>
	/// This Exception is thrown when somebody tries to create a parameter
	/// with a reference to an unknown type.
	/// Your application should handle this exception in a way the avoids
	/// this from happening 
	/// </summary>
	public class ParaException : Exception
	{
		/// <summary>
		/// default constructor
		/// </summary>
        public ParaException ( ) { }

		/// <summary>
		/// standard constructor
		/// </summary>
		/// <param name="message"></param>
        public ParaException ( string message ) : base ( message ) { }

		/// <summary>
		/// create exception from a base exception
		/// </summary>
		/// <param name="message">message</param>
		/// <param name="innerException">inner exception</param>
        public ParaException ( string message , Exception innerException ) : base ( message , innerException ) { }

        /// <summary>
        /// Needed so the exception can be deserialized, e.g. when crossing an AppDomain boundary.
        /// </summary>
        protected ParaException ( System.Runtime.Serialization.SerializationInfo info , System.Runtime.Serialization.StreamingContext context ) : base ( info , context ) { }
    }
}
