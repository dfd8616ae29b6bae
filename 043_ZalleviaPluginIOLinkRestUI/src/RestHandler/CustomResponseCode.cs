/*
 * Named numeric response codes for the REST handler layer, stored as ushort constants: standard
 * HTTP success, client-error and 500 values, plus 453 to 459 for plugin-specific failures such as
 * execution errors, missing or incorrect parameters, unformattable responses and no device
 * connection.
 */
namespace Zallevia.Plugin.IOLink.RestUI.RestHandler
{
    public static class CustomResponseCode
    {
        public const ushort ValidResponseCode200 = 200;
        public const ushort ResponseEmptyResponseCode204 = 204;

        public const ushort BadRequestResponseCode400 = 400;
        public const ushort UnauthorizedResponseCode401 = 401;
        public const ushort ForbiddenResponseCode403 = 403;
        public const ushort NotFoundResponseCode404 = 404;

        /// <summary>
        /// The 453 to 459 block is a custom range, so keep each of its values distinct from the
        /// standard codes around it.
        /// </summary>
        public const ushort ExecutionErrorResponseCode453 = 453;
        public const ushort ParametersAreMissingErrorResponseCode454 = 454;
        public const ushort ParametersAreIncorrectErrorResponseCode455 = 455;
        public const ushort ParameterValueIncorrectErrorResponseCode456 = 456;
        public const ushort ResponseNotAbleToFormatErrorResponseCode457 = 457;

        /// <summary>
        /// PlugIn incompatible device. Called device is not IO-Link device or method not supported.
        /// </summary>
        public const ushort PlugInIncompatibleDeviceMethodErrorResponseCode458 = 458;

        public const ushort NotConnectedToDeviceErrorResponseCode459 = 459;
        public const ushort InternalErrorResponseCode500 = 500;
    }
}
