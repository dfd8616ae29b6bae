/*
 * Returns, as a JSON string, the text form of the first tuple item of the data container selected
 * in the device description manager. The manager comes from a delegate set from outside and is
 * read on every request.
 */
using System;
using Zallevia.Plugin.IOLink.Interfaces;
using Zallevia.Plugin.IOLink.Interfaces.NeedyStuff;
using Zallevia.Plugin.IOLink.RestUI.RestHandler;
using Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.Helpers;
using Newtonsoft.Json;

namespace Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.Identification
{
    public class GetIoddVersionExecuteHandler : MethodExecuteHandler, INeedDeviceDescriptionManager
    {
        public Func<IDeviceDescriptionManager> DeviceDescriptionManager { get; set; }

        public override HttpMethod Method => HttpMethod.Get;

        public override string Url => "IoddVersion";

        public override ResponseObject HandleAndGetResponse(RequestObject request)
        {
            var ioddVersion = DeviceDescriptionManager.Invoke().SelectedDataContainer.Item1.ToString();

            // Serialising the plain string produces a quoted JSON string literal, not an object.
            return new ResponseObject(
                request,
                SerialisationHelper.Serialise(ioddVersion, Formatting.Indented),
                200);
        }

        public override ResponseObject GetSerialisedRequestHelp(RequestObject request, string callingBaseUrl)
        {
            return new ResponseObject(
                request,
                string.Empty,
                200);
        }
    }
}
