using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;
using Zallevia.Scan.DeviceTool;

namespace Scan.Tests
{
    /// <summary>
    /// Part 080 started as the README says (no arguments: splash and ScanDialog) on the test's own display.
    /// </summary>
    public class DeviceToolWindowTests
    {
        [DllImport("libX11.so.6")] private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11.so.6")] private static extern int XCloseDisplay(IntPtr display);
        [DllImport("libX11.so.6")] private static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport("libX11.so.6")] private static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out uint count);
        [DllImport("libX11.so.6")] private static extern int XFetchName(IntPtr display, IntPtr window, out IntPtr name);
        [DllImport("libX11.so.6")] private static extern int XFree(IntPtr data);
        [DllImport("libX11.so.6")] private static extern int XGrabServer(IntPtr display);
        [DllImport("libX11.so.6")] private static extern int XUngrabServer(IntPtr display);
        [DllImport("libX11.so.6")] private static extern IntPtr XSetErrorHandler(XErrorHandler handler);
        [DllImport("libX11.so.6")] private static extern IntPtr XSetErrorHandler(IntPtr handler);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int XErrorHandler(IntPtr display, IntPtr errorEvent);

        /// <summary>Ignores the error of a window that went away before its name was fetched.</summary>
        private static readonly XErrorHandler IgnoreError = (display, errorEvent) => 0;

        /// <summary>True when a top-level window of the display has the given title.</summary>
        private static bool TopLevelWindowExists(string title)
        {
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            if (display == IntPtr.Zero)
                return false;
            // no client destroys a window between the query and the name fetch; a client that ends meanwhile still takes its
            // windows with it, and fetching a gone window's name is an X error, which the process's handler (Windows Forms',
            // when a test has loaded it) would not take
            IntPtr previousHandler = XSetErrorHandler(IgnoreError);
            XGrabServer(display);
            try
            {
                if (XQueryTree(display, XDefaultRootWindow(display), out _, out _, out IntPtr children, out uint count) == 0)
                    return false;
                bool found = false;
                for (int i = 0; i < count && !found; i++)
                {
                    if (XFetchName(display, Marshal.ReadIntPtr(children, i * IntPtr.Size), out IntPtr name) != 0 && name != IntPtr.Zero)
                    {
                        found = Marshal.PtrToStringAnsi(name) == title;
                        XFree(name);
                    }
                }
                if (children != IntPtr.Zero)
                    XFree(children);
                return found;
            }
            finally
            {
                XUngrabServer(display);
                XCloseDisplay(display);
                XSetErrorHandler(previousHandler);
            }
        }

        [Fact]
        public void WindowOpensAndKeepsRunning()
        {
            string exe = typeof(CommandLineHandler).Assembly.Location;
            // Private HOME: a Mono registry with ScanOnStartup = Off (1) and the
            // generic/SBOx/Talteto/NFS requests sent to closed loopback ports; web requests (the automatic update check) go to a
            // closed proxy port on loopback.
            var home = Path.Combine(Path.GetTempPath(), "devicetool-window-" + Guid.NewGuid().ToString("N"));
            var keyDir = Path.Combine(home, ".mono", "registry", "CurrentUser", "software", "zallevia", "elrono");
            Directory.CreateDirectory(keyDir);
            File.WriteAllText(Path.Combine(keyDir, "values.xml"), "<values>\n<value name=\"ScanOnStartup\" type=\"int\">1</value>\n" +
                "<value name=\"NFSNetscanDestination\" type=\"string\">127.0.0.1:9</value>\n<value name=\"SBOx.ScanAddress\" type=\"string\">127.0.0.1</value>\n" +
                "<value name=\"FGMC.ScanAddress\" type=\"string\">127.0.0.1</value>\n<value name=\"Talteto.ScanAddress\" type=\"string\">127.0.0.1</value>\n" +
                "<value name=\"FGMC.Port\" type=\"string\">9</value>\n</values>\n");
            var start = new ProcessStartInfo("mono", "\"" + exe + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = Path.GetDirectoryName(exe)
            };
            start.EnvironmentVariables["HOME"] = home;
            start.EnvironmentVariables["http_proxy"] = "http://127.0.0.1:9";
            start.EnvironmentVariables["WAY_STANDIN_ENDPOINT"] = "127.0.0.1:9";
            // the README's command has no MONO_IOMAP (.ci/run exports it); with it Mono's path mapping crashes natively now and then
            // while the firmware thread probes for absent assemblies
            start.EnvironmentVariables.Remove("MONO_IOMAP");
            using (var process = Process.Start(start))
            {
                var stdout = process.StandardOutput.ReadToEndAsync();
                var stderr = process.StandardError.ReadToEndAsync();
                bool shown = false;
                for (int i = 0; i < 60 && !shown && !process.HasExited; i++)
                {
                    Thread.Sleep(500);
                    shown = TopLevelWindowExists("ZalleviaDevicemanager");
                }
                if (shown)
                    Thread.Sleep(2000); // keeps running with the window open
                bool exited = process.HasExited;
                if (!exited)
                    process.Kill();
                process.WaitForExit(10000);
                Assert.False(exited, "exit " + (exited ? process.ExitCode : 0) + ": " + stdout.Result + stderr.Result);
                Assert.True(shown, "no ScanDialog window: " + stdout.Result + stderr.Result);
            }
            Directory.Delete(home, true);
        }
    }
}
