using System;

namespace Zallevia.ToolSuite.Core.Remoting
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Provides extension methods for exceptions.
    /// </summary>
    public static class ExceptionExtensions
    {
        /// <summary>
        /// The type is matched by its short name and not by reference, so the check works without a
        /// reference to the assembly that defines it.
        /// </summary>
        private const string NonSerializableExceptionName = "NonSerializableException";

        /// <summary>
        /// Gets the message of the specified exception.
        /// </summary>
        /// <param name="ex">The exception to get the message for.</param>
        /// <returns>The message of the exception.</returns>
        /// <remarks>
        /// If we receive a CLR <see cref="Zallevia.Service.Remoting.Serializer.NonSerializableException"/>,
        /// that represents an original exception that could not be serialized or is not serializable,
        /// we extract its exception message from its 'OriginalMessage' property.
        /// </remarks>
        public static string GetMessage(this Exception ex)
        {
            var type = ex.GetType();
            if (type.Name == NonSerializableExceptionName)
            {
                // When the property is missing, the code falls through to the exception's own
                // Message.
                var property = type.GetProperty("OriginalMessage");
                if (property != null)
                {
                    // There is no null check here, unlike the other getters, so a null
                    // OriginalMessage throws NullReferenceException.
                    return property.GetValue(ex).ToString();
                }
            }
            return ex.Message;
        }

        /// <summary>
        /// Gets the stack trace of the specified exception.
        /// </summary>
        /// <param name="ex">The exception to get the stack trace for.</param>
        /// <returns>The stack trace of the exception.</returns>
        /// <remarks>
        /// If we receive a CLR <see cref="Zallevia.Service.Remoting.Serializer.NonSerializableException"/>,
        /// that represents an original exception that could not be serialized or is not serializable,
        /// we extract its stack trace from its 'OriginalStackTrace' property.
        /// </remarks>
        public static string GetStackTrace(this Exception ex)
        {
            var type = ex.GetType();
            if (type.Name == NonSerializableExceptionName)
            {
                var property = type.GetProperty("OriginalStackTrace");
                if (property != null)
                {
                    // A null OriginalStackTrace is returned as null and not replaced by the
                    // wrapper's own stack trace.
                    return property.GetValue(ex)?.ToString();
                }
            }
            return ex.StackTrace;
        }

        /// <summary>
        /// Gets the source of the specified exception.
        /// </summary>
        /// <param name="ex">The exception to get the source for.</param>
        /// <returns>The source of the exception.</returns>
        /// <remarks>
        /// If we receive a CLR <see cref="Zallevia.Service.Remoting.Serializer.NonSerializableException"/>,
        /// that represents an original exception that could not be serialized or is not serializable,
        /// we extract its source from its 'OriginalSource' property.
        /// </remarks>
        public static string GetSource(this Exception ex)
        {
            var type = ex.GetType();
            if (type.Name == NonSerializableExceptionName)
            {
                var property = type.GetProperty("OriginalSource");
                if (property != null)
                {
                    // A null OriginalSource is returned as null and not replaced by the wrapper's
                    // own source.
                    return property.GetValue(ex)?.ToString();
                }
            }
            return ex.Source;
        }

        /// <summary>
        /// Gets the help link of the specified exception.
        /// </summary>
        /// <param name="ex">The exception to get the help link for.</param>
        /// <returns>The help link of the exception.</returns>
        /// <remarks>
        /// If we receive a CLR <see cref="Zallevia.Service.Remoting.Serializer.NonSerializableException"/>,
        /// that represents an original exception that could not be serialized or is not serializable,
        /// we extract its help link from its 'OriginalHelpLink' property.
        /// </remarks>
        public static string GetHelpLink(this Exception ex)
        {
            var type = ex.GetType();
            if (type.Name == NonSerializableExceptionName)
            {
                var property = type.GetProperty("OriginalHelpLink");
                if (property != null)
                {
                    // A null OriginalHelpLink is returned as null and not replaced by the
                    // wrapper's own help link.
                    return property.GetValue(ex)?.ToString();
                }
            }
            return ex.HelpLink;
        }

        /// <summary>
        /// Gets the full type name of the specified exception.
        /// </summary>
        /// <param name="ex">The exception to get the full type name for.</param>
        /// <returns>The full type name of the exception.</returns>
        /// <remarks>
        /// If we receive a CLR <see cref="Zallevia.Service.Remoting.Serializer.NonSerializableException"/>,
        /// that represents an original exception that could not be serialized or is not serializable,
        /// we extract its full type name from its 'OriginalExceptionType' property.
        /// </remarks>
        public static string GetFullTypeName(this Exception ex)
        {
            var type = ex.GetType();
            if (type.Name == NonSerializableExceptionName)
            {
                var property = type.GetProperty("OriginalExceptionType");
                if (property != null)
                {
                    // There is no null check here, unlike the stack trace, source and help link
                    // getters, so a null OriginalExceptionType throws NullReferenceException.
                    return property.GetValue(ex).ToString();
                }
            }
            // Outside the NonSerializableException case, this is the full name of the exception
            // actually caught.
            return type.FullName;
        }

        /// <summary>
        /// Determines whether the specified exception is a <see cref="Zallevia.Service.Remoting.Serializer.NonSerializableException"/>,
        /// i.e. an unknown original exception that could not be serialized or is not serializable.
        /// </summary>
        /// <param name="ex">The exception to check.</param>
        /// <returns><c>true</c>, when the specified exception represents an unknown original exception that could not be
        /// serialized or that is not serializable; otherwise <c>false</c>.</returns>
        public static bool IsNonSerializableException(this Exception ex)
        {
            // Only the short type name is compared, so any exception class named
            // NonSerializableException counts, whatever its namespace.
            return ex.GetType().Name == NonSerializableExceptionName;
        }
    }
}
