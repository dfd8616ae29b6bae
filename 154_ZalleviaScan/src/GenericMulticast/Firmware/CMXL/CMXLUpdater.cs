/*
 * Drives a firmware update on a networked device through its rr_ HTTP endpoints, using one shared
 * HttpClient. Connect must run first, because it builds from the IP address the request URIs that
 * every other call uses. The update steps are DownloadFFWU to upload each application of a fully
 * loaded FFWUFirmwareLoader, StartInplaceUpdate to trigger the update, WaitForReboot to wait until
 * the device answers again, and VerifyUpdate to compare the reported version. Every request blocks
 * on its task, and a device reply counts as success when its body contains "err":0.
 */
using Zallevia.Scan.GenericMulticast.Firmware.CMXL.FFWU;
using System;
using System.Net.Http;
using Newtonsoft.Json;
using System.IO.Compression;
using System.Threading.Tasks;
using System.IO;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Linq;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMXL
{
    internal class CMXLUpdater
    {
        #region Attributes
        /// <summary>
        /// This stays null until Connect runs; before that, Ping returns false and the other
        /// requests throw.
        /// </summary>
        private HttpQueryStrings _queryStrings;
        // Instance of the HttpClient
        System.Net.Http.HttpClient client = null;
        public bool isConnected = false;
        // Set when WaitForReboot gives up, so the polling task ends.
        private volatile bool _stopPolling = false;
        #endregion
        #region Constructor
        public CMXLUpdater()
        {
            client = new HttpClient();
        }
        #endregion
        #region Public Methods
        public void Connect(string ipAddress)
        {
            _queryStrings = new HttpQueryStrings(ipAddress);
            // If the device is unreachable, SyncHttpGet throws IOException, which leaves Connect
            // without changing isConnected.
            if (SyncHttpGet(client, _queryStrings.uriPing).Content.ReadAsStringAsync().Result.Contains("\"err\":0"))
                isConnected = true;
            else isConnected = false;
        }

        public bool Ping()
        {
            try
            {
                if (SyncHttpGet(client, _queryStrings.uriPing).Content.ReadAsStringAsync().Result.Contains("\"err\":0"))
                    return true;
                return false;
            }
            catch { }
            return false;
        }

        public void Disconnect()
        {
            // The client is created only in the constructor, so after disposal later requests fail
            // and a new CMXLUpdater is needed.
            client.Dispose();
            isConnected = false;
        }

        public List<Application> GetFFWUApplications(FFWUFirmwareLoader firmwareLoader)
        {
            return firmwareLoader.GetApplication();
        }

        public int DownloadFFWU(Application app)
        {
            // Compressed "none" uploads the base64-decoded blob as one file at Target/Filename,
            // and any value other than "none" or "zip" uploads nothing. The method returns 0
            // whenever it runs to the end, whatever the device replies.
            if (app.Compressed.Equals("none"))
            {
                byte[] fileAsByte = System.Convert.FromBase64String(app.Blob);
                bool status = UploadFileAsByteArray(client, _queryStrings.uriUpload, BuildDevicePath(app.Target, app.Filename), fileAsByte);
            }
            else if (app.Compressed.Equals("zip"))
            {
                // Before a zip is unpacked, the device's whole "www" tree is emptied, whatever
                // Target is. Then Target is created and each archive entry is uploaded under its
                // path inside the archive.
                recursiveDelete(client, _queryStrings.uriFilelist, "www");
                byte[] fileAsByte = System.Convert.FromBase64String(app.Blob);
                Stream stream = new MemoryStream(fileAsByte);
                using (var archive = new ZipArchive(stream, ZipArchiveMode.Read))
                {
                    SyncHttpGet(client, _queryStrings.uriMkDir + app.Target);
                    foreach (var entry in archive.Entries)
                    {
                        MemoryStream ms = new MemoryStream();
                        entry.Open().CopyTo(ms);
                        bool status = UploadFileAsByteArray(client, _queryStrings.uriUpload, BuildDevicePath(app.Target, entry.FullName), ms.ToArray());
                    }
                }
            }
            return 0;
        }

        public bool StartInplaceUpdate()
        {
            SyncHttpGet(client, _queryStrings.uriInplaceUpdate);
            System.Threading.Thread.Sleep(2000);
            bool connected = true;
            // The loop sleeps 1 s, adds 1000 to i and pings, at most five times after the 2 s
            // pause. A failed ping ends the loop early with false, meaning the device stopped
            // answering, while true means it still answered when i reached 5000.
            for (int i = 0; connected && (i < 5000); connected = Ping())
            {
                System.Threading.Thread.Sleep(1000);
                i += 1000;
            }
            return connected;
        }

        public int WaitForReboot(int timeout_ms)
        {
            // On timeout the polling task is told to stop and -1 is returned.
            _stopPolling = false;
            // PollConnect runs on the thread pool, and a wait that ends in time returns its
            // result, which is 0 after a successful ping.
            Task<int> task = Task.Run(() => PollConnect());

            if (task.Wait(TimeSpan.FromMilliseconds(timeout_ms)))
                return task.Result;
            else
            {
                // The field is volatile so the polling thread sees this write. The thread stops at
                // its next loop check, after any ping or 500 ms delay that is already running.
                _stopPolling = true;
                return -1;
            }
        }

        public int VerifyUpdate(FFWUFirmwareLoader firmwareLoader)
        {
            List<Application> apps = GetFFWUApplications(firmwareLoader);
            // This needs applications, which only a full load provides; without them, or without
            // the main firmware binary entry, the method returns -1.
            Application firmware = apps.Find(x => x.Filename.Contains("Duet3Firmware_MB6HC.bin"));
            if (firmware != null)
            {
                string responseContent = SyncHttpGet(client, _queryStrings.uriFWVersion).Content.ReadAsStringAsync().Result;
                // For version 3.5 the reply must contain the text "3.5" with its quotes, so a
                // reply that reports 3.5.1 does not match.
                if (responseContent.Contains("\"" + firmware.Version + "\""))
                    return 0;
                else return -1;
            }
            else return -1;
        }
        #endregion
        #region Private Methods
        private static string BuildDevicePath(string target, string name)
        {
            // The ".." check splits on both slash kinds and throws InvalidDataException, but only
            // '/' separates segments in the result. Each segment is escaped, so target "www" and
            // name "css/my file.css" give "www/css/my%20file.css", and a backslash becomes %5C.
            if (name.Split('/', '\\').Any(s => s == ".."))
                throw new InvalidDataException($"Invalid file name '{name}' in firmware file.");
            return target + "/" + string.Join("/", name.Split('/').Select(Uri.EscapeDataString));
        }

        private HttpResponseMessage SyncHttpGet(HttpClient client, string uri)
        {
            HttpResponseMessage responseMessage = new HttpResponseMessage();
            try
            {
                // Blocks on GetAsync and replaces any failure, such as a timeout, a network error
                // or a disposed client, with IOException "not reachable". HTTP error statuses come
                // back as normal responses.
                responseMessage = Task.Run(() => client.GetAsync(uri)).Result;
            }
            catch
            {
                throw new IOException("not reachable");
            }
            return responseMessage;
        }

        private bool UploadFileAsByteArray(HttpClient client, string uri, string path, byte[] appBytes)
        {
            HttpContent fileContent = new ByteArrayContent(appBytes);
            // Posts the raw bytes to uri plus path. Unlike SyncHttpGet, failures here are not
            // wrapped and surface as AggregateException from Result.
            var result = Task.Run(() => client.PostAsync(uri + path, fileContent)).Result.Content.ReadAsStringAsync().Result;
            return result.Contains("\"err\":0");
        }

        /// <summary>
        /// Empties baseDir but keeps baseDir itself. For www/css/a.css it lists www, gets err:1
        /// when deleting css, recurses to delete a.css, then retries deleting www/css.
        /// </summary>
        private void recursiveDelete(HttpClient client, string uriFilelist, string baseDir)
        {
            HttpResponseMessage response = SyncHttpGet(client, uriFilelist + baseDir);
            var responseContent = response.Content.ReadAsStringAsync().Result;
            filelistModel model = JsonConvert.DeserializeObject<filelistModel>(responseContent);

            foreach (Files file in model.files)
            {
                if (file.type == 'f')
                    SyncHttpGet(client, _queryStrings.uriDelete + baseDir + "/" + file.name);
                else if (file.type == 'd')
                {
                    HttpResponseMessage responseDelete = SyncHttpGet(client, _queryStrings.uriDelete + baseDir + "/" + file.name);
                    var responseDeleteContent = responseDelete.Content.ReadAsStringAsync().Result;
                    // {"err":1} when deleting a directory is taken to mean it is not empty. The
                    // folder is cleared recursively and then the delete is retried. Any other
                    // reply moves the walk on to the remaining entries at this level.
                    if (responseDeleteContent.Contains("{\"err\":1}"))
                    {
                        recursiveDelete(client, uriFilelist, baseDir + "/" + file.name);
                        SyncHttpGet(client, _queryStrings.uriDelete + baseDir + "/" + file.name);
                    }
                    else continue;
                }
            }
        }

        private int PollConnect()
        {
            while (!_stopPolling)
            {
                try
                {
                    if (Ping())
                        return 0;
                }
                catch
                {
                }
                // Polls every 500 ms until a ping succeeds or polling is stopped.
                Task.Delay(500).Wait();
            }
            return -1;
        }
        #endregion

        #region InternalType
        private class HttpQueryStrings
        {
            public string uriUpload;
            public string uriMkDir;
            public string uriFilelist;
            public string uriDelete;
            public string uriInplaceUpdate;
            public string uriFWVersion;
            public string uriPing;
            public HttpQueryStrings(string ipAddress)
            {
                uriPing = "http://" + ipAddress + "/rr_disconnect";
                uriUpload = "http://" + ipAddress + "/rr_upload?name=";
                uriMkDir = "http://" + ipAddress + "/rr_mkdir?dir=";
                uriFilelist = "http://" + ipAddress + "/rr_filelist?dir=";
                uriDelete = "http://" + ipAddress + "/rr_delete?name=";
                uriInplaceUpdate = "http://" + ipAddress + "/rr_gcode?gcode=M997 S0";
                uriFWVersion = "http://" + ipAddress + "/rr_model?key=boards[0].firmwareVersion";
            }
        }
        #endregion

        #region DeserializePOCO
        /// <summary>
        /// These types mirror the JSON reply of rr_filelist, where type is 'f' for a file and 'd'
        /// for a directory, as tested in recursiveDelete.
        /// </summary>
        public class Files
        {
            public char type { get; set; }
            public string name { get; set; }
            public int size { get; set; }
            public DateTime date { get; set; }
        }
        public class filelistModel
        {
            public string dir { get; set; }
            public int first { get; set; }
            public List<Files> files { get; set; }
            public int next { get; set; }
        }
        #endregion
    }
}
