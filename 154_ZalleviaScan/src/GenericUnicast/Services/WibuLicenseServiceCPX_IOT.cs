/*
 * Talks to a device over HTTP at the IP address taken from the ScanInformationVar given to the
 * constructor, to read license data, check a product code, upload a license update and read the
 * license version. Most calls build a URL to a Lua CGI script on the device, download the reply
 * into a temp file through HttpDownloader, parse it as JSON with JavaScriptSerializer and then
 * delete the file. A failed delete is only logged. Methods that take a Version do their work only
 * when it equals 1.0; for any other value they return null or false. The upload instead posts a
 * hand-built multipart form body.
 */
using System;
using System.Web.Script.Serialization;
using System.IO;
using System.Net;
using System.Web;
using Zallevia.Scan.Services.LicenseService;
using Zallevia.Sys.Net;
using log4net;

namespace Zallevia.Scan.GenericUnicast.Services
{
    public class WibuLicenseServiceCPX_IOT : IWibuLicenseService
    {
        /// <summary>
        /// Only IPAddress is read from this device record, and it is read again on every call.
        /// </summary>
        private readonly ScanInformationVar _info;
        private readonly ILog               _logger;

        public WibuLicenseServiceCPX_IOT(ScanInformationVar device)
        {
            _logger = LogManager.GetLogger("BugLogger");
            _info = device;
        }

        /// <summary>
        /// Delegates to GetLicenseInformation. The "as" cast gives null if the result is not a
        /// WibuLicense, so the result is null for an unsupported version, a failed download or a
        /// missing RaC value.
        /// </summary>
        public string GetRaCFile(Version version)
        {
            if (version == null)
            {
                throw new ArgumentException("Parameter version must not be null");
            }

            var license = GetLicenseInformation(version) as WibuLicense;
            return license?.RaC;
        }

        public IWibuLicense GetLicenseInformation(Version version)
        {
            if (version == null)
            {
                throw new ArgumentException("Parameter version must not be null");
            }

            // Stays null unless the version matches and the download succeeds.
            IWibuLicense license = null;
            var          serial  = new JavaScriptSerializer();

            var ipAddress = _info.IPAddress.ToString();

            // Version.Equals compares all four components, and new Version(1, 0) has Build and
            // Revision of -1. So a caller passing 1.0.0 fails this test and gets null.
            if (version.Equals(new Version(1, 0)))
            {
                var urlBuilder = new UriBuilder($"{ipAddress}/cgi-bin/support/wibu-context-command2.lua");

                var httpDownloader = new HttpDownloader();
                // GetTempFileName already creates an empty file and returns its full path. Because
                // that path is rooted, Path.Combine returns it unchanged.
                var tempFile = Path.Combine(Path.GetTempPath(), Path.GetTempFileName());
                var succ = httpDownloader.Download(urlBuilder.Uri.AbsoluteUri, tempFile, true);

                if (succ)
                {
                    // The reader is disposed before the delete below, which releases the file
                    // handle the delete needs.
                    using (var reader = new StreamReader(new FileStream(tempFile, FileMode.Open)))
                    {
                        var data = reader.ReadToEnd();
                        license = serial.Deserialize<WibuLicense>(data);
                    }

                    // A failed delete is logged and the parsed license is still returned.
                    try
                    {
                        File.Delete(tempFile);
                    }
                    catch (Exception e)
                    {
                        _logger.Warn(e.Message, e);
                    }
                }
            }

            return license;
        }

        /// <summary>
        /// rauFile holds the file content itself, not a path: its text is encoded as UTF-8 and sent
        /// as the body of the form part.
        /// </summary>
        public bool ImportRaUFile(string rauFile, Version version)
        {
            if (version == null)
            {
                throw new ArgumentException("Parameter version must not be null");
            }

            var ipAddress = _info.IPAddress.ToString();

            if (version.Equals(new Version(1, 0)))
            {
                var urlBuilder = new UriBuilder($"http://{ipAddress}/cgi-bin/support/wibu-import-command.lua");
                _logger.Debug($"Uploading {rauFile} to {urlBuilder}");

                // The boundary is 27 dashes followed by the current tick count in hex, so each
                // call gets a different separator.
                var boundary = "---------------------------" + DateTime.Now.Ticks.ToString("x");
                // This leading separator starts with CRLF, so the body begins with an empty
                // preamble line before the first "--boundary".
                var boundaryBytes = new System.Text.ASCIIEncoding().GetBytes("\r\n--" + boundary + "\r\n");

                var httpWebRequest = (HttpWebRequest)WebRequest.Create(urlBuilder.Uri);
                httpWebRequest.ContentType = "multipart/form-data; boundary=" + boundary;
                httpWebRequest.Referer = $"http://{ipAddress}/cgi-bin/support/wibu-import-command.lua";
                httpWebRequest.Method = "POST";
                httpWebRequest.KeepAlive = true;
                httpWebRequest.Credentials = CredentialCache.DefaultCredentials;
                // Turning off Expect: 100-continue makes the body go out at once, without waiting
                // for an interim reply from the device.
                httpWebRequest.ServicePoint.Expect100Continue = false;

                WebResponse response = null;
                try
                {
                    var requestStream = httpWebRequest.GetRequestStream();
                    requestStream.Write(boundaryBytes, 0, boundaryBytes.Length);

                    var part = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: {2}\r\n\r\n";
                    // The form field name "filename" and the file name "new.rau" are fixed,
                    // whatever the input.
                    var header = string.Format(part, "filename", "new.rau", "application/octet-stream");
                    var headerBytes = System.Text.Encoding.UTF8.GetBytes(header);
                    requestStream.Write(headerBytes, 0, headerBytes.Length);

                    var fileStream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(rauFile));
                    // The encoded content is copied into the request in chunks of up to 4096
                    // bytes.
                    var buffer = new byte[4096];
                    var bytesRead = 0;

                    while ((bytesRead = fileStream.Read(buffer, 0, buffer.Length)) != 0)
                    {
                        requestStream.Write(buffer, 0, bytesRead);
                    }

                    fileStream.Close();
                    // The closing boundary ends with "--", which marks the end of the multipart
                    // body.
                    var trailer = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");

                    requestStream.Write(trailer, 0, trailer.Length);
                    // The request stream is closed before GetResponse, so the body is complete
                    // when the reply is requested.
                    requestStream.Close();

                    var serializer = new JavaScriptSerializer();
                    WibuLicenseResponse data = null;

                    response = httpWebRequest.GetResponse();
                    var responseStream = response.GetResponseStream();

                    if (responseStream != null)
                    {
                        using (var streamReader = new StreamReader(responseStream))
                        {
                            var inp = streamReader.ReadToEnd();
                            data = serializer.Deserialize<WibuLicenseResponse>(inp);
                        }
                    }

                    _logger.Debug($"File uploaded, server response is: {data?.Response}");
                    // Returns true only when a reply was parsed and its Response equals "Ok",
                    // ignoring case. Any other reply falls through to false.
                    if (data!= null && data.Response.Equals("Ok", StringComparison.InvariantCultureIgnoreCase))
                    {
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from writing, from the response or from deserializing is
                    // logged here and turns into a false result.
                    _logger.Error($"Error uploading file", ex);
                    response?.Close();
                }
            }

            return false;
        }

