/*
 * Turns console commands into calls on a ScanHandlerContainer and turns the outcome into an
 * integer exit code from CommandLineError, printing progress and error text to the console. Almost
 * every public method follows the same path: it sets ConsoleMode on the container, makes one
 * container call, then catches ScanHandlerContainerException, ScanHandlerBaseException and
 * FileServiceException in that order and maps each error value to a code and an optional short
 * message. Any exception without a specific mapping ends in ConsoleExceptionHandler, which prints
 * the full exception. ScanToConsole is the only method with shared state: it creates a static
 * AutoResetEvent, subscribes ScanHandlerContainerCommand to the container's Command event, starts
 * the scan and blocks until that callback signals a finished scan.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.IO;
using System.Globalization;
using Zallevia.Scan.Forms;
using Zallevia.Scan.Services;
using Zallevia.Scan.Protocol.Multicast.Packet.Generic;

namespace Zallevia.Scan.DeviceTool
{
    /// <summary>
    /// Implements the CommandLineHandler.
    /// </summary>
    public class CommandLineHandler
    {
        #region fields and properties
        /// <summary>
        /// Shared by ScanToConsole, which creates and waits on it, and ScanHandlerContainerCommand,
        /// which sets it. A new instance replaces the old one on every ScanToConsole call, and it
        /// must exist before the container can raise a finished scan event, because the callback
        /// calls Set on it.
        /// </summary>
        private static AutoResetEvent scanToConsoleAutoResetEvent;

        /// <summary>
        /// Built once in the static constructor and keyed by CommandLineError. The console messages
        /// printed by WriteLineErrorMessage are written separately in that method and are not read
        /// from this dictionary.
        /// </summary>
        private static readonly Dictionary<CommandLineError, string> commandLineErrorsDict;
        /// <summary>
        /// Returns the same dictionary instance every time, so all callers share the one table
        /// filled by the static constructor.
        /// </summary>
        public static Dictionary<CommandLineError, string> CommandLineErrorsDict
        {
            get { return commandLineErrorsDict; }
        }
        #endregion

        #region constructor
        /// <summary>
        /// Static constructor.
        /// </summary>
        static CommandLineHandler()
        {
            // The static constructor runs once, before the class is first used. Dictionary.Add
            // throws ArgumentException on a duplicate key, so each CommandLineError value may be
            // added only once in this list.
            commandLineErrorsDict = new Dictionary<CommandLineError, string>();
            commandLineErrorsDict.Add(CommandLineError.EverythingOk, "Everything ok!");
            commandLineErrorsDict.Add(CommandLineError.NoDeviceFound, "No device found with the passed address!");
            commandLineErrorsDict.Add(CommandLineError.UnknownDeviceType, "Unknown device type passed!");
            commandLineErrorsDict.Add(CommandLineError.TelnetConnectionNotEstablished, "A telnet connection to the device could not be established!");
            commandLineErrorsDict.Add(CommandLineError.FtpDaemonCouldNotBeStarted, "The ftp daemon on the device could not be started!");
            commandLineErrorsDict.Add(CommandLineError.FileListError, "Either the file list could not be found, or has some error inside!");
            commandLineErrorsDict.Add(CommandLineError.ProcessCouldNotBeStarted, "A process on the device could not be started!");
            commandLineErrorsDict.Add(CommandLineError.ProcessCouldNotBeStopped, "A process on the device could not be stopped!");
            commandLineErrorsDict.Add(CommandLineError.IpAddressSettingNotPossible, "The device does not support IP address setting!");
            commandLineErrorsDict.Add(CommandLineError.IpAddressSettingNotEnabled, "Setting the IP address for the device is disabled!");
            commandLineErrorsDict.Add(CommandLineError.IpAddressSettingFailed, "IP address setting failed!");
            commandLineErrorsDict.Add(CommandLineError.IpAddressInvalid, "Invalid device address!");
            commandLineErrorsDict.Add(CommandLineError.FirmwareDownloadNotPossible, "The device does not support firmware download!");
            commandLineErrorsDict.Add(CommandLineError.FirmwareFileNotLoaded, "The firmware file could not be loaded!");
            commandLineErrorsDict.Add(CommandLineError.FirmwareDownloadError, "An error occured while downloading the firmware!");
            commandLineErrorsDict.Add(CommandLineError.FirmwareFileNotFound, "The firmware file could not be found!");
            commandLineErrorsDict.Add(CommandLineError.FileUpDownloadNotSupported, "The device does not support file up- download!");
            commandLineErrorsDict.Add(CommandLineError.FileUpDownloadNotEnabled, "File up- download for the device is not enabled!");
            commandLineErrorsDict.Add(CommandLineError.SomeFilesNotUpDownloaded, "Some files are not up- downloaded!");
            commandLineErrorsDict.Add(CommandLineError.ConnectionCouldNotBeEstablished, "Connection to the device could not be establised!");
            commandLineErrorsDict.Add(CommandLineError.BackupNotSupported, "The device does not support backup!");
            commandLineErrorsDict.Add(CommandLineError.BackupNotEnabled, "Backup for the device is not enabled!");
            commandLineErrorsDict.Add(CommandLineError.TestModeNotSupported, "The device does not support setting the test mode!");
            commandLineErrorsDict.Add(CommandLineError.TestModeNotEnabled, "Setting the test mode for the device is not enabled!");
            commandLineErrorsDict.Add(CommandLineError.TestModeSettingFailed, "Setting the test mode of a device failed!");
            commandLineErrorsDict.Add(CommandLineError.IdentifyNotSupported, "The device does not support identification!");
            commandLineErrorsDict.Add(CommandLineError.IdentifyNotEnabled, "Identification for the device is not enabled!");
            commandLineErrorsDict.Add(CommandLineError.RebootNotSupported, "The device does not support reboot!");
            commandLineErrorsDict.Add(CommandLineError.RebootNotEnabled, "Reboot of the device is not enabled!");
            commandLineErrorsDict.Add(CommandLineError.RebootFailed, "Reboot of the device failed!");
            commandLineErrorsDict.Add(CommandLineError.DiagnoseNotSupported, "The device does not support diagnose!");
            commandLineErrorsDict.Add(CommandLineError.DiagnoseNotEnabled, "Diagnose for the device is not enabled!");
            commandLineErrorsDict.Add(CommandLineError.DiagnoseFailed, "Diagnose for the device failed!");
            commandLineErrorsDict.Add(CommandLineError.SocketException, "A socket exception occured (e.g. socket occupied)!");
            commandLineErrorsDict.Add(CommandLineError.UnknownError, "An unknown error occured (should never happen)!");
            commandLineErrorsDict.Add(CommandLineError.ParameterError, "Some parameters are missing or wrong!");
        }
        #endregion

        #region methods

        /// <summary>
        /// Writes the product informations of all scanable device types to the console.
        /// </summary>
        /// <param name="scanHandlerContainer">A scanHandlerContainer instance for managing and controlling the scanned devices.</param>
        /// <returns>Returns 0.</returns>
        public static int GetProductInformations(ScanHandlerContainer scanHandlerContainer)
        {
            // Both locals are reused for every product. remain counts the fields still to print so
            // that the last field of a product gets no trailing comma.
            string[] infoArray;
            int remain;
            
            // Writes a JSON-like array. Each product becomes one brace-delimited object with one
            // "key":"value" line per recognised field.
            Console.WriteLine("[");
            // Iterates every device type the container reports as scannable and asks each one for
            // its product list.
            foreach (IDeviceType dt in scanHandlerContainer.GetAllScanableDevices())
            {
                // Null is passed as the only argument. The Count check on the next line assumes
                // the returned list is never null.
                List<ProductInfo> productInfos = dt.GetProductInformations(null);
                // A blank line is written before a device type's products only when it has at
                // least one product. Device types with an empty list produce no output at all.
                if (productInfos.Count > 0)
                    Console.WriteLine();
                foreach (ProductInfo pi in productInfos)
                {
                    Console.WriteLine("  {");
                    // Relies on ProductInfo.ToString producing tab-separated "key:value" fields.
                    // For example, "ID:12\tDescription:Pump" gives an array of two fields, and
                    // remain starts at 2.
                    infoArray = pi.ToString().Split('\t');
                    remain = infoArray.Length;
                    foreach (string info in infoArray)
                    {
                        // Only the text before the first colon is used as the key, and the text
                        // between the first and second colon is printed as the value.
                        string[] tmpStrArray = info.Split(':');
                        // Keys are compared after ToUpperInvariant, so "Id", "id" and "ID" all
                        // reach the first case. A key that matches no case prints nothing, but it
                        // still counts toward remain.
                        switch (tmpStrArray[0].ToUpperInvariant())
                        {
                            case "ID":
                                // A comma follows the value whenever remain is not 1, meaning more
                                // fields follow. With three fields, remain goes 3, 2, 1, so the
                                // first two lines end with a comma and the third does not.
                                Console.WriteLine("    \"id\":\"{0}\"{1}", tmpStrArray[1], (remain != 1) ? "," : "");
                                break;
                            case "PARTNUMBER":
                                Console.WriteLine("    \"partNumber\":\"{0}\"{1}", tmpStrArray[1], (remain != 1) ? "," : "");
                                break;
                            case "ORDERCODE":
                                Console.WriteLine("    \"orderCode\":\"{0}\"{1}", tmpStrArray[1], (remain != 1) ? "," : "");
                                break;
                            case "PRODUCTGROUP":
                                Console.WriteLine("    \"productGroup\":\"{0}\"{1}", tmpStrArray[1], (remain != 1) ? "," : "");
                                break;
                            case "LANGUAGE":
                                Console.WriteLine("    \"language\":\"{0}\"{1}", tmpStrArray[1], (remain != 1) ? "," : "");
                                break;
                            case "DESCRIPTION":
                                Console.WriteLine("    \"description\":\"{0}\"{1}", tmpStrArray[1], (remain != 1) ? "," : "");
                                break;
                        }
                        // Decremented for every field, matched or not. The comma decision
                        // therefore depends on the field's position in the ToString output, not on
                        // how many fields were actually printed.
                        remain--;
                    }
                    Console.WriteLine("  },");
                }
             }
            // Closes the array after all device types have been listed.
            Console.WriteLine("]");
            // Always returns 0, even when no device type reports any product.
            return 0;
        }
        
        /// <summary>
        /// Sets the test mode of a device.
        /// </summary>
        /// <param name="scanHandlerContainer">A scanHandlerContainer instance for managing and controlling the scanned devices.</param>
        /// <param name="address">The device address.</param>
        /// <param name="mode">The test mode.</param>
        /// <param name="parameters">The parameter string.</param>
        /// <returns>Returns 0 if the execution succeeded, otherwise an error code.</returns>
        public static int SetTestMode(ScanHandlerContainer scanHandlerContainer, string address, int mode, string parameters)
        {
            // Follows the pattern shared by most commands here. The call runs inside try, and a
            // return in a catch block skips the success message after it.
            try
            {
                // ConsoleMode is set to true on the container before each container operation in
                // this class.
                scanHandlerContainer.ConsoleMode = true;
                // Null is passed as the second argument, and the mode and parameter string are
                // passed through unchanged.
                scanHandlerContainer.SetTestMode(address, null, mode, parameters);
            }
            catch (ScanHandlerContainerException fex)
            {
                // Four container errors get a short console line and a matching exit code. Every
                // other container error goes to ConsoleExceptionHandler, which prints the whole
                // exception.
                switch (fex.Error)
                {
                    case ScanHandlerContainerException.Errors.DeviceCouldNotBeScanned:
                        // The not-found message names the address the caller passed, for example
                        // "Device with address X not found."
                        WriteLineErrorMessage(CommandLineError.NoDeviceFound, address);
                        return (int)CommandLineError.NoDeviceFound;

                    case ScanHandlerContainerException.Errors.TestModeSettingNotPossible:
                        // For NotSupported and NotEnabled, WriteLineErrorMessage prints only the
                        // generic "This feature is not available!" and ignores the address.
                        WriteLineErrorMessage(CommandLineError.TestModeNotSupported, address);
                        return (int)CommandLineError.TestModeNotSupported;

                    case ScanHandlerContainerException.Errors.TestModeSettingNotEnabled:
                        WriteLineErrorMessage(CommandLineError.TestModeNotEnabled, address);
                        return (int)CommandLineError.TestModeNotEnabled;

                    case ScanHandlerContainerException.Errors.TestModeSettingFailed:
                        // A failed setting prints only "Failed!". The returned code is the only
                        // thing that tells a failed setting apart from the other errors.
                        WriteLineErrorMessage(CommandLineError.TestModeSettingFailed, address);
                        return (int)CommandLineError.TestModeSettingFailed;

                    default:
                        return ConsoleExceptionHandler(fex);
                }
            }
            catch (Exception ex)
            {
                // Catches anything that is not a ScanHandlerContainerException. C# requires the
                // more specific catch block to come first.
                return ConsoleExceptionHandler(ex);
            }
            // Reached only when SetTestMode returned without throwing.
            Console.WriteLine("Setting the TestMode of the device with address {0} was successful.", address);
            return (int)CommandLineError.EverythingOk;
        }

        /// <summary>
        /// Identifies the device.
        /// </summary>
        /// <param name="scanHandlerContainer">A scanHandlerContainer instance for managing and controlling the scanned devices.</param>
        /// <param name="address">The device address.</param>
        /// <param name="mode">The identify mode.</param>
        /// <returns>Returns 0 if the execution succeeded, otherwise an error code.</returns>
        public static int Identify(ScanHandlerContainer scanHandlerContainer, string address, int mode)
        {
            // Same structure as SetTestMode. Identify has no "failed" mapping, so any other
            // container error goes through ConsoleExceptionHandler.
            try
            {
                scanHandlerContainer.ConsoleMode = true;
                // Null is passed as the second argument, and the identify mode is forwarded as
                // given.
                scanHandlerContainer.Identify(address, null, mode);
            }
            catch (ScanHandlerContainerException fex)
            {
                // Only DeviceCouldNotBeScanned, IdentifyNotPossible and IdentifyNotEnabled have
                // dedicated codes here.
                switch (fex.Error)
                {
                    case ScanHandlerContainerException.Errors.DeviceCouldNotBeScanned:
                        WriteLineErrorMessage(CommandLineError.NoDeviceFound, address);
                        return (int)CommandLineError.NoDeviceFound;

                    case ScanHandlerContainerException.Errors.IdentifyNotPossible:
                        WriteLineErrorMessage(CommandLineError.IdentifyNotSupported, address);
                        return (int)CommandLineError.IdentifyNotSupported;

                    case ScanHandlerContainerException.Errors.IdentifyNotEnabled:
                        WriteLineErrorMessage(CommandLineError.IdentifyNotEnabled, address);
                        return (int)CommandLineError.IdentifyNotEnabled;

                    default:
                        // Unmapped container errors print the full exception and stack trace
                        // through ConsoleExceptionHandler.
                        return ConsoleExceptionHandler(fex);
                }
            }
            catch (Exception ex)
            {
                return ConsoleExceptionHandler(ex);
            }
            // Printed only after a call that did not throw.
            Console.WriteLine("Identification of the device with address {0} was successful.", address);
            return (int)CommandLineError.EverythingOk;
        }

        /// <summary>
        /// Diagnose the device.
        /// </summary>
        /// <param name="scanHandlerContainer">A scanHandlerContainer instance for managing and controlling the scanned devices.</param>
        /// <param name="address">The device address</param>
        /// <param name="options">The following diagnose options: e.g. Info + Warning + Error</param>
        /// <param name="uptime">The diagnose uptime value.</param>
        /// <returns>Returns 0 if the execution succeeded, otherwise an error code.</returns>
        public static int Diagnose(ScanHandlerContainer scanHandlerContainer, string address, string options, int uptime)
        {
            // Option parsing sits inside the try here. A null options string raises
            // NullReferenceException, which the final catch turns into UnknownError through
            // ConsoleExceptionHandler.
            try
            {
                // Starts with no flags set. Each '+' separated token can add at most one flag.
                DeviceType.DiagnoseSelection selection = 0; // no selection
                // For example, "Info+Error" gives the tokens "Info" and "Error", and the selection
                // becomes Info | Error.
                string[] diagnoseOptions = options.Split('+');
                foreach (string diagnoseOption in diagnoseOptions)
                {
                    // Matching is a case-insensitive substring test checked in the order Info,
                    // Warning, Error, and the first hit wins for each token. "warnings" therefore
                    // selects Warning, and a token such as "InfoError" selects only Info. Tokens
                    // that match nothing add no flag.
                    if (diagnoseOption.ToUpperInvariant().Contains("Info".ToUpperInvariant()))
                        selection |= DeviceType.DiagnoseSelection.Info;
                    else
                    if (diagnoseOption.ToUpperInvariant().Contains("Warning".ToUpperInvariant()))
                        selection |= DeviceType.DiagnoseSelection.Warning;
                    else
                    if (diagnoseOption.ToUpperInvariant().Contains("Error".ToUpperInvariant()))
                        selection |= DeviceType.DiagnoseSelection.Error;
                }
                // An options string with no recognised token leaves the selection at 0, and that
                // value is passed to the container unchanged.
                scanHandlerContainer.ConsoleMode = true;
                // The returned list of diagnosis entries is printed below the header line that
                // follows.
                List<DiagnosisDetailResponse> diagnosisDetailsResponses = scanHandlerContainer.Diagnose(address, null, selection, uptime);
                // The header names the columns of each entry line printed in the loop below.
                Console.WriteLine("Uptime[s]: Type (ErrNr): Application: Message");
                foreach (DiagnosisDetailResponse diag in diagnosisDetailsResponses)
                    Console.WriteLine("{0}: {1} ({2}): {3}: {4}", diag.UpTime, (DeviceType.DiagnoseSelection)diag.Classification, diag.ErrorNumber, diag.Application, diag.DiagnoseMessage);
                // The blank line separates the listing from the success message printed after the
                // try block.
                Console.WriteLine("");
            }
            catch (ScanHandlerContainerException fex)
            {
                // Diagnose maps four container errors, including DiagnoseFailed, which prints
                // "Failed!".
                switch (fex.Error)
                {
                    case ScanHandlerContainerException.Errors.DeviceCouldNotBeScanned:
                        WriteLineErrorMessage(CommandLineError.NoDeviceFound, address);
                        return (int)CommandLineError.NoDeviceFound;

                    case ScanHandlerContainerException.Errors.DiagnoseNotPossible:
                        WriteLineErrorMessage(CommandLineError.DiagnoseNotSupported, address);
                        return (int)CommandLineError.DiagnoseNotSupported;

                    case ScanHandlerContainerException.Errors.DiagnoseNotEnabled:
                        WriteLineErrorMessage(CommandLineError.DiagnoseNotEnabled, address);
                        return (int)CommandLineError.DiagnoseNotEnabled;

                    case ScanHandlerContainerException.Errors.DiagnoseFailed:
                        WriteLineErrorMessage(CommandLineError.DiagnoseFailed, address);
                        return (int)CommandLineError.DiagnoseFailed;

                    default:
                        return ConsoleExceptionHandler(fex);
                }
            }
            catch (Exception ex)
            {
                return ConsoleExceptionHandler(ex);
            }
            // Reported only when the diagnose call and the listing both completed without an
            // exception.
            Console.WriteLine("Reading diagnose of the device with address {0} was successful.", address);
            return (int)CommandLineError.EverythingOk;
        }

        /// <summary>
        /// Restores all backup files on the device.
        /// </summary>
        /// <param name="scanHandlerContainer">A scanHandlerContainer instance for managing and controlling the scanned devices.</param>
        /// <param name="address">The devices address.</param>
        /// <param name="restoreFilePath">The file containing the URIs and paths to restore.</param>
        /// <param name="user">The user for the ftp connection.</param>
        /// <param name="pwd">The password for the ftp connection.</param>
        /// <param name="options">The options to restore.</param>
        /// <param name="reboot">Shows if the device has to be rebooted after the restore.</param>
        /// <param name="deviceType">EDS-, common device type or device name.</param>
        /// <returns>Returns 0 if the execution succeeded, otherwise an error code.</returns>
        public static int Restore(ScanHandlerContainer scanHandlerContainer, string address, string restoreFilePath, string user, string pwd, 
            string options, bool reboot, string deviceType)
        {
            // Filled through the out parameter of the container's Restore call. It is read only in
            // the SomeFileNotUpDownloaded case, so that case depends on the container having
            // assigned it before throwing.
            List<ServiceFile> notRestoredFiles = null;
            // Starts at None, and flags are ORed in for each recognised token.
            DeviceType.BackupSelection backupSelection = DeviceType.BackupSelection.None;
            // The split runs before the try block, so options must not be null here: a
            // NullReferenceException would leave Restore uncaught.
            string[] backupOptions = options.Split('+');
            foreach (string backupOption in backupOptions)
            {
                // Each token is tested by lowercase substring matching in the order RemData,
                // BootApp, CfgFile, Files, WebVisu, and the first hit wins. "CfgFiles" contains
                // "CfgFile", so it selects ConfigFile, not Files, because CfgFile is tested first.
                if (backupOption.ToLower().Contains("RemData".ToLower()))
                    backupSelection |= DeviceType.BackupSelection.RemData;
                else
                if (backupOption.ToLower().Contains("BootApp".ToLower()))
                    backupSelection |= DeviceType.BackupSelection.BootApp;
                else
                if (backupOption.ToLower().Contains("CfgFile".ToLower()))
                    backupSelection |= DeviceType.BackupSelection.ConfigFile;
                else
                if (backupOption.ToLower().Contains("Files".ToLower()))
                    backupSelection |= DeviceType.BackupSelection.Files;
                else
                if (backupOption.ToLower().Contains("WebVisu".ToLower()))
                    backupSelection |= DeviceType.BackupSelection.WebVisu;
            }
            // The container call below is the only step inside the try block. Parsing errors in
            // the code above are not handled by these catch blocks.
            try
            {
                scanHandlerContainer.ConsoleMode = true;
                // The arguments are the address, FTP credentials, restore file path, reboot flag,
                // out list of files not restored, the parsed selection and the device type. The
                // final argument is null.
                scanHandlerContainer.Restore(address, user, pwd, restoreFilePath, reboot, out notRestoredFiles, backupSelection, deviceType, null);
            }
            catch (ScanHandlerContainerException fex)
            {
                // ScanHandlerContainerException is handled first. Only a device that was not found
                // and partly restored files get dedicated codes.
                switch (fex.Error)
                {
                    case ScanHandlerContainerException.Errors.DeviceCouldNotBeScanned:
                        WriteLineErrorMessage(CommandLineError.NoDeviceFound, address);
                        return (int)CommandLineError.NoDeviceFound;

                    case ScanHandlerContainerException.Errors.SomeFileNotUpDownloaded:
                        // Passes true for download, since restoring writes files to the device.
                        // The "not downloaded" wording is used, and each file's Path is printed.
                        OutputNotUpDownloadedFiles(notRestoredFiles, true);
                        return (int)CommandLineError.SomeFilesNotUpDownloaded;

                    default:
                        return ConsoleExceptionHandler(fex);
                }
            }
            catch (ScanHandlerBaseException bex)
            {
                // Base handler errors concern the device type, so their messages name deviceType
                // rather than the address.
                switch (bex.Error)
                {
                    case ScanHandlerBaseError.WrongDeviceType:
                        // Prints "The passed device type X is unknown." with the deviceType string
                        // as given.
                        WriteLineErrorMessage(CommandLineError.UnknownDeviceType, deviceType);
                        return (int)CommandLineError.UnknownDeviceType;

                    case ScanHandlerBaseError.BackupNotSupported:
                        // Prints the generic "This feature is not available!", because
                        // WriteLineErrorMessage ignores the parameter for this code.
                        WriteLineErrorMessage(CommandLineError.BackupNotSupported, deviceType);
                        return (int)CommandLineError.BackupNotSupported;

                    case ScanHandlerBaseError.BackupNotEnabled:
                        WriteLineErrorMessage(CommandLineError.BackupNotEnabled, deviceType);
                        return (int)CommandLineError.BackupNotEnabled;

                    // DeviceTypeMismatch prints the exception's own message but returns the
                    // same code as BackupNotSupported.
                    case ScanHandlerBaseError.DeviceTypeMismatch:
                        Console.WriteLine(bex.Message);
                        return (int)CommandLineError.BackupNotSupported;

                    default:
                        return ConsoleExceptionHandler(bex);
                }
            }
            catch (FileServiceException sex)
            {
                // FileServiceException carries its own error enum and flags, separate from the two
                // container exception types above.
                switch (sex.Error)
                {
                    case FileServiceError.TelnetConnectionNotPossible:
                        // The blank line separates this block from any progress output already
                        // written by the container.
                        Console.WriteLine();
                        // The exception's own text is printed only when the exception asks for it
                        // and the text is non-empty.
                        if (sex.ShowErrorMessage && !string.IsNullOrEmpty(sex.Message))
                            Console.WriteLine(sex.Message);
                        // Passing deviceType as the third parameter appends the hint that the
                        // device type may be wrong, but only when deviceType is not empty.
                        WriteLineErrorMessage(CommandLineError.TelnetConnectionNotEstablished, address, deviceType);
                        return (int)CommandLineError.TelnetConnectionNotEstablished;

                    case FileServiceError.ProcessNotStarted:
                        // Process start and stop failures return their codes without printing
                        // anything here.
                        return (int)CommandLineError.ProcessCouldNotBeStarted;

                    case FileServiceError.ProcessNotStopped:
                        return (int)CommandLineError.ProcessCouldNotBeStopped;

                    default:
                        return ConsoleExceptionHandler(sex);
                }
            }
            catch (Exception ex)
            {
                return ConsoleExceptionHandler(ex);
            }
            // Printed only when the restore completed without any exception.
            Console.WriteLine("Restore of the device {0} was successful.", address);
            return (int)CommandLineError.EverythingOk;
        }

        /// <summary>
        /// Makes a backup of all files on the device.
        /// </summary>
        /// <param name="scanHandlerContainer">A scanHandlerContainer instance for managing and controlling the scanned devices.</param>
        /// <param name="address">The devices address.</param>
        /// <param name="backupFilePath">The file containing the URIs and paths to backup.</param>
        /// <param name="fileList">Contains the files which should additionally be backuped</param>
        /// <param name="user">The user for the ftp connection.</param>
        /// <param name="pwd">The password for the ftp connection.</param>
        /// <param name="options">The options to backup.</param>
        /// <param name="deviceType">EDS-, common device type or device name.</param>
        /// <returns>Returns 0 if the execution succeeded, otherwise an error code.</returns>
        public static int Backup(ScanHandlerContainer scanHandlerContainer, string address, string backupFilePath, string fileList, string user, string pwd,
            string options, string deviceType)
        {
            // Extra files to back up, read from the text file named by fileList. Each line, blank
            // lines included, becomes a ServiceFile with only Uri set.
            List<ServiceFile> fileListFiles = new List<ServiceFile>();
            // Filled through the out parameter of the Backup call and read only in the
            // SomeFileNotUpDownloaded case.
            List<ServiceFile> notBackupedFiles = null;
            DeviceType.BackupSelection backupSelection;
            // Filled by the container with one entry per selection flag that was actually backed
            // up. The warning loop after the call depends on this.
            Dictionary<DeviceType.BackupSelection, List<ServiceFile>> backupInfo;

            // A null or empty fileList skips reading and leaves the extra list empty.
            if (!string.IsNullOrEmpty(fileList))
            {
                // Reading happens outside the try block. A missing or unreadable file throws out
                // of Backup instead of returning an exit code.
                using (StreamReader sr = new StreamReader(fileList))
                {
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        fileListFiles.Add(new ServiceFile() { Uri = line });
                    }
                }
            }
            notBackupedFiles = null;
            // None plus ORed flags. With no options, the container receives None.
            backupSelection = DeviceType.BackupSelection.None;
            // Unlike Restore, a null or empty options string is accepted here and simply leaves
            // the selection at None.
            if (!string.IsNullOrEmpty(options))
            {
                string[] backupOptions = options.Split('+');
                foreach (string backupOption in backupOptions)
                {
                    // Same token order and first-hit rule as in Restore, but using
                    // ToUpperInvariant. "cfgfiles" therefore selects ConfigFile, not Files.
                    if (backupOption.ToUpperInvariant().Contains("RemData".ToUpperInvariant()))
                        backupSelection |= DeviceType.BackupSelection.RemData;
                    else
                    if (backupOption.ToUpperInvariant().Contains("BootApp".ToUpperInvariant()))
                        backupSelection |= DeviceType.BackupSelection.BootApp;
                    else
                    if (backupOption.ToUpperInvariant().Contains("CfgFile".ToUpperInvariant()))
                        backupSelection |= DeviceType.BackupSelection.ConfigFile;
                    else
                    if (backupOption.ToUpperInvariant().Contains("Files".ToUpperInvariant()))
                        backupSelection |= DeviceType.BackupSelection.Files;
                    else
                    if (backupOption.ToUpperInvariant().Contains("WebVisu".ToUpperInvariant()))
                        backupSelection |= DeviceType.BackupSelection.WebVisu;
                }
            }
            // Only the container call and the warning loop run inside the try block.
            try
            {
                // Set right before the call, as in every other command.
                scanHandlerContainer.ConsoleMode = true;
                // backupFilePath and backupSelection are passed by ref, so the container may
                // change both. The warning loop below reads backupSelection after the call, so it
                // checks whatever selection the container left in it.
                scanHandlerContainer.Backup(address, user, pwd, ref backupFilePath, fileListFiles, out notBackupedFiles, ref backupSelection, out backupInfo, deviceType, null);
                // The blank line separates container output from the warnings and the success
                // message.
                Console.WriteLine();
                // Warns about each requested flag, other than None, that has no entry in
                // backupInfo. For example, a selection of RemData | WebVisu with backupInfo
                // holding only RemData prints "Warning: 'WebVisu' not available on the device!".
                // The test backupFlag == (backupFlag & backupSelection) is true only when every
                // bit of that flag is set in the selection.
                foreach (DeviceType.BackupSelection backupFlag in Enum.GetValues(typeof(DeviceType.BackupSelection)))
                    if (backupFlag != DeviceType.BackupSelection.None && backupFlag == (backupFlag & backupSelection) && !backupInfo.ContainsKey(backupFlag))
                        Console.WriteLine("Warning: '{0}' not available on the device!", Enum.GetName(typeof(DeviceType.BackupSelection), backupFlag));
            }
            catch (ScanHandlerContainerException fex)
            {
                // This switch has no default branch. Any unlisted container error falls through to
                // the ConsoleExceptionHandler call after it.
                switch (fex.Error)
                {
                    case ScanHandlerContainerException.Errors.DeviceConnectionNotPossible:
                        WriteLineErrorMessage(CommandLineError.ConnectionCouldNotBeEstablished, address);
                        // The connection message names the address.
                        return (int)CommandLineError.ConnectionCouldNotBeEstablished;

                    case ScanHandlerContainerException.Errors.DeviceCouldNotBeScanned:
                        WriteLineErrorMessage(CommandLineError.NoDeviceFound, address);
                        return (int)CommandLineError.NoDeviceFound;

                    case ScanHandlerContainerException.Errors.SomeFileNotUpDownloaded:
                        // Passes false, so the "not uploaded" wording is used and each file's Uri
                        // is printed, because a backup reads files from the device.
                        OutputNotUpDownloadedFiles(notBackupedFiles, false);
                        return (int)CommandLineError.SomeFilesNotUpDownloaded;

                    case ScanHandlerContainerException.Errors.AccessViolation:
                        // Prints a fixed message. The address argument is not used for this code.
                        WriteLineErrorMessage(CommandLineError.AccessViolation, address);
                        return (int)CommandLineError.AccessViolation;
                }
                // Reached for any container error not matched in the switch above.
                return ConsoleExceptionHandler(fex);
            }
            catch (ScanHandlerBaseException bex)
            {
                // Same base-error mapping as Restore, except that DeviceTypeMismatch has no case
                // here and goes to ConsoleExceptionHandler.
                switch (bex.Error)
                {
                    case ScanHandlerBaseError.WrongDeviceType:
                        WriteLineErrorMessage(CommandLineError.UnknownDeviceType, deviceType);
                        return (int)CommandLineError.UnknownDeviceType;

                    case ScanHandlerBaseError.BackupNotSupported:
                        WriteLineErrorMessage(CommandLineError.BackupNotSupported, deviceType);
                        return (int)CommandLineError.BackupNotSupported;

                    case ScanHandlerBaseError.BackupNotEnabled:
                        WriteLineErrorMessage(CommandLineError.BackupNotEnabled, deviceType);
                        return (int)CommandLineError.BackupNotEnabled;

                    default:
                        return ConsoleExceptionHandler(bex);
                }
            }
            catch (FileServiceException sex)
            {
                // Backup maps more file service errors than Restore: a missing configuration file
                // and an unknown error also get their own codes.
                switch (sex.Error)
                {
                    case FileServiceError.TelnetConnectionNotPossible:
                        Console.WriteLine();
                        // The exception's own text is printed only when ShowErrorMessage is set
                        // and the message is non-empty.
                        if (sex.ShowErrorMessage && !string.IsNullOrEmpty(sex.Message))
                            Console.WriteLine(sex.Message);
                        // The telnet message names the address and adds the device type hint when
                        // deviceType is non-empty.
                        WriteLineErrorMessage(CommandLineError.TelnetConnectionNotEstablished, address, deviceType);
                        return (int)CommandLineError.TelnetConnectionNotEstablished;

                    case FileServiceError.ProcessNotStarted:
                        return (int)CommandLineError.ProcessCouldNotBeStarted;

                    case FileServiceError.ProcessNotStopped:
                        return (int)CommandLineError.ProcessCouldNotBeStopped;

                    case FileServiceError.ConfigFileNotFound:
                        // A missing configuration file is reported with the connection message and
                        // the ConnectionCouldNotBeEstablished code. The deviceType argument is not
                        // used in that message.
                        WriteLineErrorMessage(CommandLineError.ConnectionCouldNotBeEstablished, address, deviceType);
                        return (int)CommandLineError.ConnectionCouldNotBeEstablished;

                    case FileServiceError.UnknownError:
                        // Returns UnknownError without printing anything, unlike the default
                        // branch, which prints the full exception.
                        return (int)CommandLineError.UnknownError;

                    default:
                        return ConsoleExceptionHandler(sex);
                }
            }
            catch (Exception ex)
            {
                return ConsoleExceptionHandler(ex);
            }
            // Printed only after a backup without exceptions, after any "not available" warnings.
            Console.WriteLine("Backup for device {0} successfully created.", address);
            return (int)CommandLineError.EverythingOk;
        }
        /// <summary>
        /// Prints one line per file that was not transferred. A Uri starting with "components:" is
        /// reported as a component with the prefix removed, so "components:Web" prints "Component
        /// 'Web' not downloaded!". Other entries, including those with a null Uri, print their Path
        /// when download is true and their Uri otherwise. The list must not be null, because
        /// foreach would throw.
        /// </summary>
        private static void OutputNotUpDownloadedFiles(List<ServiceFile> notUpDownloadedFiles, bool download)
        {
            // The blank line separates the list from earlier container output.
            Console.WriteLine();
            foreach (ServiceFile file in notUpDownloadedFiles)
            {
                // The Uri is checked for null before StartsWith, so entries with no Uri fall
                // through to the file branch instead of throwing.
                if (file.Uri != null && file.Uri.StartsWith("components:"))
                {
                    Console.WriteLine(download ? "Component '{0}' not downloaded!" : "Component '{0}' not uploaded!", file.Uri.Substring("components:".Length));
                }
                else
                {
                    // The field printed depends on direction: Path for downloads and Uri for
                    // uploads.
                    Console.WriteLine(download ? string.Format("File '{0}' not downloaded!", file.Path) : string.Format("File '{0}' not uploaded!", file.Uri));
                }
            }
        }

        /// <summary>
        /// Does the work for uploading and downloading files.
        /// </summary>
        /// <param name="scanHandlerContainer">A scanHandlerContainer instance for managing and controlling the scanned devices.</param>
        /// <param name="address">The devices address.</param>
        /// <param name="user">The user for the ftp connection.</param>
        /// <param name="pwd">The password for the ftp connection.</param>
        /// <param name="fileList">The path to the up- downloadfile.</param>
        /// <param name="reboot">Shows if the device has to be rebooted after the down- load.</param>
        /// <param name="download">Shows if you want to download or upload the files.</param>
        /// <param name="deviceType">EDS-, common device type or device name.</param>
        /// <returns>Returns 0 if the execution succeeded, otherwise an error code.</returns>
        private static int UpDownloadFiles(ScanHandlerContainer scanHandlerContainer, string address, string user, string pwd, string fileList, 
            bool reboot, bool download, string deviceType)
        {
            // Zero means the file list was read without error. GetServiceFiles writes this
            // variable only when parsing fails.
            int error = 0;
            // A null or empty fileList gives an empty list with no error, so the transfer still
            // runs, with no files.
            List<ServiceFile> serviceFiles = GetServiceFiles(fileList, ref error);
            // A parse failure returns FileListError before anything is sent to the device.
            // GetServiceFiles has already printed the message.
            if (error != 0)
                return error;
            // Filled by the out parameter of whichever transfer call runs, and read only for
            // SomeFileNotUpDownloaded.
            List<ServiceFile> notUpDownloadedFiles = null;
            try
            {
                scanHandlerContainer.ConsoleMode = true;
                // Only the download call takes the reboot flag. The upload path has no reboot
                // argument.
                if (download)
                    scanHandlerContainer.DownloadFiles(address, user, pwd, reboot, serviceFiles, out notUpDownloadedFiles, deviceType);
                else
                    scanHandlerContainer.UploadFiles(address, user, pwd, serviceFiles, out notUpDownloadedFiles, deviceType);
            }
            catch (ScanHandlerContainerException fex)
            {
                // Only a device that was not found and partly transferred files get dedicated
                // codes. The file list is printed with wording that matches the direction.
                switch (fex.Error)
                {
                    case ScanHandlerContainerException.Errors.DeviceCouldNotBeScanned:
                        WriteLineErrorMessage(CommandLineError.NoDeviceFound, address);
                        return (int)CommandLineError.NoDeviceFound;

                    case ScanHandlerContainerException.Errors.SomeFileNotUpDownloaded:
                        OutputNotUpDownloadedFiles(notUpDownloadedFiles, download);
                        return (int)CommandLineError.SomeFilesNotUpDownloaded;

                    default:
                        return ConsoleExceptionHandler(fex);
                }
            }
            catch (ScanHandlerBaseException bex)
            {
                switch (bex.Error)
                {
                    // An unknown device type prints a message. The four supported and enabled
                    // errors that follow return codes silently.
                    case ScanHandlerBaseError.WrongDeviceType:
                        WriteLineErrorMessage(CommandLineError.UnknownDeviceType, deviceType);
                        return (int)CommandLineError.UnknownDeviceType;

                    // Upload and download variants both collapse onto one shared code, so the exit
                    // code does not tell the direction apart.
                    case ScanHandlerBaseError.FileUploadNotSupported:
                        return (int)CommandLineError.FileUpDownloadNotSupported;

                    case ScanHandlerBaseError.FileDownloadNotSupported:
                        return (int)CommandLineError.FileUpDownloadNotSupported;

                    case ScanHandlerBaseError.FileUploadNotEnabled:
                        return (int)CommandLineError.FileUpDownloadNotEnabled;

                    case ScanHandlerBaseError.FileDownloadNotEnabled:
                        return (int)CommandLineError.FileUpDownloadNotEnabled;

                    default:
                        return ConsoleExceptionHandler(bex);
                }
            }
            catch (FileServiceException fex)
            {
                // Unlike Backup and Restore, this handler never prints the FileServiceException's
                // own message.
                switch (fex.Error)
                {
                    case FileServiceError.TelnetConnectionNotPossible:
                        Console.WriteLine();
                        // The blank line above and this message match the telnet handling in
                        // Backup, including the device type hint when deviceType is non-empty.
                        WriteLineErrorMessage(CommandLineError.TelnetConnectionNotEstablished, address, deviceType);
                        return (int)CommandLineError.TelnetConnectionNotEstablished;

                    case FileServiceError.ProcessNotStarted:
                        // A process that did not start is reported here as
                        // FtpDaemonCouldNotBeStarted, not ProcessCouldNotBeStarted.
                        return (int)CommandLineError.FtpDaemonCouldNotBeStarted;

                    default:
                        return ConsoleExceptionHandler(fex);
                }
            }
            catch (Exception ex)
            {
                return ConsoleExceptionHandler(ex);
            }
            // The blank line separates container output from the summary line.
            Console.WriteLine();
            // Builds "Downloading files to the device X was successful." or "Uploading files from
            // the device X was successful." from the download flag.
            Console.WriteLine("{0} files {1} the device {2} was successful.", download ? "Downloading" : "Uploading", download ? "to" : "from", address);
            return (int)CommandLineError.EverythingOk;
        }

        /// <summary>
        /// Uploads files from a device.
        /// </summary>
        /// <param name="scanHandlerContainer">A scanHandlerContainer instance for managing and controlling the scanned devices.</param>
        /// <param name="address">The devices address.</param>
        /// <param name="user">The user for the ftp connection.</param>
        /// <param name="pwd">The password for the ftp connection.</param>
        /// <param name="fileList">The path to the up- downloadfile.</param>
        /// <param name="deviceType">EDS-, common device type or device name.</param>
        /// <returns>Returns 0 if the execution succeeded, otherwise an error code.</returns>
        public static int UploadFiles(ScanHandlerContainer scanHandlerContainer, string address, string user, string pwd, string fileList, string deviceType)
        {
            // Calls the shared worker with reboot false and download false. The worker's upload
            // path never passes a reboot flag on.
            return UpDownloadFiles(scanHandlerContainer, address, user, pwd, fileList, false, false, deviceType);
        }

        /// <summary>
        /// Downloads files to a device.
        /// </summary>
        /// <param name="scanHandlerContainer">A scanHandlerContainer instance for managing and controlling the scanned devices.</param>
        /// <param name="address">The devices address.</param>
        /// <param name="user">The user for the ftp connection.</param>
        /// <param name="pwd">The password for the ftp connection.</param>
        /// <param name="fileList">The path to the up- downloadfile.</param>
        /// <param name="reboot">Shows if the device has to be rebooted after the down- load.</param>
        /// <param name="deviceType">EDS-, common device type or device name.</param>
        /// <returns>Returns 0 if the execution succeeded, otherwise an error code.</returns>
        public static int DownloadFiles(ScanHandlerContainer scanHandlerContainer, string address, string user, string pwd, string fileList, bool reboot,  string deviceType)
        {
            // Calls the shared worker with download true and passes the caller's reboot flag
            // through to the container.
            return UpDownloadFiles(scanHandlerContainer, address, user, pwd, fileList, reboot, true, deviceType);
        }

        /// <summary>
        /// Checks if the firmware is compatible with the device.
        /// </summary>
        /// <param name="scanHandlerContainer">A scanHandlerContainer instance for managing and controlling the scanned devices.</param>
        /// <param name="address">The device address.</param>
        /// <param name="firmwareFiles">The full paths to the firmware files, separated by ';'.</param>
        /// <param name="allowReboot">If true the device will reboot if rebooting is needed for the firmware update.</param>
        /// <param name="compatibilities">Receives the compatibility of each firmware file.</param>
        /// <returns>Returns 0 if the execution succeeded, otherwise an error code.</returns>
        public static int IsFirmwareCompatibleWithDevice(ScanHandlerContainer scanHandlerContainer, string address, string firmwareFiles, bool allowReboot,
            List<ScanHandlerContainer.FirmwareCompatibility> compatibilities)
        {
            // Assigned only through the out parameter of the container call. Every catch block
            // returns, so the compiler treats it as definitely assigned when it is read after the
            // try.
            ScanInformationVar scanInformationVar;
            try
            {
                // Splits on ';'. "a.bin;b.bin" gives two paths, and a trailing ';' adds an empty
                // entry that is passed on as is.
                List<string> firmwareFilesList = new List<string>(firmwareFiles.Split(';'));

                scanHandlerContainer.ConsoleMode = true;
                // Returns one compatibility entry per result and reports the scanned device's
                // details through the out parameter.
                var compat = scanHandlerContainer.IsFirmwareCompatibleWithDevice(address, firmwareFilesList, out scanInformationVar, allowReboot);
                // The caller owns this list. It is cleared and refilled only after a successful
                // call, and any exception leaves the caller's previous contents unchanged.
                compatibilities.Clear();
                compatibilities.AddRange(compat);
            }
            catch (ScanHandlerContainerException fex)
            {
                // Every container error prints its own message first. The switch below then
                // chooses only the exit code.
                Console.WriteLine(fex.Message);
                switch (fex.Error)
                {
                    case ScanHandlerContainerException.Errors.FirmwareDownloadNotEnabled:
                        return (int)CommandLineError.FirmwareDownloadNotUseable;

                    // A device that could not be scanned and a device that could not be reached
                    // both produce NoDeviceFound.
                    case ScanHandlerContainerException.Errors.DeviceCouldNotBeScanned:
                        return (int)CommandLineError.NoDeviceFound;

                    case ScanHandlerContainerException.Errors.DeviceConnectionNotPossible:
                        return (int)CommandLineError.NoDeviceFound;

                    case ScanHandlerContainerException.Errors.FirmwareFileCouldNotBeLoaded:
                        return (int)CommandLineError.FirmwareFileNotLoaded;

                    case ScanHandlerContainerException.Errors.FirmwareDownloadNotSupported:
                        return (int)CommandLineError.FirmwareDownloadNotPossible;

                    case ScanHandlerContainerException.Errors.FirmwareIsNotCompatible:
                        return (int)CommandLineError.FirmwareNotCompatible;

                    default:
                        // Unmapped container errors return UnknownError directly, so no stack
                        // trace is printed, unlike commands that use ConsoleExceptionHandler.
                        return (int)CommandLineError.UnknownError;
                }
            }
            catch (Exception ex)
            {
                // Any other exception, such as a NullReferenceException from a null firmwareFiles
                // string, goes through ConsoleExceptionHandler.
                return ConsoleExceptionHandler(ex);
            }

            // The header with the device name, IP address and MAC is printed only when at least
            // one result came back.
            if (compatibilities.Count > 0)
                Console.WriteLine($"Firmware compatibilities of device {scanInformationVar.DeviceName} ({scanInformationVar.IPAddress}, {scanInformationVar.MAC}):");

            foreach (var comp in compatibilities)
            {
                // Each result prints one line. Compatible files show "ok" and incompatible files
                // show "nok", both with the file name only, through Path.GetFileName. A failed
                // connection prints the address instead, and any other value prints nothing.
                switch (comp.Compatibility)
                {
                    case ScanHandlerContainer.FirmwareCompatibilities.IsCompatible:
                        Console.WriteLine("  ok : '" + Path.GetFileName(comp.FirmwareFile) + "'");
                        break;

                    case ScanHandlerContainer.FirmwareCompatibilities.IsInCompatible:
                        Console.WriteLine("  nok: '" + Path.GetFileName(comp.FirmwareFile) + "'");
                        break;

                    case ScanHandlerContainer.FirmwareCompatibilities.CouldNotConnectToDevice:
                        Console.WriteLine("  nok: A connection to the device with the address " + address + " could not be established.");
                        break;
                }
            }

            // Returns EverythingOk after the listing even when some files are incompatible. The
            // per-file outcome is reported only on the console and in the compatibilities list.
            return (int)CommandLineError.EverythingOk;
        }

        /// <summary>
        /// Sets the firmware on the devices with the passed parametes.
        /// </summary>
        /// <param name="scanHandlerContainer">A scanHandlerContainer instance for managing and controlling the scanned devices.</param>
        /// <param name="addresses">The device addresses.</param>
        /// <param name="deviceTypeName">The complete device type name.</param>
        /// <param name="firmwareFile">The full path to the firmware file.</param>
        /// <param name="disableFirmwareCheck">A flag, if true: the hw device type check while firmware download is disabled</param>
        /// <param name="silent">A flag, if true: no firmware update notification window is displayed</param>
        /// <returns>Returns 0 if the execution succeeded, otherwise an error code.</returns>
        public static int DownloadFirmware(ScanHandlerContainer scanHandlerContainer, List<string> addresses, string deviceTypeName, string firmwareFile, bool disableFirmwareCheck, bool silent)
        {
            // Exactly one address goes to the single-device overload, which has its own error
            // mapping. Zero or several addresses take the batch path below.
            if (addresses.Count == 1)
                return DownloadFirmware(scanHandlerContainer, addresses[0], deviceTypeName, firmwareFile, disableFirmwareCheck, silent);
            else
            {
                // The container fills these two collections: addresses that were updated, and
                // addresses that failed, each with its exception.
                List<string> successfullyHandled = new List<string>();
                Dictionary<string, Exception> notHandled = new Dictionary<string, Exception>();
                // The batch call is not inside a try block, so an exception thrown by it
                // propagates to the caller of this method.
                scanHandlerContainer.ConsoleMode = true;
                scanHandlerContainer.DownloadFirmware(addresses, firmwareFile, disableFirmwareCheck, silent, successfullyHandled, notHandled);

                // The success list is printed before the failure list, each preceded by a blank
                // line and shown only when non-empty.
                if (successfullyHandled.Count > 0)
                {
                    Console.WriteLine();
                    Console.WriteLine("Successfully updated devices:");
                    foreach (string handledAddress in successfullyHandled)
                        Console.WriteLine(handledAddress);
                }

                if (notHandled.Count > 0)
                {
                    Console.WriteLine();
                    Console.WriteLine("Following devices where not updated:");
                    foreach (KeyValuePair<string, Exception> kvp in notHandled)
                        Console.WriteLine("{0}: {1}", kvp.Key, kvp.Value.Message);
                }

                // A single failed address makes the whole batch return FirmwareDownloadError, even
                // if other devices were updated.
                return notHandled.Count == 0 ? (int)CommandLineError.EverythingOk : (int)CommandLineError.FirmwareDownloadError;
            }
        }

        /// <summary>
        /// Single-device firmware download. Every container error prints its message, only an
        /// unscanned device also prints the not-found line, and unmapped container errors return
        /// UnknownError without a stack trace. Other exceptions go through ConsoleExceptionHandler.
        /// </summary>
        public static int DownloadFirmware(ScanHandlerContainer scanHandlerContainer, string address, string deviceTypeName, string firmwareFile, bool disableFirmwareCheck, bool silent)
        {
            try
            {
                scanHandlerContainer.ConsoleMode = true;
                // Passes the device type name, the firmware path and both flags to the container
                // unchanged.
                scanHandlerContainer.DownloadFirmware(address, deviceTypeName, firmwareFile, disableFirmwareCheck, silent);
            }
            catch (ScanHandlerContainerException fex)
            {
                // Printed for every container error before the switch, so DeviceCouldNotBeScanned
                // shows both this message and the not-found line.
                Console.WriteLine(fex.Message);
                switch (fex.Error)
                {
                    case ScanHandlerContainerException.Errors.DeviceCouldNotBeScanned:
                        WriteLineErrorMessage(CommandLineError.NoDeviceFound, address);
                        return (int)CommandLineError.NoDeviceFound;

                    case ScanHandlerContainerException.Errors.DeviceConnectionNotPossible:
                        // A connection failure gives the same code as a device that was not found,
                        // but prints only the exception message.
                        return (int)CommandLineError.NoDeviceFound;
                        
                    case ScanHandlerContainerException.Errors.FirmwareFileCouldNotBeLoaded:
                        return (int)CommandLineError.FirmwareFileNotLoaded;

                    case ScanHandlerContainerException.Errors.FirmwareDownloadNotSupported:
                        return (int)CommandLineError.FirmwareDownloadNotPossible;

                    case ScanHandlerContainerException.Errors.FirmwareIsNotCompatible:
                        return (int)CommandLineError.FirmwareNotCompatible;

                    default:
                        return (int)CommandLineError.UnknownError;
                }
            }
            catch (Exception ex)
            {
                return ConsoleExceptionHandler(ex);
            }
            return (int)CommandLineError.EverythingOk;
        }

        /// <summary>
        /// Sets the firmware of a device of the passed type which is in recovery mode.
        /// </summary>
        /// <param name="scanHandlerContainer">A scanHandlerContainer instance for managing and controlling the scanned devices.</param>
        /// <param name="deviceType">The complete device type name.</param>
        /// <param name="firmwareFile">The full path to the firmware file.</param>
        /// <param name="disableFirmwareCheck">A flag, if true: the hw device type check while firmware download is disabled</param>
        /// <param name="silent">A flag, if true: no firmware update notification window is displayed</param>
        /// <returns>Returns 0 if the execution succeeded, otherwise an error code.</returns>
        public static int Recovery(ScanHandlerContainer scanHandlerContainer, string deviceType, string firmwareFile, bool disableFirmwareCheck, bool silent)
        {
            // Resolves the type before any device call. An unknown or non-recoverable type has
            // already printed the list of recoverable types, and the method returns
            // UnknownDeviceType.
            IDeviceType dt = GetRecoverableDevice(scanHandlerContainer, deviceType);
            if (dt == null)
                return (int)CommandLineError.UnknownDeviceType;
            try
            {
                scanHandlerContainer.ConsoleMode = true;
                // Passes the resolved device type object, not the type string, together with the
                // firmware path and flags.
                scanHandlerContainer.Recovery(dt, firmwareFile, disableFirmwareCheck, silent);
            }
            catch (ScanHandlerContainerException fex)
            {
                // As in DownloadFirmware, the exception message is printed first for every
                // container error.
                Console.WriteLine(fex.Message);
                switch (fex.Error)
                {
                    case ScanHandlerContainerException.Errors.DeviceCouldNotBeScanned:
                        // There is no address in recovery, so the not-found message shows the
                        // device type string in the address slot.
                        WriteLineErrorMessage(CommandLineError.NoDeviceFound, deviceType);
                        return (int)CommandLineError.NoDeviceFound;

                    case ScanHandlerContainerException.Errors.DeviceConnectionNotPossible:
                        WriteLineErrorMessage(CommandLineError.NoDeviceFound, deviceType);
                        return (int)CommandLineError.NoDeviceFound;

                    case ScanHandlerContainerException.Errors.FirmwareFileCouldNotBeLoaded:
                        return (int)CommandLineError.FirmwareFileNotLoaded;

                    case ScanHandlerContainerException.Errors.FirmwareDownloadNotSupported:
                        return (int)CommandLineError.FirmwareDownloadNotPossible;

                    case ScanHandlerContainerException.Errors.FirmwareIsNotCompatible:
                        return (int)CommandLineError.FirmwareNotCompatible;

                    default:
                        // Unmapped container errors return UnknownError without a stack trace.
                        return (int)CommandLineError.UnknownError;
                }
            }
            catch (Exception ex)
            {
                return ConsoleExceptionHandler(ex);
            }
            return (int)CommandLineError.EverythingOk;
        }

        /// <summary>
        /// Sets the ip address of the passed device to the passed address.
        /// </summary>
        /// <param name="scanHandlerContainer">A scanHandlerContainer instance for managing and controlling the scanned devices.</param>
        /// <param name="address">The devices address.</param>
        /// <param name="ipAddress">The ip address to be set.</param>
        /// <param name="subnetmask">The new subnetmask value.</param>
        /// <param name="gateway">The new gateway value.</param>
        /// <param name="dns">The new dns value.</param>
        /// <param name="dhcp">If true, the dhcp is enabled, otherwise disabled.</param>
        /// <param name="reboot">If true, the device is shutdown and started again.</param>
        /// <param name="pwd">The password, might be needed after setting the ip address.</param>
        /// <returns>Returns 0 if the execution succeeded, otherwise an error code.</returns>
        public static int SetIPAddress(ScanHandlerContainer scanHandlerContainer, string address, string ipAddress, string subnetmask, string gateway, string dns, bool dhcp, bool reboot, string pwd, ScanInformationVar scanInformationVar = null)
        {
            // scanInformationVar is optional and defaults to null. It is passed to the container
            // unchanged.
            try
            {
                scanHandlerContainer.ConsoleMode = true;
                // All network settings, the DHCP and reboot flags and the password are forwarded
                // as given. No validation happens here.
                scanHandlerContainer.SetIPAddress(address, ipAddress, subnetmask, gateway, dns, dhcp, reboot, pwd, scanInformationVar);
            }
            catch (ScanHandlerContainerException fex)
            {
                switch (fex.Error)
                {
                    case ScanHandlerContainerException.Errors.DeviceCouldNotBeScanned:
                        WriteLineErrorMessage(CommandLineError.NoDeviceFound, address);
                        return (int)CommandLineError.NoDeviceFound;

                    case ScanHandlerContainerException.Errors.IPAddressSettingNotPossible:
                        // These three errors return their codes without printing any console
                        // message.
                        return (int)CommandLineError.IpAddressSettingNotPossible;

                    case ScanHandlerContainerException.Errors.IPAddressSettingNotEnabled:
                        return (int)CommandLineError.IpAddressSettingNotEnabled;

                    case ScanHandlerContainerException.Errors.IPAddressSettingFailed:
                        return (int)CommandLineError.IpAddressSettingFailed;

                    default:
                        // Unmapped container errors return UnknownError silently.
                        return (int)CommandLineError.UnknownError;
                }
            }
            catch (Exception ex)
            {
                return ConsoleExceptionHandler(ex);
            }
            return (int)CommandLineError.EverythingOk;
        }

        /// <summary>
        /// Displays all device informations of the specified device.
        /// </summary>
        /// <param name="scanHandlerContainer">A scanHandlerContainer instance for managing and controlling the scanned devices.</param>
        /// <param name="address">The devices address.</param>
        /// <returns>Returns 0 if the execution succeeded, otherwise an error code.</returns>
        public static int DisplayDeviceInfo(ScanHandlerContainer scanHandlerContainer, string address, out ScanInformationVar scanInfoVar)
        {
            // Set to null first so the out parameter is assigned on every path, including the
            // exception path.
            scanInfoVar = null;
            try
            {
                scanHandlerContainer.ConsoleMode = true;
                // A null result means the device was not found, which gives the not-found message
                // and NoDeviceFound. A non-null result is printed with GetDisplayString(true).
                scanInfoVar = scanHandlerContainer.GetDeviceInformation(address);
                // The blank line is written before either the device details or the not-found
                // message.
                Console.WriteLine();
                if (scanInfoVar != null)
                    Console.WriteLine("{0}", scanInfoVar.GetDisplayString(true));
                else
                {
                    WriteLineErrorMessage(CommandLineError.NoDeviceFound, address);
                    return (int)CommandLineError.NoDeviceFound;
                }
            }
            catch (Exception ex)
            {
                // Any exception leaves scanInfoVar null, or holding a value already returned if
                // the failure came after the lookup, and goes through ConsoleExceptionHandler.
                return ConsoleExceptionHandler(ex);
            }
            return (int)CommandLineError.EverythingOk;
        }

        /// <summary>
        /// Convenience overload that discards the device information and returns only the exit
        /// code.
        /// </summary>
        public static int DisplayDeviceInfo(ScanHandlerContainer scanHandlerContainer, string address)
        {
            return DisplayDeviceInfo(scanHandlerContainer, address, out ScanInformationVar scanInfoVar);
        }

        /// <summary>
        /// Reboots a device.
        /// </summary>
        /// <param name="scanHandlerContainer">The ScanHandlerContainer instance.</param>
        /// <param name="address">The device address.</param>
        /// <returns>Returns 0 if the execution succeeded, otherwise an error code.</returns>
        public static int Reboot(ScanHandlerContainer scanHandlerContainer, string address)
        {
            try
            {
                scanHandlerContainer.ConsoleMode = true;
                // Null is passed as the second argument.
                scanHandlerContainer.Reboot(address, null);
            }
            catch (ScanHandlerContainerException fex)
            {
                // Reboot maps four container errors. The Failed case prints only "Failed!".
                switch (fex.Error)
                {
                    case ScanHandlerContainerException.Errors.DeviceCouldNotBeScanned:
                        WriteLineErrorMessage(CommandLineError.NoDeviceFound, address);
                        return (int)CommandLineError.NoDeviceFound;

                    case ScanHandlerContainerException.Errors.RebootNotPossible:
                        WriteLineErrorMessage(CommandLineError.RebootNotSupported, address);
                        return (int)CommandLineError.RebootNotSupported;

                    case ScanHandlerContainerException.Errors.RebootNotEnabled:
                        WriteLineErrorMessage(CommandLineError.RebootNotEnabled, address);
                        return (int)CommandLineError.RebootNotEnabled;

                    case ScanHandlerContainerException.Errors.RebootFailed:
                        WriteLineErrorMessage(CommandLineError.RebootFailed, address);
                        return (int)CommandLineError.RebootFailed;

                    default:
                        return ConsoleExceptionHandler(fex);
                }
            }
            catch (Exception ex)
            {
                return ConsoleExceptionHandler(ex);
            }
            // Printed only when the reboot call returned without throwing.
            Console.WriteLine("Reboot of the device with address {0} was successful.", address);
            return (int)CommandLineError.EverythingOk;
        }
        
        /// <summary>
        /// Scans the net for the passed device type and writes the found devices to the console.
        /// </summary>
        /// <param name="scanHandlerContainer">A scanHandlerContainer instance for managing and controlling the scanned devices.</param>
        /// <param name="deviceType">The complete device type name or "ALL".</param>
        /// <returns>Returns 0 if the execution succeeded, otherwise an error code.</returns>
        public static int ScanToConsole(ScanHandlerContainer scanHandlerContainer, string deviceType)
        {
            // Returns null for an unknown type after printing the supported types, which gives
            // UnknownDeviceType without starting a scan.
            IDeviceType dt = GetScanableDevice(scanHandlerContainer, deviceType);
            if (dt == null)
                return (int)CommandLineError.UnknownDeviceType;
            // Created unsignaled before the handler is attached and the scan starts. If the
            // finished callback arrives before WaitOne, the AutoResetEvent stays signaled and the
            // wait returns at once.
            scanToConsoleAutoResetEvent = new AutoResetEvent(false);
            // Attaches the callback that signals completion. Each call to this method attaches the
            // handler again.
            scanHandlerContainer.Command += new ScanHandlerContainer.CommandDelegate(ScanHandlerContainerCommand);
            // Enables console output on the container for the duration of the scan.
            scanHandlerContainer.EnableConsoleOutput = true;
            try
            {
                scanHandlerContainer.ConsoleMode = true;
                // The method does not treat Scan's return as the end of the scan. Completion is
                // signaled only by the Command event.
                scanHandlerContainer.Scan(dt);
            }
            catch (Exception ex)
            {
                // An exception from starting the scan returns at once, without waiting on the
                // event.
                return ConsoleExceptionHandler(ex);
            }

            // Blocks with no timeout until ScanHandlerContainerCommand sees a finished Scan
            // command.
            scanToConsoleAutoResetEvent.WaitOne();

            // Prints each found device as type, then name, MAC, address and subnet mask in
            // brackets.
            foreach (ScanInformationVar var in scanHandlerContainer.GetScannedDevices())
            {
                Console.WriteLine("{0} [{1}, {2}, {3}, {4}]", var.DeviceType, var.DeviceName, var.MAC, var.Address, var.Subnetmask);
            }

            // Asks for the scanned device list a second time to choose between the two closing
            // messages.
            Console.WriteLine(scanHandlerContainer.GetScannedDevices().Count > 0 ? "Scan finished." : "Scan finished (no devices found).");

            return (int)CommandLineError.EverythingOk;
        }

        /// <summary>
        /// Gets the IDeviceType instance of the passed device type.
        /// </summary>
        /// <param name="scanHandlerContainer">The ScanHandlerContainer instance.</param>
        /// <param name="deviceType">The device type.</param>
        /// <returns>Returns the IDeviceType instance of the passed device type.</returns>
        private static IDeviceType GetScanableDevice(ScanHandlerContainer scanHandlerContainer, string deviceType)
        {
            // A blank line is written first on every path, before either the error listing or the
            // caller's output.
            Console.WriteLine();
            IDeviceType dt;
            // "ALL" is matched case-insensitively with the invariant culture, so "all" works too.
            // In that case a plain new DeviceType instance is used instead of a looked-up type.
            if (deviceType.ToUpper(CultureInfo.InvariantCulture) == "ALL")
                dt = new DeviceType();
            else
            {
                // Looks up device types by the given name. A null or empty result counts as not
                // found.
                List<IDeviceType> l = scanHandlerContainer.GetScanHandlerDevices(deviceType);
                if (l == null || l.Count == 0)
                {
                    // Prints the hardware type name of every scannable type so the user can
                    // correct the argument.
                    Console.WriteLine("Error in argument: type '{0}' not found. Following device types supported:", deviceType);
                    foreach (IDeviceType devType in scanHandlerContainer.GetScanableDevices())
                    {
                        Console.WriteLine("\t{0}", devType.HardwareTypeName);
                    }
                    return null;
                }
                // When several types match the name, only the first one is used.
                dt = l[0];
            }
            return dt;
        }

        /// <summary>
        /// Gets the recoverable device type.
        /// </summary>
        /// <param name="scanHandlerContainer">The ScanHandlerContainer instance.</param>
        /// <param name="deviceType">The device type.</param>
        /// <returns>Returns the recoverable device type.</returns>
        private static IDeviceType GetRecoverableDevice(ScanHandlerContainer scanHandlerContainer, string deviceType)
        {
            Console.WriteLine();
            // Looks up the type by name in the same way as GetScanableDevice, but also requires
            // recovery support.
            List<IDeviceType> l = scanHandlerContainer.GetScanHandlerDevices(deviceType);

            IDeviceType dt;
            // Takes the first match, or null when the lookup returned nothing.
            dt = (l != null && l.Count > 0) ? l[0] : null;
            // An unknown type and a known type without recovery support both get the same "not
            // found" message, followed by the list of recoverable types.
            if (dt == null || !dt.IsRecoveryPossible(null))
            {
                Console.WriteLine("Error in argument: type '{0}' not found. Following device types supported:", deviceType);
                foreach (IDeviceType devType in scanHandlerContainer.GetRecoverableDevices())
                {
                    Console.WriteLine("\t{0}", devType.HardwareTypeName);
                }
                return null;
            }
            return dt;
        }

        /// <summary>
        /// Gets the service files from the serviceFileList.
        /// </summary>
        /// <param name="fileList">The service file list.</param>
        /// <param name="error">If an error has occured, an error value is set.</param>
        /// <returns>Returns the service files.</returns>
        private static List<ServiceFile> GetServiceFiles(string fileList, ref int error)
        {
            // Starts with an empty list, so a null or empty fileList returns no files and leaves
            // error unchanged.
            List<ServiceFile> serviceFiles = new List<ServiceFile>();
            if (!string.IsNullOrEmpty(fileList))
            {
                try
                {
                    // Parsing is delegated to ServiceFileParser. Any exception it throws,
                    // including a missing file, is caught below.
                    serviceFiles = ServiceFileParser.GetServiceFiles(fileList);
                }
                catch (Exception ex)
                {
                    Console.WriteLine();
                    // On failure the exception message is printed, error is set to FileListError,
                    // and the empty list created above is returned.
                    Console.WriteLine(ex.Message);
                    error = (int)CommandLineError.FileListError;
                }
            }
            return serviceFiles;
        }
        #endregion

        #region private helper methods

        /// <summary>
        /// Writes the error message to the console.
        /// </summary>
        /// <param name="error">The error code.</param>
        /// <param name="param">The parameters.</param>
        private static void WriteLineErrorMessage(CommandLineError error, string param)
        {
            // Passes an empty third parameter, so the device type hint in the telnet message is
            // never added through this overload.
            WriteLineErrorMessage(error, param, string.Empty);
        }

        /// <summary>
        /// Writes the error message to the console.
        /// </summary>
        /// <param name="error">The error code.</param>
        /// <param name="param">The parameters.</param>
        private static void WriteLineErrorMessage(CommandLineError error, string param, string param1)
        {
            // Builds its own console text for each code instead of reading commandLineErrorsDict.
            switch (error)
            {
                case CommandLineError.TelnetConnectionNotEstablished:
                    // For example, with param "X" and param1 "T", this prints "Could not establish
                    // a telnet connection to X." followed by "Maybe the passed device type T is
                    // wrong." on the next line.
                    string errorMessage = string.Format("Could not establish a telnet connection to {0}.", param);
                    if (!string.IsNullOrEmpty(param1))
                        errorMessage += string.Format("\r\nMaybe the passed device type {0} is wrong.", param1);
                    Console.WriteLine(errorMessage);
                    break;

                // All not-supported and not-enabled codes share one generic line and ignore both
                // parameters.
                case CommandLineError.FileUpDownloadNotSupported:
                case CommandLineError.FileUpDownloadNotEnabled:
                case CommandLineError.BackupNotSupported:
                case CommandLineError.BackupNotEnabled:
                case CommandLineError.TestModeNotSupported:
                case CommandLineError.TestModeNotEnabled:
                case CommandLineError.IdentifyNotSupported:
                case CommandLineError.IdentifyNotEnabled:
                case CommandLineError.RebootNotSupported:
                case CommandLineError.RebootNotEnabled:
                case CommandLineError.DiagnoseNotSupported:
                case CommandLineError.DiagnoseNotEnabled:
                    Console.WriteLine("This feature is not available!");
                    break;

                case CommandLineError.UnknownDeviceType:
                    Console.WriteLine("The passed device type {0} is unknown.", param);
                    break;

                case CommandLineError.NoDeviceFound:
                    Console.WriteLine("Device with address {0} not found.", param);
                    break;

                case CommandLineError.ConnectionCouldNotBeEstablished:
                    Console.WriteLine("Connection to the device {0} could not be established.", param);
                    break;

                case CommandLineError.AccessViolation:
                    Console.WriteLine("An access violation occured.");
                    break;
                // All failed-operation codes share the bare "Failed!" line and ignore the
                // parameters.
                case CommandLineError.TestModeSettingFailed:
                case CommandLineError.RebootFailed:
                case CommandLineError.DiagnoseFailed:
                    Console.WriteLine("Failed!");
                    break;

                // ParameterError, EverythingOk and every code without a case, such as
                // FileListError or SocketException, print nothing.
                case CommandLineError.ParameterError:
                case CommandLineError.EverythingOk:
                default:
                    break;
            }
        }

        /// <summary>
        /// The ScanHandlerContainer event callback.
        /// Signals the end of a scan.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="args">The event arguments.</param>
        private static void ScanHandlerContainerCommand(object sender, CommandEventArgs args)
        {
            // Progress events and events for commands other than Scan are ignored. Only a finished
            // Scan releases the thread waiting in ScanToConsole.
            if (args.Finished)
            {
                if (args.Command == Commands.Scan)
                    scanToConsoleAutoResetEvent.Set();
            }
        }

        /// <summary>
        /// Implements the exception handling for this class.
        /// </summary>
        /// <param name="ex">The current exception.</param>
        /// <returns>Returns an ErrorCode.</returns>
        private static int ConsoleExceptionHandler(Exception ex)
        {
            // Prints the exception followed by its stack trace. An exception of type
            // SocketException, or one derived from it, gives the SocketException code, and
            // everything else gives UnknownError.
            Console.WriteLine("{0}\nStacktrace:\n{1}", ex, ex.StackTrace);
            if (ex is System.Net.Sockets.SocketException)
                return (int)CommandLineError.SocketException;
            return (int)CommandLineError.UnknownError;
        }
        #endregion
    }
}
