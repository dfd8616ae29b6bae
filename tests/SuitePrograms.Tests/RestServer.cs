using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace SuitePrograms.Tests
{
    /// <summary>
    /// The suite's REST server (127) started as its README command does, under Mono on a free port, from a copy of its
    /// program folder with the test tool (tests/Suite.TestTool, one catalog product) beside it, and with a home folder of
    /// its own (settings, datastore, projects).
    /// </summary>
    public sealed class RestServer : IDisposable
    {
        private readonly Process _process;
        private readonly TaskCompletionSource<bool> _up = new TaskCompletionSource<bool>();
        private readonly StringBuilder _output = new StringBuilder();

        public RestServer()
        {
            Folder = Path.Combine(Path.GetTempPath(), "rest-" + Guid.NewGuid().ToString("N"));
            var program = Path.Combine(Folder, "program");
            Home = Path.Combine(Folder, "home");
            Directory.CreateDirectory(Home);
            Copy(ProgramFolder, program);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Suite.TestTool.Manifest.dll"), Path.Combine(program, "Suite.TestTool.Manifest.dll"));

            Port = FreePort();
            var start = new ProcessStartInfo("mono", $"\"{Path.Combine(program, "ZalleviaAutomationSuiteRestAPI.exe")}\" -port {Port}")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = program
            };
            start.EnvironmentVariables["HOME"] = Home;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            _process = new Process { StartInfo = start, EnableRaisingEvents = true };
            _process.OutputDataReceived += (s, e) => Received(e.Data);
            _process.ErrorDataReceived += (s, e) => Received(e.Data);
            _process.Exited += (s, e) => _up.TrySetResult(false);
            _process.Start();
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();
            if (!_up.Task.Wait(TimeSpan.FromMinutes(3)) || !_up.Task.Result)
            {
                throw new InvalidOperationException("The REST server did not start:\n" + Output);
            }

            Client = new HttpClient { BaseAddress = new Uri($"http://localhost:{Port}/api/"), Timeout = TimeSpan.FromMinutes(2) };
        }

        /// <summary>The program folder of the build (the same configuration as the tests).</summary>
        private static string ProgramFolder
        {
            get
            {
                var testFolder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
                var framework = testFolder.Name;
                var configuration = testFolder.Parent.Name;
                var root = testFolder.Parent.Parent.Parent.Parent.Parent.FullName;
                return Path.Combine(root, "127_ZalleviaToolSuiteRest", "bin", configuration, framework);
            }
        }

        public string Folder { get; }

        public string Home { get; }

        public int Port { get; }

        public HttpClient Client { get; }

        public Process Process => _process;

        public string Output
        {
            get
            {
                lock (_output)
                {
                    return _output.ToString();
                }
            }
        }

        public async Task<JToken> GetJsonAsync(string uri)
        {
            using (var response = await Client.GetAsync(uri))
            {
                var text = await response.Content.ReadAsStringAsync();
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    throw new HttpRequestException($"GET {uri}: {(int)response.StatusCode} {text}");
                }

                return JToken.Parse(text);
            }
        }

        public async Task<HttpResponseMessage> SendJsonAsync(HttpMethod method, string uri, object body)
        {
            var content = new StringContent(body == null ? string.Empty : JToken.FromObject(body).ToString(), Encoding.UTF8, "application/json");
            return await Client.SendAsync(new HttpRequestMessage(method, uri) { Content = content });
        }

        /// <summary>
        /// Creates a project in a folder of its own (two projects made within a second would share the default name) and
        /// returns its id.
        /// </summary>
        public async Task<string> CreateProjectAsync(string description)
        {
            var folder = Path.Combine(Home, "projects", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var location = new Uri(Path.Combine(folder, description + ".fsp"));
            using (var created = await SendJsonAsync(HttpMethod.Post, "v2/projects", new { Description = description, Location = location }))
            {
                var text = await created.Content.ReadAsStringAsync();
                if (created.StatusCode != HttpStatusCode.OK)
                {
                    throw new HttpRequestException($"POST v2/projects: {(int)created.StatusCode} {text}");
                }

                return (string)JToken.Parse(text)["Id"];
            }
        }

        /// <summary>Adds a component of the test tool's product (ECHO-1) to the project and returns its id.</summary>
        public async Task<string> AddComponentAsync(string projectId, string name)
        {
            using (var added = await SendJsonAsync(HttpMethod.Post, $"v2/projects/{projectId}/components", new { ComponentName = name, OrderCode = "ECHO-1" }))
            {
                if (added.StatusCode != HttpStatusCode.OK)
                {
                    throw new HttpRequestException($"POST v2/projects/{projectId}/components: {(int)added.StatusCode} {await added.Content.ReadAsStringAsync()}");
                }
            }

            var components = await GetJsonAsync($"v2/projects/{projectId}/components");
            foreach (var component in components)
            {
                if ((string)component["Name"]["Localization"] == name)
                {
                    return (string)component["Id"];
                }
            }

            throw new InvalidOperationException($"The component {name} is not listed in project {projectId}.");
        }

        /// <summary>Polls a job until it has ended; returns its last job info.</summary>
        public async Task<JToken> WaitForJobAsync(string jobUri)
        {
            var deadline = DateTime.UtcNow.AddMinutes(2);
            while (true)
            {
                var job = await GetJsonAsync(jobUri);
                var status = (string)job["State"]["Status"];
                if (status == "Succeeded" || status == "Failed" || DateTime.UtcNow > deadline)
                {
                    return job;
                }

                await Task.Delay(100);
            }
        }

        private void Received(string line)
        {
            if (line == null)
            {
                return;
            }

            lock (_output)
            {
                _output.AppendLine(line);
            }

            if (line.StartsWith("Server is up and running at"))
            {
                _up.TrySetResult(true);
            }
        }

        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private static void Copy(string source, string target)
        {
            Directory.CreateDirectory(target);
            foreach (var file in Directory.GetFiles(source))
            {
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)));
            }

            foreach (var folder in Directory.GetDirectories(source))
            {
                Copy(folder, Path.Combine(target, Path.GetFileName(folder)));
            }
        }

        public void Dispose()
        {
            Client?.Dispose();
            if (!_process.HasExited)
            {
                _process.Kill();
                _process.WaitForExit(30000);
            }

            _process.Dispose();
            try
            {
                Directory.Delete(Folder, true);
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }
}
