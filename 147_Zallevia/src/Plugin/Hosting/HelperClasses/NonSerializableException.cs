/*
 * Carries the details of an exception whose chain cannot be serialized, as strings that survive
 * serialization. The internal constructor copies message, stack trace, type name, source and help
 * link and wraps the inner chain recursively; GetObjectData and the serialization constructor
 * write and read the same five values.
 */
using System;
using System.Runtime.Serialization;

namespace Zallevia.Plugin.Hosting.HelperClasses
{
    [Serializable]
    public class NonSerializableException : Exception
    {
        private readonly Exception _originalException;

        /// <summary>
        /// Example: an exception with one inner exception becomes a NonSerializableException whose
        /// InnerException is another NonSerializableException, so every level is replaced,
        /// serializable or not.
        /// </summary>
        internal NonSerializableException(Exception originalException)
            : base(originalException.Message,
                originalException.InnerException != null
                    ? new NonSerializableException(originalException.InnerException)
                    : null)
        {
            _originalException = originalException;
            OriginalMessage = _originalException.Message;
            OriginalStackTrace = _originalException.StackTrace;
            OriginalExceptionType = originalException.GetType().FullName;
            OriginalSource = originalException.Source;
            OriginalHelpLink = originalException.HelpLink;
        }

        public NonSerializableException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            OriginalExceptionType = info.GetString("OriginalExceptionType");
            OriginalMessage = info.GetString("OriginalMessage");
            OriginalStackTrace = info.GetString("OriginalStackTrace");
            OriginalSource = info.GetString("OriginalSource");
            OriginalHelpLink = info.GetString("OriginalHelpLink");
        }

        public NonSerializableException()
        {
        }

        /// <summary>
        /// Only the five strings and the base data are written; the private reference to the
        /// original exception is not serialized.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("OriginalExceptionType", OriginalExceptionType);
            info.AddValue("OriginalMessage", OriginalMessage);
            info.AddValue("OriginalStackTrace", OriginalStackTrace);
            info.AddValue("OriginalSource", OriginalSource);
            info.AddValue("OriginalHelpLink", OriginalHelpLink);
        }

        /// <summary>
        /// The fixed text replaces the original message, which is available only through
        /// OriginalMessage.
        /// </summary>
        public override string Message
        {
            get => "Unable to serialize original exception. See OriginalMessage, OriginalStraceTrace and OriginalExceptionType for further details.";
        }

        public virtual string OriginalMessage { get; protected set; }
        public virtual string OriginalStackTrace { get; protected set; }
        public virtual string OriginalExceptionType { get; protected set; }
        public virtual string OriginalSource { get; protected set; }
        public virtual string OriginalHelpLink { get; protected set; }
    }
}
