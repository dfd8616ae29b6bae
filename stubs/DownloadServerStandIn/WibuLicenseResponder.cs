// Stand-in for the Wibu licence web service of a device (cgi-bin/support/wibu-*.lua, JSON answers) on 127.0.0.1.
// It holds no licence and hands none out: every check, licence request and licence import is refused.
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;

namespace DownloadServerStandIn
{
    public sealed class WibuLicenseResponder : IDisposable
    {
        private const string Prefix = "/cgi-bin/support/";
        private readonly HttpStandInServer http;
        private readonly JavaScriptSerializer json = new JavaScriptSerializer();
        private readonly List<string> refused = new List<string>();

        /// <summary>interfaceVersion as the device reports it (e.g. "v1.0"); containerSerial names its (empty) licence container.</summary>
        public WibuLicenseResponder(int port, string interfaceVersion, string containerSerial)
        {
            InterfaceVersion = interfaceVersion;
            ContainerSerial = containerSerial;
            http = new HttpStandInServer(port, Answer);
        }

        public int Port => http.Port;

        public string InterfaceVersion { get; }

        public string ContainerSerial { get; }

        /// <summary>What was refused so far: "check:productcode", "context", "import:bytes".</summary>
        public List<string> Refused
        {
            get { lock (refused) return new List<string>(refused); }
        }

        private HttpAnswer Answer(HttpRequest request)
        {
            if (!request.Path.StartsWith(Prefix))
                return HttpAnswer.NotFound();
            string command = request.Path.Substring(Prefix.Length);
            switch (command)
            {
                case "wibu-version-command.lua":
                    return Json(new Dictionary<string, string> { { "Version", InterfaceVersion } });
                case "wibu-check-command.lua":
                    Refuse("check:" + HttpUtility.ParseQueryString(request.Query)["productcode"]);
                    return Json(new Dictionary<string, string> { { "Response", "Error" } });
                case "wibu-context-command2.lua":
                    Refuse("context");
                    return Json(new Dictionary<string, string> { { "Success", "false" }, { "CmContainerSerial", ContainerSerial } });
                case "wibu-import-command.lua":
                    if (request.Method != "POST")
                        return new HttpAnswer { Status = 405 };
                    Refuse("import:" + request.Body.Length);
                    return Json(new Dictionary<string, string> { { "Response", "Error" } });
                default:
                    return HttpAnswer.NotFound();
            }
        }

        private void Refuse(string what)
        {
            lock (refused)
                refused.Add(what);
        }

        private HttpAnswer Json(object value)
        {
            return HttpAnswer.Text(json.Serialize(value), "application/json");
        }

        public void Dispose()
        {
            http.Dispose();
        }
    }
}
