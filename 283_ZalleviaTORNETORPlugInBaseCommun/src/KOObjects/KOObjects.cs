using System;
using Zallevia.Common.Parameter;
using System.Xml.Serialization;
using System.Xml;

namespace Zallevia.TORNETOR.PlugInBase.Communication.KOObjects
{
    #region exceptions
    /// <summary>
    /// Defines an exception type that is thrown when rooted path is set to a parameter
    /// </summary>
    [Serializable]
    public class PathRootedException : Exception
    {
        #region contructors

        /// <summary>
        /// Parameterless form keeps the type usable where a default constructor is needed; the
        /// message is the runtime's generic text, so callers should prefer the message overloads to
        /// say which path was rooted.
        /// </summary>
        public PathRootedException ()
            : base ()
        {
        }

        /// <summary>
        /// Initializes a new instance of the exception class with a specified error message
        /// </summary>
        /// <param name="message">The message that describes the error</param>
        public PathRootedException (string message)
            : base (message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the exception class with a specified error message and a reference to the 
        /// inner exception that is the cause of this exception
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="ex">The exception that is the cause of the current exception, or a null reference (Nothing in Visual Basic) if 
        /// no inner exception is specified.</param>
        public PathRootedException (string message, Exception ex)
            : base (message, ex)
        {
        }

        /// <summary>
        /// Initializes a new instance of the PathRootedException class with serialized data.
        /// </summary>
        /// <param name="serializeInfo">The object that holds the serialized information.</param>
        /// <param name="streamingContext">The object that can hold any additional user-defined information.</param>
        protected PathRootedException (System.Runtime.Serialization.SerializationInfo serializeInfo,
                                         System.Runtime.Serialization.StreamingContext streamingContext)
            : base (serializeInfo, streamingContext)
        {
        }
        #endregion
    }

    /// <summary>
    /// Defines an exception type that is thrown when the sections devicedefinitions , connectiongroups and bistable task 
    /// is undefined in KO.xml file
    /// </summary>
    [Serializable]
    public class FirmWareSectionException : Exception
    {
        #region contructors
        /// <summary>
        /// Thrown when KO.xml lacks one of the firmware sections; the no-argument form carries no
        /// section name, so the message overloads are the useful ones.
        /// </summary>
        public FirmWareSectionException ()
            : base ()
        {
        }

        public FirmWareSectionException (string message)
            : base (message)
        {
        }

        /// <summary>
        /// Keeps the original failure, such as an XML read error, as the inner exception so its
        /// stack trace survives the rethrow.
        /// </summary>
        public FirmWareSectionException (string message, Exception ex)
            : base (message, ex)
        {
        }

        /// <summary>
        /// Needed because the class is marked Serializable: without this constructor the exception
        /// cannot be rebuilt when it crosses an AppDomain or remoting boundary, and the serializer
        /// fails at that point instead of rethrowing.
        /// </summary>
        protected FirmWareSectionException (System.Runtime.Serialization.SerializationInfo serializeInfo,
                                         System.Runtime.Serialization.StreamingContext streamingContext)
            : base (serializeInfo, streamingContext)
        {
        }
        #endregion
    }

    /// <summary>
    /// Defines an exception type that is thrown when the condition for regular expression is not matched with the device id
    /// format
    /// </summary>
    [Serializable]
    public class RegularExpressionKOObjectIdException : Exception
    {
        #region contructors
        /// <summary>
        /// Thrown when an object ID does not match the expected pattern; prefer passing the
        /// rejected ID in the message so the bad entry can be found in the file.
        /// </summary>
        public RegularExpressionKOObjectIdException ()
            : base ()
        {
        }

        public RegularExpressionKOObjectIdException (string message)
            : base (message)
        {
        }

        /// <summary>
        /// Use when the format check itself failed, so the underlying exception is not lost.
        /// </summary>
        public RegularExpressionKOObjectIdException (string message, Exception ex)
            : base (message, ex)
        {
        }

        /// <summary>
        /// Same serialization requirement as the other exception types; it must stay protected and
        /// keep this exact signature for the formatter to find it.
        /// </summary>
        protected RegularExpressionKOObjectIdException (System.Runtime.Serialization.SerializationInfo serializeInfo,
                                         System.Runtime.Serialization.StreamingContext streamingContext)
            : base (serializeInfo, streamingContext)
        {
        }
        #endregion
    }
    #endregion

    #region Class : TKOObjects
    /// <summary>
    /// Represents the firmware definitions, the root issue for KO.xml file
    ///  
    /// </summary>
    [XmlRoot("KOObjects", Namespace="http://Zallevia.TORNETOR.PlugInBase.Communication.Definitions.KOObjects",IsNullable = false)]
    [XmlType(Namespace = "http://Zallevia.TORNETOR.PlugInBase.Communication.Definitions.KOObjects")]
    public class TKOObjects
    {
        #region properties

        /// <summary>
        /// Gets the FirmwareDefinitions properties
        /// </summary>
        [XmlElement("FirmwareDefinitions")]
        public ctFirmwareDefinitions[] FirmwareDefinitions;
        
        /// <summary>
        /// Gets or sets the description
        /// </summary>
        [XmlAttribute]
        public string Description;
        #endregion
    }
    #endregion Class : TKOObjects

    /// <summary>
    /// Class implements firmware definitions, containing the device definitions. device definitions are specific for each version of the device. 
    /// </summary>
    [XmlType(Namespace = "http://Zallevia.TORNETOR.PlugInBase.Communication.Definitions.KOObjects")]
    public class ctFirmwareDefinitions:ctParameterDefList
    {
        #region properties
        //define DeviceFirmwareVersion property
        /// <summary>
        ///  Gets or sets the DeviceFirmwareVersion
        /// </summary>
        [XmlAttribute]
        public string DeviceFirmwareVersion;
        #endregion properties
    }
}
