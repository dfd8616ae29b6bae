/*
 * Data holder for a method 20007 response, with the variable-length Data array as its last field.
 */
using System;
using Zallevia.Engp.Parser.Interface;
using Zallevia.Engp.Parser.Interface.Exceptions;

namespace Zallevia.Engp.Parser.Methods.ParameterOperations
{
    public struct GetParameter20007MethodDataResponse
    {
        public byte ParameterAttributeId { get; set; }
        public UInt32 ParameterId { get; set; }
        public UInt16 ParameterInstanceNo { get; set; }
        public byte StatusCode { get; set; }
        public byte[] Data { get; set; }
    }
}
