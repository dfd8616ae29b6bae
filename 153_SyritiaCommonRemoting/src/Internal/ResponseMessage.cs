/*
 * Carries the result of a remote call back to the caller: either a return value with out
 * arguments, or an exception, each paired with the CallMessage that produced it. The exception
 * constructor leaves the return value and the out argument array null and sets the count to 0.
 * Every result property can also be set after construction.
 */
using System;

namespace Syritia.CommonRemoting.Internal
{
    public class ResponseMessage
    {
        #region Class Members
        private object returnValue;
        private object[] outArgs;
        /// <summary>
        /// Kept separately from outArgs; this class never checks it against the array's length.
        /// </summary>
        private int outArgCount;
        private Exception exception;
        private CallMessage callMessage;
        #endregion

        #region Class Logic
        /// <summary>
        /// The OutArgCount parameter is stored and reported by the OutArgCount property.
        /// </summary>
        public ResponseMessage(object ret,object[] outArgs,int OutArgCount, CallMessage callMessage)
        {
            this.returnValue = ret;
            this.outArgs = outArgs;
            this.outArgCount = OutArgCount;
            this.callMessage = callMessage;
        }

        /// <summary>
        /// DeserializeMessage uses this constructor for error packets, so ReturnValue stays null.
        /// </summary>
        public ResponseMessage(Exception ex,CallMessage message)
        {
            exception = ex;
            callMessage = message;
            outArgCount = 0;
            outArgs = null;
        }
        public Exception Exception
        {
            get
            {
                return exception;
            }
            set
            {
                exception = value;
            }
        }
        public object[] OutArgs
        {
            get
            {
                return outArgs;
            }
            set
            {
                outArgs = value;
            }
        }
        public object ReturnValue
        {
            get
            {
                return returnValue;
            }
            set
            {
                returnValue = value;
            }
        }
        public int OutArgCount
        {
            get
            {
                return outArgCount;
            }
            set
            {
                outArgCount = value;
            }
        }
        #endregion
    }
}
