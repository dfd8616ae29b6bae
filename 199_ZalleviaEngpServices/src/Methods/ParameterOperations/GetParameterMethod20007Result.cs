/*
 * Holds a status byte and a data byte array as a plain settable pair with no validation.
 */
using Zallevia.Engp.Contract;
using Zallevia.Engp.Factory.Methods;
using Zallevia.Engp.Parser.Methods;

namespace Zallevia.Engp.Services.Methods.ParameterOperations
{
    public struct GetParameterMethod20007Result
    {
        public byte StatusCode { get; set; }

        public byte[] Data { get; set; }
    }
}