        public bool CheckLicense(string productCode, Version version)
        {
            if (version == null)
            {
                throw new ArgumentException("Parameter version must not be null");
            }

            var serial = new JavaScriptSerializer();

            var ipAddress = _info.IPAddress.ToString();

            if (version.Equals(new Version(1, 0)))
            {
                var urlBuilder = new UriBuilder($"{ipAddress}/cgi-bin/support/wibu-check-command.lua");
                // Parses the empty query and adds productcode. ToString URL-encodes the value, so
                // "A B" becomes "productcode=A+B".
                var query = HttpUtility.ParseQueryString(urlBuilder.Query);
                query["productcode"] = productCode;
                urlBuilder.Query = query.ToString();
                var httpDownloader = new HttpDownloader();
                var tempFile = Path.Combine(Path.GetTempPath(), Path.GetTempFileName());
                var succ = httpDownloader.Download(urlBuilder.Uri.AbsoluteUri, tempFile, true);

                WibuLicenseResponse response = null;
                if (succ)
                {
                    using (var reader = new StreamReader(new FileStream(tempFile, FileMode.Open)))
                    {
                        var data = reader.ReadToEnd();
                        response = serial.Deserialize<WibuLicenseResponse>(data);
                    }

                    try
                    {
                        File.Delete(tempFile);
                    }
                    catch (Exception e)
                    {
                        _logger.Warn(e.Message, e);
                    }
                }
                // The result is true only for "Ok" in any case. Null, "Error" and any other text
                // all give false.
                if (response == null) return false;
                if (response.Response.Equals("Ok", StringComparison.InvariantCultureIgnoreCase)) return true;
                if (response.Response.Equals("Error", StringComparison.InvariantCultureIgnoreCase)) return false;
            }

            return false;
        }

        /// <summary>
        /// Takes no version argument. Unlike the other methods, a failed download here throws the
        /// downloader's last error instead of returning a default.
        /// </summary>
        public Version GetLicenseVersion()
        {
            var serial = new JavaScriptSerializer();

            var ipAddress = _info.IPAddress.ToString();

            var urlBuilder = new UriBuilder($"{ipAddress}/cgi-bin/support/wibu-version-command.lua");
            var httpDownloader = new HttpDownloader();
            var tempFile = Path.Combine(Path.GetTempPath(), Path.GetTempFileName());
            var succ = httpDownloader.Download(urlBuilder.Uri.AbsoluteUri, tempFile, true);

            VersionClass response = null;
            if (succ)
            {
                using (var reader = new StreamReader(new FileStream(tempFile, FileMode.Open)))
                {
                    var data = reader.ReadToEnd();
                    response = serial.Deserialize<VersionClass>(data);
                }

                try
                {
                    File.Delete(tempFile);
                }
                catch (Exception e)
                {
                    _logger.Warn(e.Message, e);
                }

                if (response != null)
                {
                    // Drops a leading lowercase "v", so "v1.0" parses to 1.0, which equals the new
                    // Version(1, 0) tested in the other methods. Version.Parse throws on any text
                    // it cannot read.
                    if (response.Version.StartsWith("v"))
                    {
                        return Version.Parse(response.Version.Substring(1));
                    }
                    else
                    {
                        return Version.Parse(response.Version);
                    }
                }
            }
            else
            {
                throw httpDownloader.GetLastError();
            }

            // Reached only when the download succeeded but the JSON gave no object.
            return null;
        }

        /// <summary>
        /// The target type for the JSON reply, whose "Version" property holds the version text.
        /// </summary>
        internal class VersionClass
        {
            public string Version { get; set; }
        }
    }
}
