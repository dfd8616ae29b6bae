using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CMXR;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers;

namespace TornetorCmxr.Tests
{
    /// <summary>
    /// The CMXR plug-in opened as the example host opens it: initialised, given a device folder of its own and the host's
    /// window, then opened (the device folder gets the controller data from the plug-in's controller image).
    /// </summary>
    public sealed class CmxrDevice : IDisposable
    {
        public CmxrDevice()
        {
            DevicePath = Path.Combine(Path.GetTempPath(), "cmxr-device-" + Guid.NewGuid().ToString("N"), "Robot1");
            Directory.CreateDirectory(DevicePath);
            Plugin = new CmxrPlugin();
            Plugin.Initialize(TornetorHostExample.Host.HostServices());
            Plugin.PluginName = "Robot1";
            Plugin.DevicePath = DevicePath;
            Window = new Form { Text = "CMXR", Size = new System.Drawing.Size(1024, 768) };
            Gui.FrameworkForm = Window;
            Plugin.Open();
            Window.Controls.Add(Gui.MainControl);
            Window.Show();
        }

        public string DevicePath { get; private set; }
        public CmxrPlugin Plugin { get; private set; }
        public Form Window { get; private set; }
        public CmxrGuiManager Gui { get { return (CmxrGuiManager)Plugin.GUIManager; } }
        public CmxrDataManager Data { get { return (CmxrDataManager)Plugin.DataManager; } }
        public CmxrCommManager Comm { get { return (CmxrCommManager)Plugin.CommManager; } }
        public ICMXRC2VarsT Params { get { return VariableAccess.GetVariables(Plugin.DataManager); } }

        public T Manager<T>() where T : class
        {
            return Plugin.CustomManagers.OfType<T>().Single();
        }

        /// <summary>The teach-language projects folder in the device folder.</summary>
        public string ProjectsDirectory
        {
            get { return Path.Combine(DevicePath, "controller_data", "application", "control", "teachcontrol"); }
        }

        /// <summary>Runs the window's messages until the condition holds (false when it doesn't within the time).</summary>
        public static bool PumpUntil(Func<bool> condition, int milliseconds = 20000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds) return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
            return true;
        }

        /// <summary>
        /// Answers the modal dialogs that open while the action runs: each new form is handed to the answer (which
        /// closes it, or returns false to let it be closed with Cancel). Returns the texts of the forms seen.
        /// </summary>
        public static System.Collections.Generic.List<string> AnswerDialogs(Action action, Func<Form, bool> answer = null)
        {
            var seen = new System.Collections.Generic.List<string>();
            var known = new System.Collections.Generic.HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (known.Contains(form) || !form.Visible) continue;
                    known.Add(form);
                    // Mono's message box keeps its text in a field of its form
                    var text = form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                    seen.Add(form.GetType().Name + ": " + form.Text + (text != null ? " (" + text.GetValue(form) + ")" : string.Empty));
                    if (answer == null || !answer(form))
                    {
                        form.DialogResult = DialogResult.Cancel;
                        form.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return seen;
        }

        public void Dispose()
        {
            try
            {
                // as the host closes a device: offline first; a connection a refused attempt left open is closed too
                if (Comm.IsOnline()) Comm.GoOffline();
                else if (Comm.RemoteConnection != null) Comm.RemoteConnection.Disconnect();
                Plugin.Exit();
            }
            finally
            {
                Window.Dispose();
                try
                {
                    Directory.Delete(Path.GetDirectoryName(DevicePath), true);
                }
                catch (IOException)
                {
                }
            }
        }
    }
}
