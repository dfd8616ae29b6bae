/*
 * Internal exception for app installation failures, with the three usual Exception constructors.
 */
using System;

namespace Zallevia.PLCnext.Rsc.Exceptions
{
    internal class AppInstallException : Exception
    {
        public AppInstallException()
        {
        }

        public AppInstallException(string message)
            : base(message)
        {
        }

        public AppInstallException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
