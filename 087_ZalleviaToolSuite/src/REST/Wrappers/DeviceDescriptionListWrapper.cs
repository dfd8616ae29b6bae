/*
 * Builds serializable device entries for a REST surface and runs device operations through them.
 * The list constructor numbers devices by their position. Each entry's constructor derives the
 * entry's URLs, a sorted list of connection settings and a list of the functions the device
 * supports. Identify, Reboot and Diagnose block until the device task ends. Firmware, Backup and
 * Restore hand the work to the thread pool and report through a job object whose State, Progress,
 * Failed and Error the caller polls. Parameterless constructors leave DeviceDescription and the
 * private lists null, so the operation methods need the full constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.ToolSuite.REST.Jobs;

namespace Zallevia.ToolSuite.REST.Wrappers
{
    public class DeviceDescriptionListWrapper
    {
        public DeviceDescriptionListWrapper()
        {

        }

        public DeviceDescriptionListWrapper(IEnumerable<IDevice> deviceDescriptions, string baseUrl)
        {
            Devices = new List<DeviceDescriptionWrapper>();
            for (var i = 0; i < deviceDescriptions.Count(); i++)
            {
                // Instance is the zero-based position as text, so the first device gets "0". An
                // entry's URL therefore changes if the enumeration order changes between calls.
                Devices.Add(new DeviceDescriptionWrapper(deviceDescriptions.ElementAt(i), baseUrl, i.ToString()));
            }
        }

        public List<DeviceDescriptionWrapper> Devices { get; set; }

        public class DeviceDescriptionWrapper
        {
            /// <summary>
            /// Both lists are filled only by the full constructor and stay null on an instance
            /// built for deserialization.
            /// </summary>
            private readonly DeviceFunctionList _functions;
            private readonly CommunicationSettingList _settings;

            public DeviceDescriptionWrapper()
            {

            }

            /// <summary>
            /// instance becomes the path segment after baseUrl. The device's Name, Type,
            /// AdditionalInformation and ConnectionStrings are read once here.
            /// </summary>
            public DeviceDescriptionWrapper(IDevice deviceDescription, string baseUrl, string instance)
            {
                Name = deviceDescription.Name;
                Type = deviceDescription.Type;
                // Variant and TypeCode come from the entries whose key equals "DeviceType" and
                // "Typecode" exactly, with case counting.
                Variant = deviceDescription.AdditionalInformation.FirstOrDefault(info => info.Key == "DeviceType").Value;
                TypeCode = deviceDescription.AdditionalInformation.FirstOrDefault(info => info.Key == "Typecode").Value;
                // Url ends with a slash so Settings and Functions can append relative paths. A
                // baseUrl of "/devices" and instance "2" give "/devices/2/",
                // "/devices/2/settings/" and "/devices/2/functions/".
                Url = baseUrl + "/" + instance + "/";
                Instance = instance;
                Settings = Url + "settings/";
                Functions = Url + "functions/";
                DeviceDescription = deviceDescription;

                _settings = new CommunicationSettingList();
                // Settings are ordered by lowercased name, so "LAN", "usb" and "Wlan" come out in
                // that order whatever their case.
                foreach (var setting in DeviceDescription.ConnectionStrings.OrderBy(setting => setting.Name.ToLowerInvariant()))
                {
                    _settings.AddSetting(setting);
                }

                // AddFunction drops null lookups, so only operations the device supports are
                // listed, in this fixed order.
                _functions = new DeviceFunctionList();
                _functions.AddFunction(DeviceDescription.GetDeviceFunction<ISayHelloDevice>(), Url + "functions/identify");
                _functions.AddFunction(DeviceDescription.GetDeviceFunction<IRebootDevice>(), Url + "functions/reboot");
                _functions.AddFunction(DeviceDescription.GetDeviceFunction<IResetDevice>(), Url + "functions/reset");
                _functions.AddFunction(DeviceDescription.GetDeviceFunction<IFirmwareUpdate>(), Url + "functions/firmwarejob");
                // The same IBackupRestore function is added twice, once under the backup job URL
                // and once under the restore job URL, so both entries carry its Name.
                _functions.AddFunction(DeviceDescription.GetDeviceFunction<IBackupRestore>(), Url + "functions/backupjob");
                _functions.AddFunction(DeviceDescription.GetDeviceFunction<IBackupRestore>(), Url + "functions/restorejob");
                _functions.AddFunction(DeviceDescription.GetDeviceFunction<IDeviceDiagnosis>(), Url + "functions/diagnose");
            }

            public string Name { get; set; }
            public string Type { get; set; }
            public string Variant { get; set; }
            public string TypeCode { get; set; }
            public string Url { get; set; }
            public string Instance { get; set; }
            public string Settings { get; set; }
            public string Functions { get; set; }

            /// <summary>
            /// The XML, Nancy JSON and Newtonsoft JSON serializers all skip this property, so the
            /// raw device never appears in responses. The operation methods below still use it.
            /// </summary>
            [System.Xml.Serialization.XmlIgnore]
            [Nancy.Json.ScriptIgnore]
            [Newtonsoft.Json.JsonIgnore]
            public IDevice DeviceDescription { get; set; }

            /// <summary>
            /// These are methods rather than properties, so the lists are not serialized with the
            /// entry and callers fetch them explicitly.
            /// </summary>
            public CommunicationSettingList GetCommunicationSettings()
            {
                return _settings;
            }

            public DeviceFunctionList GetDeviceFunctions()
            {
                return _functions;
            }

            /// <summary>
            /// Runs the device's hello function synchronously. A missing function raises a plain
            /// Exception naming the device, and a device fault comes out of Wait as an
            /// AggregateException.
            /// </summary>
            public void Identify()
            {
                var function = DeviceDescription.GetDeviceFunction<ISayHelloDevice>();
                if (function == null)
                {
                    throw new Exception("Identification not possible for device " + DeviceDescription.Name);
                }

                function.SayHelloAsync().Wait();
            }

            /// <summary>
            /// Follows the Identify pattern for the reboot function and blocks until the device
            /// task finishes or faults.
            /// </summary>
            public void Reboot()
            {
                var function = DeviceDescription.GetDeviceFunction<IRebootDevice>();
                if (function == null)
                {
                    throw new Exception("Reboot not possible for device " + DeviceDescription.Name);
                }

                function.RebootDeviceAsync().Wait();
            }

            /// <summary>
            /// Returns at once while the update runs on the thread pool. Every outcome ends with
            /// job.State Completed and job.Progress 100, so callers poll the job and read Failed
            /// and Error to tell success from failure.
            /// </summary>
            public void Firmware(FirmwareJob job)
            {
                Task.Run(() =>
                {
                    Task task = null;
                    try
                    {
                        var function = DeviceDescription.GetDeviceFunction<IFirmwareUpdate>();
                        if (function == null)
                        {
                            throw new Exception("Firmware download not possible for device " + DeviceDescription.Name);
                        }

                        // The job is reset before the call so a reused job does not keep a
                        // previous run's error or progress.
                        job.State = Job.JobState.Running;
                        job.Failed = false;
                        job.Error = null;
                        job.Progress = 0;
                        // Rewinding lets the same uploaded stream be sent again on a retry. A
                        // stream that cannot seek throws here, and that fails the job.
                        job.Stream.Position = 0;

                        // Each progress report from the device is written straight into
                        // job.Progress.
                        task = function.UpdateFirmwareAsync(job.Stream, new Progress<int>(i => job.Progress = i));
                        task.Wait();
                    }
                    catch (Exception ex)
                    {
                        // If the function was missing, task is still null, so Failed becomes true.
                        // Error then falls back to the caught exception's message.
                        job.Failed = task?.IsFaulted ?? true;
                        job.Error = task?.Exception?.Message ?? ex.Message;
                        // Wait wraps device faults in an AggregateException, and the aggregate's
                        // own message comes first. The loop then adds each inner message on its
                        // own line, so one inner "Timeout" yields the aggregate message, a
                        // newline, "Timeout" and a newline.
                        if (ex is AggregateException ae)
                        {
                            job.Error += Environment.NewLine;
                            foreach (var e in ae.InnerExceptions)
                            {
                                job.Error += e.Message + Environment.NewLine;
                            }
                        }
                    }
                    finally
                    {
                        // This runs after failures too, so Completed alone does not mean success.
                        job.State = Job.JobState.Completed;
                        job.Progress = 100;
                    }
                });
            }

            /// <summary>
            /// Fetches a backup from the device on the thread pool and stores it in a fresh
            /// temporary file, whose path replaces job.FilePath.
            /// </summary>
            public void Backup(BackupJob job)
            {
                Task.Run(() =>
                {
                    Task<System.IO.Stream> task = null;
                    try
                    {
                        var function = DeviceDescription.GetDeviceFunction<IBackupRestore>();
                        if (function == null)
                        {
                            throw new Exception("Backup not possible for device " + DeviceDescription.Name);
                        }

                        job.State = Job.JobState.Running;
                        job.Failed = false;
                        job.Error = null;
                        job.Progress = 0;
                        // No extra options are passed. Only progress is forwarded to the job.
                        task = function.BackupAsync(new KeyValuePair<string, string>[] { }, new Progress<int>(i => job.Progress = i));
                        task.Wait();
                        // Any file left at job.FilePath by an earlier run of this job is removed
                        // before a new path is taken. File.Exists returns false for a null path,
                        // so a first run skips the delete.
                        if (System.IO.File.Exists(job.FilePath))
                        {
                            System.IO.File.Delete(job.FilePath);
                        }

                        // GetTempFileName creates an empty file, which is why the stream below
                        // opens it with FileMode.Open instead of creating it.
                        job.FilePath = System.IO.Path.GetTempFileName();
                        using (var fileStream = new System.IO.FileStream(job.FilePath, System.IO.FileMode.Open, System.IO.FileAccess.Write))
                        {
                            task.Result.CopyTo(fileStream);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed delete or copy after the device's backup also fails the job.
                        job.Failed = true;
                        // task.Exception is null when the device call succeeded and only the file
                        // step failed, so Error then holds the file error's message.
                        job.Error = task?.Exception?.Message ?? ex.Message;
                        if (ex is AggregateException ae)
                        {
                            job.Error += Environment.NewLine;
                            foreach (var e in ae.InnerExceptions)
                            {
                                job.Error += e.Message + Environment.NewLine;
                            }
                        }
                    }
                    finally
                    {
                        job.State = Job.JobState.Completed;
                        job.Progress = 100;
                    }
                });
            }

            /// <summary>
            /// Sends job.Stream back to the device on the thread pool. The reset, rewind, error and
            /// completion handling match Firmware.
            /// </summary>
            public void Restore(RestoreJob job)
            {
                Task.Run(() =>
                {
                    Task task = null;
                    try
                    {
                        var function = DeviceDescription.GetDeviceFunction<IBackupRestore>();
                        if (function == null)
                        {
                            throw new Exception("Restore not possible for device " + DeviceDescription.Name);
                        }

                        job.State = Job.JobState.Running;
                        job.Failed = false;
                        job.Error = null;
                        job.Progress = 0;
                        job.Stream.Position = 0;
                        task = function.RestoreAsync(job.Stream, new KeyValuePair<string, string>[] { }, new Progress<int>(i => job.Progress = i));
                        task.Wait();
                    }
                    catch (Exception ex)
                    {
                        // When the function is missing, or the call throws before a task exists,
                        // task stays null and the job counts as failed.
                        job.Failed = task?.IsFaulted ?? true;
                        job.Error = task?.Exception?.Message ?? ex.Message;
                        if (ex is AggregateException ae)
                        {
                            job.Error += Environment.NewLine;
                            foreach (var e in ae.InnerExceptions)
                            {
                                job.Error += e.Message + Environment.NewLine;
                            }
                        }
                    }
                    finally
                    {
                        job.State = Job.JobState.Completed;
                        job.Progress = 100;
                    }
                });
            }

            /// <summary>
            /// Blocks until the device returns its notifications. The Progress instance has no
            /// handler, so any progress reports are dropped.
            /// </summary>
            public IEnumerable<DeviceNotification> Diagnose()
            {
                IDeviceDiagnosis function = DeviceDescription.GetDeviceFunction<IDeviceDiagnosis>();
                if (function == null)
                {
                    throw new Exception("Diagnose not possible for device " + DeviceDescription.Name);
                }

                var task = function.GetDeviceNotificationsAsync(new Progress<int>());
                task.Wait();
                return task.Result;
            }

            /// <summary>
            /// Holds the name and URL of each supported function. AddFunction skips null, so
            /// callers can pass a lookup for an unsupported function directly.
            /// </summary>
            public class DeviceFunctionList
            {
                public DeviceFunctionList()
                {
                    Functions = new List<DeviceFunctionWrapper>();
                }

                public List<DeviceFunctionWrapper> Functions { get; set; }

                public void AddFunction(IDeviceFunction function, string baseUrl)
                {
                    if (function != null)
                    {
                        Functions.Add(new DeviceFunctionWrapper(function, baseUrl));
                    }
                }
            }

            public class DeviceFunctionWrapper
            {
                public DeviceFunctionWrapper()
                {

                }

                /// <summary>
                /// Keeps only the function's Name and the URL it was registered under.
                /// </summary>
                public DeviceFunctionWrapper(IDeviceFunction function, string baseUrl)
                {
                    Name = function.Name;
                    Url = baseUrl;
                }

                public string Name { get; set; }
                public string Url { get; set; }
            }

            public class CommunicationSettingList
            {
                public CommunicationSettingList()
                {
                    Settings = new List<CommunicationSettingWrapper>();
                }

                public List<CommunicationSettingWrapper> Settings { get; set; }

                /// <summary>
                /// A setting equal to the default ConnectionString value adds no row.
                /// </summary>
                public void AddSetting(ConnectionString setting)
                {
                    if (!setting.Equals(default(ConnectionString)))
                    {
                        Settings.Add(new CommunicationSettingWrapper(setting));
                    }
                }
            }

            public class CommunicationSettingWrapper
            {
                public CommunicationSettingWrapper()
                {

                }

                public CommunicationSettingWrapper(ConnectionString communicationSetting)
                {
                    Name = communicationSetting.Name;
                    Type = communicationSetting.Type;
                    Parameters = new List<Parameter>();
                    Parameters.Add(new Parameter(new KeyValuePair<string, string>("Address", communicationSetting.Value)));
                    foreach (var parameter in communicationSetting.Parameters)
                    {
                        if (!ParameterFilter(parameter))
                        {
                            Parameters.Add(new Parameter(parameter));
                        }
                    }

                    Parameters.Sort((p1, p2) =>
                        string.Compare(p1.Key, p2.Key, StringComparison.OrdinalIgnoreCase));
                }

                public string Name { get; set; }
                public string Type { get; set; }

                public List<Parameter> Parameters { get; set; }

                /// <summary>
                /// Returns true for keys to hide. A key is hidden if it matches one of the listed
                /// names exactly, with case counting, or if it starts with "Debug_". So
                /// "Debug_Trace" is hidden, but "debug_trace" and "favorite" are kept.
                /// </summary>
                private static bool ParameterFilter(KeyValuePair<string, string> parameter)
                {
                    if (parameter.Key.Equals("ApplicationType") ||
                        parameter.Key.Equals("DevicePassword") ||
                        parameter.Key.Equals("State") ||
                        parameter.Key.Equals("SubState") ||
                        parameter.Key.Equals("ProtocolName") ||
                        parameter.Key.Equals("DeviceState") ||
                        parameter.Key.Equals("HardwareTypeId") ||
                        parameter.Key.Equals("DestinationId") ||
                        parameter.Key.Equals("UnscannedFavorite") ||
                        parameter.Key.Equals("UnicastReachable") ||
                        parameter.Key.Equals("Favorite") ||
                        parameter.Key.Equals("DiagnoseState") ||
                        parameter.Key.Equals("IpAddress") ||
                        parameter.Key.Equals("IpAddressConfigPossibility") ||
                        parameter.Key.Equals("DeviceDescription") ||
                        parameter.Key.StartsWith("Debug_"))
                    {
                        return true;
                    }

                    return false;
                }

                public class Parameter
                {
                    public Parameter()
                    {

                    }

                    /// <summary>
                    /// Only the six listed keys, matched with case counting, are editable, and any
                    /// other key, such as "Port", is read-only. The Address parameter built from
                    /// the setting's Value is therefore always editable.
                    /// </summary>
                    public Parameter(KeyValuePair<string, string> parameter)
                    {
                        Key = parameter.Key;
                        Value = parameter.Value;
                        if (parameter.Key.Equals("Address") ||
                            parameter.Key.Equals("DeviceName") ||
                            parameter.Key.Equals("Subnetmask") ||
                            parameter.Key.Equals("DHCP") ||
                            parameter.Key.Equals("Gateway") ||
                            parameter.Key.Equals("DNS"))
                        {
                            ReadOnly = false;
                        }
                        else
                        {
                            ReadOnly = true;
                        }
                    }

                    public string Key { get; set; }
                    public string Value { get; set; }
                    public bool ReadOnly { get; set; }

                    private string ParseIp(string addr)
                    {
                        if (string.IsNullOrEmpty(addr) || !int.TryParse(addr, out int ip))
                        {
                            return string.Empty;
                        }

                        try
                        {
                            var bytes = BitConverter.GetBytes(ip);
                            Array.Reverse(bytes);
                            return new System.Net.IPAddress(bytes).ToString();
                        }
                        catch (Exception)
                        {
                            return string.Empty;
                        }
                    }
                }
            }
        }
    }
}
