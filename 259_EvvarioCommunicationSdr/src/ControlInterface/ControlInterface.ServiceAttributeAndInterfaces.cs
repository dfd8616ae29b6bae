using System;
using ToolsCommSvcDotNet;
using Evvario.Communication;
using ControlInterface.Internal;

namespace ControlInterface
{
    /// <summary>
    /// An attribute to make a PLC service type distinguishable.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = true)]
    public sealed class ServiceAttribute : Attribute
    {
        private int mServiceNr;

        /// <summary>
        /// Constructs an attribute identifying a PLC service.
        /// </summary>
        /// <param name="ServiceNr">Service number.</param>
        public ServiceAttribute(int ServiceNr)
        {
            mServiceNr = ServiceNr;
        }

        /// <summary>
        /// Constructs an attribute identifying a PLC service, with the call's name and its argument and result kinds for
        /// the reader; the availability check uses the service number only.
        /// </summary>
        public ServiceAttribute(int ServiceNr, string name, ParamDataType argType, ParamDataType resultType) : this(ServiceNr)
        {
        }

        /// <summary>
        /// As above, for a service whose call is also written to the given medium.
        /// </summary>
        public ServiceAttribute(media medium, int ServiceNr, string name, ParamDataType argType, ParamDataType resultType) : this(ServiceNr)
        {
        }

        /// <summary>
        /// What the service does.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Service number.
        /// </summary>
        public int ServiceNr
        {
            get
            {
                return mServiceNr;
            }

            set
            {
                mServiceNr = value;
            }
        }
    };

    /// <summary>
    /// Kind of a service's argument or result (see ServiceAttribute).
    /// </summary>
    public enum ParamDataType
    {
        VoidParam,
        BoolParam,
        UIntParam,
        EnumParam,
        StringParam,
        DateTimeParam
    }

    /// <summary>
    /// Medium a service call is also written to (see ServiceAttribute).
    /// </summary>
    public enum media
    {
        eventLog
    }

    /// <summary>
    /// Interface for communication madiator
    /// </summary>
    public interface IConnection
    {
        /// <summary>
        /// PLC communication error and information event.
        /// </summary>
        event ConnectionEventHandler ConnectionEvent;

        /// <summary>
        /// Disconnect.
        /// </summary>
        void Disconnect();
    }

    /// <summary>
    /// The common functionality of all PLC services
    /// </summary>
    public interface IService
    {
        /// <summary>
        /// Returns the \p InternalName of current service object.
        /// \param Internal Service name string.
        /// </summary>
        string InternalName { get; }
    }

    /// <summary>
    /// Delegate to be called on a PLC event.
    /// </summary>
    public delegate void ConnectionEventHandler(object sender, ConnectionEventArgs e);
}

namespace ControlInterface.Internal
{
    /// <summary>
    /// ControlInterface internal service factory interface.
    /// </summary>
    public interface IServiceFactory
    {
        /// <summary>
        /// Identify implicit a new type of PLC service object.
        /// </summary>
        IService GetInstance(IConnection connection);
    }
}
