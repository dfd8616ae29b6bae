/*
 * Holds the attribute id bytes that select which parameter attribute to access, with 0x00 meaning
 * all of them, plus a shared exception message text.
 */
namespace Zallevia.Engp.Methods.ParameterOperations
{
    public static class ParameterAttributeIds
    {
        public const byte All = 0x00;

        public const byte Name = 0x01;

        public const byte Description = 0x02;

        public const byte Value = 0x03;
    }

    public static class ParameterHelper
    {
        /// <summary>
        /// Message text for when the parameter in a response differs from the one in its request.
        /// </summary>
        public const string ExceptionMsg_PARAMETER_MUST_BE_EQUAL = "Parameter must be equal both in request and response";
    }
}
