/*
 * Custom WiX Burn bootstrapper application that hosts a WPF root view, reads the existing install
 * state, parses command-line switches and guards the apply and completion phases. Run sets the
 * dispatcher and model on the base class by reflection, checks the OS build, starts detection and
 * waits for OnDetectBegin. It waits because ParseCommandLineArguments relies on the _installed
 * flag that OnDetectBegin sets. OnApplyBegin waits for running application instances to close and
 * warns about a major-version jump. When a prior install exists, it also runs a tool packager on a
 * generated batch file before the base apply proceeds. OnApplyComplete turns the final status,
 * install state and prior .NET release value into a finish, reboot or error view, or into Shutdown
 * when silent.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Threading;
using Zallevia.Installer;
using Zallevia.Installer.Model;
using Zallevia.Installer.ViewModels;
using Zallevia.Installer.Views;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using LaunchAction = Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LaunchAction;
using MessageBox = System.Windows.Forms.MessageBox;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using DialogResult = System.Windows.Forms.DialogResult;
using System.Threading;

namespace SuiteBootstrapper
{
    /// <summary>
    /// Overrides the engine callbacks of CustomBootstrapperApplication. Members that touch
    /// _rootView from engine callbacks go through Dispatcher.Invoke, because the view belongs to
    /// the thread that ran Run and Dispatcher.Run.
    /// </summary>
    public class SuiteBootstrapperApplication : CustomBootstrapperApplication
    {
        /// <summary>
        /// True when detection reported the bundle as installed and this run is not an upgrade
        /// relation. OnDetectBegin sets it, OnApplyBegin clears it for a repair, and it gates both
        /// the silent install, uninstall and repair checks and the tool unpack step.
        /// </summary>
        private bool _installed;
        /// <summary>
        /// Read only in OnApplyComplete. When true, status 80070642 is shown with the
        /// already-running message instead of as a plain cancel.
        /// </summary>
        private bool _canceledDueToSetupAlreadyRunning = false;
        /// <summary>
        /// Manual-reset event, so once OnDetectBegin sets it, every later WaitOne returns at once.
        /// Run blocks on it so that _installed is assigned before the arguments are checked.
        /// </summary>
        private readonly ManualResetEvent _detectBegun = new ManualResetEvent(false);
        /// <summary>
        /// Main window created in Run. It is hidden around message boxes and the tool packager run,
        /// and shown again afterwards.
        /// </summary>
        private RootView _rootView;

        #region Methods

        /// <summary>
        /// Windows Installer call that writes the product code of the related product at index
        /// iIndex for the given upgrade code into sbProductCode. It returns 0 on success and a
        /// nonzero code once the index passes the last related product. The buffer must hold a
        /// 38-character GUID plus terminator.
        /// </summary>
        [DllImport("msi.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern uint MsiEnumRelatedProducts(string strUpgradeCode, int reserved, int iIndex, StringBuilder sbProductCode);

        /// <summary>
        /// Runs before the engine applies the plan. Setting args.Result to Abort or Error at any
        /// step makes the final check skip base.OnApplyBegin, while later steps still run and log.
        /// </summary>
        protected override void OnApplyBegin(ApplyBeginEventArgs args)
        {
            // Starts as OK so the open-instance check runs at least once. Both dialogs below write
            // into the same variable, so a Cancel from either one leads to Abort.
            DialogResult result = DialogResult.OK;

            string lang = "en";
            bool hasHidden = false;

            try
            {
                // Two-letter UI language, which keeps "en" if reading the culture throws. Only
                // "de" selects the German texts below, and the same value is passed to the tool
                // packager as -L.
                lang = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
            }
            catch (Exception)
            {
            }

            // Repeats while the user keeps answering OK. It leaves through break once no matching
            // process is found, or when result becomes Cancel.
            while (result == DialogResult.OK)
            {
                // All is true when no process with this name exists, or when every one runs from
                // an executable other than the one in the install directory. A process whose
                // MainModule can't be read, for example because it exited or access is denied,
                // counts as not matching.
                if (Process.GetProcessesByName("ZalleviaAutomationSuite").All(process =>
                {
                    try
                    {
                        return process.MainModule.FileName != Path.Combine(Model.InstallDirectory, "ZalleviaAutomationSuite.exe");
                    }
                    catch (Exception)
                    {

                    }
                    return true;
                }))
                {
                    break;
                }

                Engine.Log(LogLevel.Standard, "Open Suite found");

                // A silent run can't ask the user to close the application, so an open instance
                // becomes Cancel and later Abort.
                if (Model.IsSilentInstallation)
                {
                    result = DialogResult.Cancel;
                }
                else
                {
                    // The view is hidden before the message box, and hasHidden records that it
                    // must be shown again after the checks.
                    Dispatcher.Invoke(() =>
                    {
                        _rootView.Hide();
                    });

                    hasHidden = true;

                    if (lang.ToLower().Equals("de"))
                        result = MessageBox.Show("Bei laufender Instanz kann die Zallevia Automation Suite nicht vom Setup verändert werden! Bitte schliessen Sie die Suite" +
                                                 " und bestätigen Sie mit OK für einen neuen Versuch, oder mit Abbrechen für einen Abbruch des Setupvorgangs.",
                                                 "Laufende Zallevia Automation Suite erkannt", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand);
                    else
                        result = MessageBox.Show("Can't setup Zallevia Automation Suite while it is still open! Please close the Suite and click OK to retry" +
                                                 " or Cancel to cancel the setup operation.",
                                                 "Open Zallevia Automation Suite detected", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand);
                }
            }

            //check if a major update is running for plugin hint
            try
            {
                // The Version constructor throws on null or malformed strings, and the catch below
                // then only logs both values, so the hint is skipped without aborting. Example:
                // new "5.1.0" against installed "4.9.2" compares Major 5 > 4 and prompts, while
                // "4.10" against "4.9" does not prompt.
                var oldEngineering = new Version(Model.NewVersion);
                var installedCompare = new Version(Model.InstalledVersion);

                // The hint appears only if the open-instance loop ended with OK and the run is
                // interactive. Cancel here aborts just like the open-instance dialog.
                if (result == DialogResult.OK && !Model.IsSilentInstallation && oldEngineering.Major > installedCompare.Major)
                {
                    Dispatcher.Invoke(() =>
                    {
                        _rootView.Hide();
                    });

                    hasHidden = true;

                    if (lang.ToLower().Equals("de"))
                        result =
                            MessageBox.Show(
                                "Bereits installierte Plug-ins und Erweiterungen sind nicht kompatibel zu dieser Version der Zallevia Automation Suite." +
                                " Alte Projekte werden ohne Datenverlust konvertiert." +
                                " Um mit Geräten arbeiten zu können, müssen jedoch Plug-ins und Erweiterungen aktualisiert werden, wenn die Anwendung nach dem Update " +
                                "das nächste Mal gestartet wird. Hierzu ist eine bestehende Internetverbindung erforderlich. " +
                                "Möchten Sie mit der Installation fortfahren?",
                                "Zallevia Automation Suite", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    else
                        result =
                            MessageBox.Show(
                                "You are about to install a major update of Zallevia Automation Suite which is not compatible with the currently installed plug-ins and/or extensions." +
                                " Older projects will be converted automatically, and no data will be lost." +
                                " But in order to work with devices, you will have to update plug-ins and extensions to their current versions once the update has finished and the application is started the next time. " +
                                "An Internet connection is required for that. " +
                                "Do you want to continue with the installation?",
                                "Zallevia Automation Suite", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                }
            }
            catch (Exception e)
            {
                Model.LogErrorMessage($"Version could not be checked: Installed Version was \"{Model.InstalledVersion}\", new version was \"{Model.NewVersion}\"");
                Model.LogErrorMessage("Exception was:");
                Model.LogErrorMessage(e.Message);
            }

            // The view is restored only under the same condition in which Run first showed it:
            // interactive, not embedded and not an upgrade relation.
            if (hasHidden && !Model.IsSilentInstallation &&
                !(Model.BootstrapperApplication.Command.Display == Display.Embedded ||
                  Model.BootstrapperApplication.Command.Relation == RelationType.Upgrade))
            {
                Dispatcher.Invoke(() =>
                {
                    _rootView.Show();
                });

            }

            if (result != DialogResult.OK)
            {
                Engine.Log(LogLevel.Error, "Canceled due to open Suite");
                args.Result = Microsoft.Tools.WindowsInstallerXml.Bootstrapper.Result.Abort;
            }

            Model.LogErrorMessage("Installed version: " + Model.InstalledVersion + ", Setup version: " + Model.NewVersion);

            Model.LogErrorMessage($"State: {Model.ProcessPropState}");

            //If we are in silent mode and the installed version is newer abort!
            if ((Model.ProcessPropState == ProcessState.Downgrade) && Model.IsSilentInstallation)
            {
                Model.LogErrorMessage("Downgrade is not supported, shutting down!");
                args.Result = Microsoft.Tools.WindowsInstallerXml.Bootstrapper.Result.Abort;
            }

            // Clearing _installed for a repair keeps the tool unpack block below from running.
            if (Model.PlannedAction == LaunchAction.Repair)
            {
                _installed = false;
            }

            // Tool unpacking needs a detected prior install that is not an upgrade relation, a
            // non-repair action, no abort so far and an existing Tools folder under the install
            // directory.
            if (_installed && (args.Result != Microsoft.Tools.WindowsInstallerXml.Bootstrapper.Result.Abort) &&
                Directory.Exists(Path.Combine(Model.InstallDirectory, "Tools")))
            {
                //Listen to "/quiet" because tool packager is not supposed to show a UI!
                string batchFile = null;
                try
                {
                    // GetTempFileName already creates an empty file, so the finally block has a
                    // real file to delete even when no line is written.
                    batchFile = Path.GetTempFileName();

                    Engine.Log(LogLevel.Standard, "Creating batch file \"" + batchFile + "\"");

                    // The -g switch is added only for interactive runs. Silent runs omit it,
                    // following the "/quiet" note above.
                    string prefix = "-m unpack" + (Model.IsSilentInstallation ? "" : " -g");

                    // One-element array used as a mutable counter that the lambda below can
                    // increment.
                    int[] count = new int[1];

                    using (var file = new StreamWriter(File.OpenWrite(batchFile)))
                    {
                        // Writes one batch line per container file and logs it with its ordinal.
                        // Example: prefix "-m unpack -g" and path
                        // C:\App\Tools\X\Uninstall\container give the line -m unpack -g -f
                        // "C:\App\Tools\X\Uninstall\container".
                        var action = new Action<string>(s =>
                        {
                            count[0]++;
                            var line = prefix + " -f \"" + s + "\"";
                            file.WriteLine(line);
                            Engine.Log(LogLevel.Standard, $"Creating {count[0]}. line: {line}");
                        });
                        var tool = new DirectoryInfo(Path.Combine(Model.InstallDirectory, "Tools")).GetDirectories();
                        // Upper-casing makes the folder-name match case-insensitive. That folder's
                        // container is written first, so it is the first line the packager
                        // processes.
                        var codesysDir = tool.FirstOrDefault(info => info.Name.ToUpper() == "CODESYS");
                        if (codesysDir != null)
                        {
                            string s = Path.Combine(Path.Combine(codesysDir.FullName, "Uninstall"), "container");
                            if (File.Exists(s))
                            {
                                action(s);
                            }
                        }

                        // The remaining folders follow in GetDirectories order, excluding the
                        // matched one by reference. Folders without an Uninstall\container file
                        // contribute no line.
                        foreach (var path in tool.Where(info => info != codesysDir)
                            .Select(info => Path.Combine(Path.Combine(info.FullName, "Uninstall"), "container"))
                            .Where(File.Exists)
                            )
                        {
                            action(path);
                        }
                    }

                    // The packager starts only if at least one line was written. An empty batch
                    // file is just deleted in finally.
                    if (count[0] > 0)
                    {
                        // Shell execute with the "runas" verb requests elevation. The working
                        // directory is the install directory, so the relative "Tools" and
                        // "signature.pub" in the arguments resolve there.
                        using (Process toolPackager = new Process
                        {
                            StartInfo =
                    {
                        FileName = Path.Combine(Model.InstallDirectory, "ToolPackager.exe"),
                        WorkingDirectory = Model.InstallDirectory,
                        Arguments = "-d Tools -m batch -f \"" + batchFile + "\" -L " + lang + " -k signature.pub",
                        CreateNoWindow = true,
                        WindowStyle = ProcessWindowStyle.Hidden,
                        UseShellExecute = true,
                        Verb = "runas"
                    }
                        })
                        {

                        if (!Model.IsSilentInstallation)
                        {
                            Dispatcher.Invoke(() =>
                            {
                                _rootView.Hide();
                            });
                        }

                        Engine.Log(LogLevel.Standard, "Calling tool packager: \"" + toolPackager.StartInfo.FileName + "\" " + toolPackager.StartInfo.Arguments);

                        toolPackager.Start();
                        // Blocks the engine callback until the packager exits. The exit code is
                        // only logged and does not change args.Result.
                        toolPackager.WaitForExit();

                        Engine.Log(LogLevel.Standard, $"Tool packager returned with {toolPackager.ExitCode}");
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any failure while writing the batch or starting the packager, including a
                    // declined elevation prompt, sets Error. That skips base.OnApplyBegin.
                    Engine.Log(LogLevel.Error, "Error while uninstalling tools: " + e.Message);
                    args.Result = Microsoft.Tools.WindowsInstallerXml.Bootstrapper.Result.Error;
                }
                finally
                {
                    try
                    {
                        // This runs even if the view was never hidden. Upgrade runs never reach
                        // here, because _installed is false for them, which is why no relation
                        // check is needed.
                        if (!Model.IsSilentInstallation && Model.BootstrapperApplication.Command.Display != Display.Embedded)
                        {
                            Engine.Log(LogLevel.Standard, "Show rootview");
                            Dispatcher.Invoke(() =>
                            {
                                _rootView.Show();
                            });
                        }

                        Engine.Log(LogLevel.Standard, "Deleting batch file \"" + batchFile + "\"");
                        // If GetTempFileName failed, batchFile is null and Delete throws. The
                        // empty catch swallows that and any error from showing the view.
                        File.Delete(batchFile);
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            // The base apply hook runs only when no step above reported Abort or Error.
            if ((args.Result != Microsoft.Tools.WindowsInstallerXml.Bootstrapper.Result.Abort) &&
                args.Result != Microsoft.Tools.WindowsInstallerXml.Bootstrapper.Result.Error)
            {
                base.OnApplyBegin(args);
            }
        }

        /// <summary>
        /// Logs the apply outcome and chooses the end screen or exit. Interactive runs end on a
        /// finish, reboot or error view; silent runs end through Shutdown.
        /// </summary>
        protected override void OnApplyComplete(ApplyCompleteEventArgs args)
        {
            Model.BootstrapperApplication.Engine.Log(LogLevel.Standard, $"STATUS: {args.Status}");
            string previousDotNetRelease = string.Empty;
            // Burn variable read when present. If it is absent, the empty string fails TryParse
            // below and takes the no-reboot branch.
            if (Engine.StringVariables.Contains("Netfx4FullRelease"))
            {
                previousDotNetRelease = Engine.StringVariables["Netfx4FullRelease"];
            }
            Model.BootstrapperApplication.Engine.Log(LogLevel.Standard,
                "Previous installed .NET Version: " + previousDotNetRelease);
            // Hex text of the status integer. 0 gives "0", and a negative status such as
            // -2147023278 gives "80070652", which is the form compared further below.
            string err = args.Status.ToString("X");
            Model.BootstrapperApplication.Engine.Log(LogLevel.Standard, "Apply Complete: " + Model.BootstrapperApplication.Command.Relation.ToString() + " Displaymode: " + Model.BootstrapperApplication.Command.Display.ToString() + " " + args.Restart.ToString() + " Result " + args.Result.ToString() + " " + args.Status.ToString() + " Status in hex : 0x" + err);
            Model.BootstrapperApplication.Engine.Log(LogLevel.Standard, $"PreviousInstallState: {Model.PreviousInstallState}, CurrentInstallState: {Model.CurrentInstallState}");

            // A nonzero status or a previous state of Present first creates a Cancel finish view.
            // On status 0 a second CreateFinishViewModel call below can follow it.
            if ((err != "0") || (Model.PreviousInstallState == InstallState.Present))
            {
                Model.BootstrapperApplication.Engine.Log(LogLevel.Standard, "Setup was canceled or an error occured.");
                if (!Model.IsSilentInstallation)
                {
                    Model.CreateFinishViewModel(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.Result.Cancel);
                }
            }
            else
            {
                Model.BootstrapperApplication.Engine.Log(LogLevel.Standard, "Setup correctly executed");
            }

            //Shutdown dispatcher in embedded upgrade mode, before trying to launch the engine if any
            if ((Model.BootstrapperApplication.Command.Display == Display.Embedded) &&
                (Model.BootstrapperApplication.Command.Relation == RelationType.Upgrade))
            {
                // Embedded upgrade runs stop their dispatcher here, before the result handling
                // below.
                Dispatcher.InvokeShutdown();
            }

            Model.BootstrapperApplication.Engine.Log(LogLevel.Standard, "Installstate is " + Enum.GetName(typeof(InstallState), Model.CurrentInstallState));

            //No error what so ever
            if (args.Status == 0)
            {
                // Any state other than Absent is treated as a finished setup: a silent run shuts
                // down and an interactive run shows the OK finish view.
                if (Model.CurrentInstallState != InstallState.Absent)
                {
                    Model.BootstrapperApplication.Engine.Log(LogLevel.Standard, "Create finish viewmodel");

                    if (Model.IsSilentInstallation)
                    {
                        Model.BootstrapperApplication.Engine.Log(LogLevel.Standard, "Silent shutdown");
                        Shutdown();
                    }
                    else
                    {
                        Model.CreateFinishViewModel(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.Result.Ok);
                    }
                }
                else
                {
                    Model.BootstrapperApplication.Engine.Log(LogLevel.Standard, "Installstate is " + Model.CurrentInstallState.ToString());

                    // For an Absent state, the previous .NET release value decides whether a
                    // reboot is needed. For example, 461808 is below 528040 and gives the reboot
                    // path, while 528040 or more gives the OK finish.
                    if (int.TryParse(previousDotNetRelease, out int release))
                    {
                        if (release < 528040)
                        {
                            if (Model.IsSilentInstallation)
                            {
                                Model.BootstrapperApplication.Engine.Log(LogLevel.Standard, ".NET was installed, restart required!");
                                Shutdown();
                            }
                            else
                            {
                                // CreateRebootViewModel sets the state to Obsolete, which any
                                // later Shutdown turns into exit code 1.
                                CreateRebootViewModel();
                            }
                        }
                        else
                        {
                            Model.BootstrapperApplication.Engine.Log(LogLevel.Standard, "Show success, restart not needed!");
                            if ((Model.IsSilentInstallation))
                            {
                                Shutdown();
                            }
                            else
                            {

                                Model.CreateFinishViewModel(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.Result.Ok);
                            }

                        }
                    }
                    else //no .net was installed before, no reboot needed!
                    {
                        Model.BootstrapperApplication.Engine.Log(LogLevel.Standard, ".NET was installed, but no .NET installed before, restart not required!");
                        if ((Model.IsSilentInstallation))
                        {
                            Shutdown();
                        }
                        else
                        {
                            Model.CreateFinishViewModel(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.Result.Ok);
                        }
                    }
                }
            }
            else
            {
                // The error view is built only when the current state is neither Present nor
                // Installed. Otherwise an interactive run keeps the Cancel view created above, and
                // a silent run just shuts down.
                if ((Model.CurrentInstallState != InstallState.Present) && (Model.CurrentInstallState != InstallState.Installed))
                {
                    Model.BootstrapperApplication.Engine.Log(LogLevel.Standard, Model.GetResource("UnknownError") + " (0x" + err + ")");

                    if (Model.IsSilentInstallation)
                    {
                        Shutdown();
                    }
                    else
                    {
                        // The status strings are compared as upper-case hex. 80070642 becomes an
                        // error only when _canceledDueToSetupAlreadyRunning is set, and a plain
                        // cancel otherwise.
                        if (err.Equals("80070652"))
                        {
                            Model.ErrorMessage = Model.GetResource("AlreadyRunningError");
                            Model.CreateFinishViewModel(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.Result.Error);
                        }
                        else if (err.Equals("80070642") && _canceledDueToSetupAlreadyRunning)
                        {
                            Model.ErrorMessage = Model.GetResource("AlreadyRunningError");
                            Model.CreateFinishViewModel(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.Result.Error);
                        }
                        else if (err.Equals("80070642"))
                        {
                            Model.CreateFinishViewModel(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.Result.Cancel);
                        }
                        else
                        {
                            // Other failures show the generic resource text with the hex status,
                            // for example "(0x80070643)" appended to UnknownError.
                            Model.ErrorMessage = Model.GetResource("UnknownError") +
                                                 " (0x" + err + ")";
                            Model.CreateFinishViewModel(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.Result.Error);
                        }
                    }
                }
                else if (Model.IsSilentInstallation)
                {
                    Shutdown();
                }
            }
        }

        /// <summary>
        /// Quits the engine with 1 when CreateRebootViewModel marked the state Obsolete and with 0
        /// otherwise. It then queues a dispatcher shutdown, which lets a pending Dispatcher.Run in
        /// Run return.
        /// </summary>
        private void Shutdown()
        {
            if (Model.CurrentInstallState == InstallState.Obsolete)
            {
                Engine.Quit(1);
            }
            else
            {
                Engine.Quit(0);
            }
            Dispatcher.BeginInvokeShutdown(DispatcherPriority.Normal);
        }

        /// <summary>
        /// Replaces the main content with a finish view worded for a required restart, in German
        /// when the UI language is "de". Cancel is routed to FinishSetup, and InstallStateChanged
        /// is cleared so no handler attached there is called afterwards.
        /// </summary>
        private void CreateRebootViewModel()
        {
            string message = "To finish the installation, please restart!";
            string installStatus = "Reboot neccessary";
            string buttonText = "Close";

            if (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "de")
            {
                message = "Um die Installation abzuschließen, starten sie bitte den Computer neu!";
                installStatus = "Neustart erforderlich";
                buttonText = "Beenden";
            }

            Model.BootstrapperApplication.Engine.Log(LogLevel.Standard, "Don't show success, show restart!");
            Model.CurrentInstallState = InstallState.Obsolete;

            var finishViewModel = new FinishViewModel(Model);
            Model.CancelSetupAction = finishViewModel.FinishSetup;
            Model.InstallStateChanged = null;
            finishViewModel.Message = message;
            finishViewModel.Status = installStatus;
            finishViewModel.FinishButtonText = buttonText;
            finishViewModel.IsCheckBoxClicked = false;
            // Clearing these disables the option to run the application after setup, since a
            // restart comes first.
            finishViewModel.InitialCanRunApp = false;
            Model.ChangeMainContent(finishViewModel);
        }

        /// <summary>
        /// This is where all the work happens.
        /// </summary>
        protected override void Run()
        {
            // Falls back to "en" like OnApplyBegin. Only "de" picks the German unsupported-OS
            // message.
            string lang = "en";
            try
            {
                lang = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
            }
            catch (Exception)
            {
            }

            // Build number of the running OS, which is compared with the VersionNT values below.
            var buildNumber = Environment.OSVersion.Version.Build;

            string x64 = null;

            try
            {
                // The indexer can throw when VersionNT64 is not defined, which leaves x64 null and
                // skips the 64-bit check.
                x64 = Engine.StringVariables["VersionNT64"];
            }
            catch (Exception)
            {
            }

            // new Version() is 0.0, so an absent 64-bit value can never exceed 6.3.0.0.
            var package64 = string.IsNullOrEmpty(x64) ? new Version() : new Version(x64);
            var package32 = new Version(Engine.StringVariables["VersionNT"]);

            bool oos = string.IsNullOrEmpty(x64)
                ? package32 > new Version("6.3.0.0") && buildNumber < 14393
                : ((package32 > new Version("6.3.0.0") && buildNumber < 14393) || (package64 > new Version("6.3.0.0") && buildNumber < 14393));

            try
            {
                // Both properties are set through reflection on the direct base type. If either
                // lookup or set throws, including a null PropertyInfo, the error is logged and
                // base.Run takes over.
                GetType().BaseType.GetProperty("Dispatcher")
                    .SetValue(this, Dispatcher.CurrentDispatcher, null);
                GetType().BaseType.GetProperty("Model").SetValue(this,
                    new Zallevia.Installer.Model.BootstrapperApplicationModel(this), null);
            }
            catch (Exception ex)
            {
                Engine.Log(LogLevel.Error,
                    "Error while running custom installer: " + ex.Message);
                base.Run();
                return;
            }

            // The handler only writes the relation type and operation to the log.
            Model.BootstrapperApplication.DetectRelatedBundle +=
                BootstrapperApplicationOnDetectRelatedBundle;

            Engine.Log(LogLevel.Standard, "Name of the executing assembly " +
                                           Assembly.GetExecutingAssembly()
                                               .FullName
                                           + ", Path: " +
                                           Assembly.GetExecutingAssembly().CodeBase +
                                           ", Process: " + Process.GetCurrentProcess().ProcessName +
                                           ", MainModule: " + Process.GetCurrentProcess().MainModule?.FileName);

            Engine.Log(LogLevel.Standard, "Action: " + Enum.GetName(typeof(LaunchAction), Command.Action));

            using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
            {
                var principal = new WindowsPrincipal(identity);

                Engine.Log(LogLevel.Standard, $"IsAdmin: {principal.IsInRole(WindowsBuiltInRole.Administrator)}");
            }

            // Includes the current process itself, so the count is at least one.
            var pName = Process.GetProcessesByName(Path.GetFileName(Process.GetCurrentProcess().ProcessName));

            Engine.Log(LogLevel.Standard, "Name " + Process.GetCurrentProcess().ProcessName +
                                           ", Filename: " + Process.GetCurrentProcess().MainModule?.FileName +
                                           ", Other: " + Process.GetCurrentProcess().StartInfo.FileName);

            Engine.Log(LogLevel.Standard, $"Cnt: {pName.Length}");

            var prs = pName.ToList();
            // Iterates over a copy of the list, so the inner Count queries are not affected by the
            // loop. The scan only writes log entries; break just ends it early.
            foreach (var proc in prs.ToList())
            {
                try
                {
                    // Counts the processes with the same name and main module path as proc, proc
                    // included. MainModule can throw for processes of other users or
                    // architectures, which the catch logs before moving to the next one.
                    var indent = prs.Count(process => proc.ProcessName.Equals(process.ProcessName) && proc.MainModule?.FileName == process.MainModule?.FileName);
                    Engine.Log(LogLevel.Standard, "Name " + proc.ProcessName +
                                                   ", Filename: " + proc.MainModule?.FileName +
                                                   ", Other: " + proc.StartInfo.FileName);

                    Engine.Log(LogLevel.Standard, $"Cnt: {indent}");
                    if (Command.Action == LaunchAction.Uninstall)
                    {
                        // For an uninstall, a process running the current executable from under
                        // CommonApplicationData with at most two copies is skipped. Any other
                        // process ends the scan.
                        if (Process.GetCurrentProcess().MainModule?.FileName == proc.MainModule?.FileName && (proc.MainModule.FileName.Contains(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)) && indent <= 2))
                        {
                            Engine.Log(LogLevel.Standard, "Name " + proc.ProcessName +
                                                   ", Filename: " + proc.MainModule?.FileName +
                                                   ", Other: " + proc.StartInfo.FileName);
                            continue;
                        }

                        break;
                    }
                    else
                    {
                        // For other actions, the scan ends at the first executable that runs more
                        // than once.
                        if (indent > 1)
                        {
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Engine.Log(LogLevel.Error, "Caught exception");
                    Engine.Log(LogLevel.Error, $"Possible second Suite running (Id: {proc.Id})\n{ex.Message}");
                    Engine.Log(LogLevel.Error, ex.Message);
                }
            }

            // The view and its resource dictionary must exist before the install helper and the
            // static MainResourceDictionary receive them, and before SetWindowHandle.
            _rootView = new RootView(Model)
            {
                DataContext = new RootViewModel(this.Model)
            };
            Model.InstallHelper = new SuiteInstallHelper(Model, _rootView.ResourceDic);
            Zallevia.Installer.Model.BootstrapperApplicationModel.MainResourceDictionary = _rootView.ResourceDic;
            Model.SetWindowHandle(_rootView);

            // Sets the default program files path before parsing, so that an /installdir= argument
            // can still override the install directory afterwards.
            Model.InstallHelper.SetCorrectProgramFilesPath();

            // Detect runs before the arguments are parsed, and the wait lets OnDetectBegin set
            // _installed before the silent checks use it.
            Engine.Detect();
            _detectBegun.WaitOne();

            // Sets IsSilentInstallation and, for silent runs, plans or quits. The OS check and
            // view handling below therefore depend on it having run.
            ParseCommandLineArguments();


            // An unsupported OS quits with FinalResult before the view is shown or the dispatcher
            // runs. Only interactive runs see a message box.
            if (oos)
            {
                if (Model.IsSilentInstallation)
                {
                    Engine.Log(LogLevel.Error, "Installation of Zallevia Automation Suite is not supported on the current operating system! Please update your operating system.");
                }
                else
                {
                    if (lang.ToLower().Equals("de"))
                        MessageBox.Show(
                            "Die Installation der Zallevia Automation Suite wird auf Ihrem Betriebssystem nicht unterstützt! Bitte aktualisieren Sie Ihr Betriebssystem.",
                            "Betriebssystem nicht unterstützt", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    else
                        MessageBox.Show(
                            "Installation of Zallevia Automation Suite is not supported on the current operating system! Please update your operating system.",
                            "Operating system not supported", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                Engine.Quit(Model.FinalResult);
                return;
            }
            // The view is shown only for interactive runs that are neither embedded nor upgrade
            // relations. Embedded or upgrade runs still run the dispatcher with the view hidden.
            if (!(Model.BootstrapperApplication.Command.Display == Display.Embedded ||
                  Model.BootstrapperApplication.Command.Relation == RelationType.Upgrade))
            {
                if (!Model.IsSilentInstallation)
                {
                    _rootView.Show();
                }
            }

            // Run the dispatcher if we are not running silent
            if (!Model.IsSilentInstallation)
                Dispatcher.Run();

            Engine.Quit(Model.FinalResult);
        }

        private void BootstrapperApplicationOnDetectRelatedBundle(object sender, DetectRelatedBundleEventArgs e)
        {
            Engine.Log(LogLevel.Standard,
                $"???????????RelationType:{e.RelationType}, Operation:{e.Operation}");
        }

        protected override void OnDetectBegin(DetectBeginEventArgs args)
        {
            // A run started as an upgrade relation counts as not installed. That blocks the tool
            // unpack step and sends silent checks down the not-installed paths.
            _installed = args.Installed && (Model.BootstrapperApplication.Command.Relation != RelationType.Upgrade);
            // Set before the base call so that Run, blocked on WaitOne, can go on as soon as
            // _installed is assigned.
            _detectBegun.Set();
            base.OnDetectBegin(args);
        }

        /// <summary>
        /// Applies command-line switches to the model. For silent runs it also plans the action or
        /// quits the engine when the request doesn't fit the detected state.
        /// </summary>
        private void ParseCommandLineArguments()
        {
            string[] commandLineArgs = Command.GetCommandLineArgs();
            bool uninstallOptionActive = false;
            bool repairOptionActive = false;
            bool installOptionActive = false;

            // Send all command line arguments to the model
            foreach (var arg in commandLineArgs)
            {
                Model.LogMessage("Command line argument detected: " + arg);

                // The prefix is matched case-insensitively. "/INSTALLDIR=D:\Suite" splits into "/"
                // and "D:\Suite" and sets that directory. A bare "/installdir" yields one piece,
                // and a path that again contains "installdir=" yields three, both rejected.
                if (arg.StartsWith("/installdir", StringComparison.InvariantCultureIgnoreCase) ||
                    arg.StartsWith("-installdir", StringComparison.InvariantCultureIgnoreCase))
                {
                    string[] substrings = Regex.Split(arg, "installdir=", RegexOptions.IgnoreCase);
                    if (substrings.Length == 2)
                    {
                        string newpath = substrings[1];
                        Model.LogMessage("New path from command line: " + newpath);
                        Model.InstallDirectory = newpath;
                    }
                    else
                    {
                        Model.LogErrorMessage("Path argument is not valid.");
                    }
                }
                else if (arg.Equals("/i"))
                {
                    installOptionActive = true;
                }
                else if (arg.Equals("/f"))
                {
                    repairOptionActive = true;
                }
                else if (arg.Equals("/x"))
                {
                    uninstallOptionActive = true;
                }
                else
                {
                    // Any other argument must be exactly one name=value pair. "FOO=bar" calls
                    // TrySetBurnVariable("FOO", "bar"), while "A=b=c" or a value without "=" is
                    // only logged as invalid.
                    string[] substrings = Regex.Split(arg, "=", RegexOptions.IgnoreCase);
                    if (substrings.Length == 2)
                    {
                        Model.TrySetBurnVariable(substrings[0], substrings[1]);
                    }
                    else
                    {
                        Model.LogErrorMessage("Variable argument is not valid.");
                    }
                }
            }

            // Handle quiet command line argument.
            if (Command.Display == Display.None)
            {
                Model.IsSilentInstallation = true;
            }

            Model.LogMessage("DisplayMode: " + Command.Display.ToString());

            if (Command.Display == Display.Embedded)
            {
                if (Command.Relation == RelationType.Upgrade)
                {
                    // Embedded upgrade runs stop after logging and get no planning here.
                    return;
                }
            }

            Model.LogMessage($"Action: {this.Command.Action}");

            // Only silent runs are planned in this method; interactive runs get no plan here.
            if (Model.IsSilentInstallation)
            {
                //Stop if more than one command line argument is set.
                if (!(installOptionActive == false && uninstallOptionActive == false && repairOptionActive == false ||
                    installOptionActive == false && uninstallOptionActive == false && repairOptionActive == true ||
                    installOptionActive == false && uninstallOptionActive == true && repairOptionActive == false ||
                    installOptionActive == true && uninstallOptionActive == false && repairOptionActive == false))
                {
                    Model.LogErrorMessage($"Install option ({installOptionActive}), uninstall option ({uninstallOptionActive}) and repair option ({repairOptionActive}) must not be used together! Abort...");
                    Engine.Quit(Model.FinalResult);
                    return;
                }

                // With Command.Action Install, /x selects uninstall and /f selects repair. Both
                // need a detected install, while a plain install needs none.
                if (Command.Action == LaunchAction.Install)
                {
                    // uninstall
                    if (uninstallOptionActive)
                    {
                        if (!_installed)
                        {
                            Model.LogMessage("Cancel uninstall, because Zallevia Automation Suite was not installed!");
                            Engine.Quit(Model.FinalResult);
                            return;
                        }

                        Model.PlanAction(LaunchAction.Uninstall);
                    }
                    //repair
                    else if (repairOptionActive)
                    {
                        if (!_installed)
                        {
                            Model.LogMessage("Cancel uninstall, because Zallevia Automation Suite was not installed!");
                            Engine.Quit(Model.FinalResult);
                            return;
                        }

                        Model.PlanAction(LaunchAction.Repair);
                    }
                    // install
                    else
                    {
                        if (_installed)
                        {
                            Model.LogMessage("Cancel installation, because already installed!");
                            Engine.Quit(Model.FinalResult);
                            return;
                        }

                        //If neither uninstall nor repair, install is implied
                        //In this case no previous version should be installed
                        StringBuilder str = new StringBuilder(39);
                        var i = 0;
                        string key = null;
                        // Enumerates related products until a nonzero return. key ends up with the
                        // last product code returned, or stays null when none is related.
                        while (MsiEnumRelatedProducts("{4EC92BBB-ED4E-475B-A4D4-724CD7D45EFF}", 0, i++, str) == 0)
                        {
                            key = str.ToString();
                        }

                        // With no related product, the target path must check as Valid.
                        // AlreadyExists or any other state quits before planning.
                        if (key == null)
                        {
                            Model.LogMessage("Suite is not installed (ProductCode:)");
                            var pathState = Model.InstallHelper.CheckInstallEnabled();
                            if (pathState != Zallevia.Installer.Helper.PathState.Valid)
                            {
                                Model.LogMessage("Cancel installation, because path is invalid: " + (pathState == Zallevia.Installer.Helper.PathState.AlreadyExists ?
                                    "path already exists" :
                                    pathState.ToString()) + "!");
                                Engine.Quit(Model.FinalResult);
                                return;
                            }
                        }

                        //MSI-Codes from here https://msdn.microsoft.com/en-us/library/aa370911(v=vs.85).aspx
                        Model.LogMessage("Suite is obviously installed (ProductCode:" + key + ")");

                        // Reached after a related product was found or after the path check
                        // passed.
                        Model.PlanAction(LaunchAction.Install);
                    }
                }
                else if (Command.Action == LaunchAction.Uninstall || uninstallOptionActive)
                {
                    if (!_installed)
                    {
                        Model.LogMessage("Cancel uninstall, because Zallevia Automation Suite was not installed!");
                        Engine.Quit(Model.FinalResult);
                        return;
                    }

                    Model.PlanAction(LaunchAction.Uninstall);
                }
                else if (Command.Action == LaunchAction.Repair || repairOptionActive)
                {
                    if (!_installed)
                    {
                        Model.LogMessage("Cancel installation, because Zallevia Automation Suite was not installed!");
                        Engine.Quit(Model.FinalResult);
                        return;
                    }

                    Model.PlanAction(LaunchAction.Repair);
                }
            }
        }
    }

    #endregion
}
