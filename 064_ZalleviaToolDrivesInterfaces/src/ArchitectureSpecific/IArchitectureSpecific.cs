using System;
using Zallevia.Tool.XMLHandler.InternalXMLInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Interfaces;

namespace Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific
{
    /// <summary>
    /// Carries a ZipError so callers can branch on the kind of zip failure instead of on the
    /// message.
    /// </summary>
    public class ZipException : Exception
    {
        public ZipException(ZipError zipError)
        {
            // No message or inner exception is passed on to the base Exception.
            this.ZipError = zipError;
        }
        public ZipError ZipError { get; private set; }
    }

    /// <summary>
    /// Lets a consumer ask for the platform-specific services when it needs them, rather than
    /// holding one instance.
    /// </summary>
    public delegate IArchitectureSpecific ArchitectureSpecificRequestDelegate();

    /// <summary>
    /// Interface for modules which need to handle architecture specific stuff,
    /// like system time differing between 32 and 64 bit.
    /// </summary>
    public interface IArchitectureSpecific
    {
        /// <summary>
        ///     valid engp.xml for device tool
        /// </summary>
        byte[] DefaultDeviceEngpXmlZip { get; }

        /// <summary>
        ///     valid html for configuration tool
        /// </summary>
        byte[] FallbackDeviceLicenseHtmlZip { get; }

        /// <summary>
        /// Instance of a class for validating xml against xsd.
        /// </summary>
        ISchemaValidatorFactory SchemaValidatorFactory { get; }

        /// <summary>
        /// Instance of a class for validating xml against xsd.
        /// </summary>
        IInternalSchemaValidator InternalSchemaValidator { get; }

        /// <summary>
        /// Zip container handler instance. Interface to open and close zip containers etc.
        /// </summary>
        IZipContainerHandler ZipContainerHandler { get; }
        /// <summary>
        /// Hasher for password handling.
        /// </summary>
        IPasswordHasher PasswordHasher { get; }

    }

    /// <summary>
    /// Interface to implement for achieving a asp core architecture specific
    /// request delegate for a class member.
    /// </summary>
    public interface INeedArchitectureSpecific
    {
        /// <summary>
        /// Settable so the owner can inject the delegate after the object is built.
        /// </summary>
        ArchitectureSpecificRequestDelegate ArchitectureSpecificRequestDelegate { get; set; }
    }

    /// <summary>
    /// Interface to implement first for architecture specific implementation of hasher
    /// </summary>
    public interface IPasswordHasher
    {
        /// <summary>
        /// Returns hashed password (string, UTF8 encoded).
        /// </summary>
        /// <param name="password">Password as string, UTF8 encoded</param>
        /// <returns>Password Hash</returns>
        string HashPassword(string password);
        /// <summary>
        /// Turns a string into a 32-bit unsigned value; which hash is used depends on the
        /// implementation.
        /// </summary>
        uint HashStringToUint32(string hashsSring);
    }
}
