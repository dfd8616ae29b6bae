/*
 * Exception thrown by LicenseService for every failure caught inside its try blocks; all three
 * constructors pass straight through to System.Exception.
 */
using System;

namespace Zallevia.LicenseLibrary
{
    public class LicenseException : System.Exception
    {
        public LicenseException()
        {
        }

        public LicenseException(string message) :
            base(message)
        {
        }

        public LicenseException(string message, System.Exception innerException) :
            base(message, innerException)
        {
        }
    }
}
