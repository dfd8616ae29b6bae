using System;
using Zallevia.Common.Contract;
using Zallevia.Engp.Parser.Interface;

namespace Zallevia.Engp.Methods
{
    /// <summary>
    /// Defines the result interface for a method operation.
    /// It contains data, which allows to create sequence diagrams for documentation purposes.
    /// </summary>
    public interface IEngpMethodResult : IResult
    {
        /// <summary>
        /// The request is byte-data, which has been sent to the EtherNet/IP.
        /// It can be used to log the raw data of the request.
        /// </summary>
        byte[] Request { get; }

        /// <summary>
        /// The response is byte-data, which has been received after sending a request to the EtherNet/IP.
        /// </summary>
        byte[] Response { get; }

        /// <summary>
        /// Timestamp of the receive event.
        /// </summary>
        DateTime ResponseReceivedTime { get; }

        /// <summary>
        /// The address of the method used to collect the result.
        /// </summary>
        EngpMethodAddress MethodAddress { get; }

        /// <summary>
        /// Result Code of the parser operation.
        /// </summary>
        EngpAck AckCode { get; }

        /// <summary>
        /// A method specific error code if not the general
        /// error should be taken as result code.
        /// In any case throw a EngpMethodException for exact error handling.
        /// </summary>
        UInt16 MethodSpecificReturnCode { get; }

        #region Error property
        /// <summary>
        /// This holds the communication channel error, separate from the device's acknowledgement
        /// in AckCode and the method-specific return code.
        /// </summary>
        ComChannelError Error { get; }
        #endregion
    }

    /// <summary>
    /// Result of a method operation together with the data parsed from its response.
    /// </summary>
    public interface IEngpMethodResult<out TData> : IEngpMethodResult, IResult<TData>
    {
    }
}
