/*
 * Thrown by RawUdpCommunication.Connect when a connection is already open. It keeps the parameters
 * of the rejected new attempt, not those of the existing connection.
 */
namespace Zallevia.RawCommunication.Exceptions
{
    using System;
    using Zallevia.Interfaces.DeviceCommunication;
    
    public class AlreadyConnectedException : Exception
    {
        private readonly IConnectionParameters connectionParams;
        public IConnectionParameters ConnectionParams
        {
            get
            {
                return this.connectionParams;
            }
        }

        public AlreadyConnectedException(IConnectionParameters connetionParameters)
        {
            this.connectionParams = connetionParameters;
        }
    }
}
