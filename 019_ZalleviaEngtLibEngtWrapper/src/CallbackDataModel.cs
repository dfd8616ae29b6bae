/*
 * Holds two plain data carriers: arguments for received data (source address, bytes and length)
 * and an internal record pairing an async reset event with handler bytes, request and response
 * payload types and a status code.
 */
using System;
using Zallevia.Engt.LibEngtWrapper.libENGTDll;
using Zallevia.Engt.Contract;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.Engt.LibEngtWrapper
{
    /*****************************************************************
     * LibENGT Datatype class
     *******************************************************************/


    public class DataReceivedArgs
    {
        public libENGTDll.LibEngtDatatypes.EngtStructTechSpecificAddress SourceAddress;
        public byte[] DataBytes = null;
        /// <summary>
        /// Set apart from DataBytes; nothing here keeps it equal to DataBytes.Length.
        /// </summary>
        public UInt16 DataLength = 0;
    }

    internal class EngtCallbackEvent
    {
        public AsyncAutoResetEvent CbEvent;
        public byte[] HandlerData;
        public EngtPayloadType RequestDataType;
        public EngtPayloadType ResponseDataType;
        public int StatusCode;

    }
}
