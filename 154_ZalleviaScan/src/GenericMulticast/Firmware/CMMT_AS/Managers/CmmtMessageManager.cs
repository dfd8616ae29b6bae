/*
 * Drives a controller through the communication manager with two kinds of messages. The first kind
 * is NUL-terminated text commands (GETENGPINFO, GETBUFFERSIZE, GETDEVICEINFO), whose UTF-8 replies
 * are split on ';' and '/'. The second is binary EngP frames, built from a protocol string, a
 * fixed header and a method-specific payload. Each EngP operation takes the same path: a
 * Create…Request method builds the frame, SendAndReceiveMessage exchanges it, and a Parse…Response
 * method checks the 30-byte header through ParseEngPHeaderResponse and then the payload. PacketId
 * is the shared state that ties these steps together: it is written into every EngP request, must
 * come back in the reply and is incremented once the reply has been parsed. A firmware transfer is
 * WriteFileStart, then WriteFile (buffer-sized chunks plus WriteProgressEvent), then WriteFileEnd
 * and ExecuteFirmwareUpdate, and apart from GatherControllerInfo and OnWriteProgresEvent every
 * public method needs an existing connection.
 */
namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Managers
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Enums;
    using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Helpers;

    /// <summary>
    /// Verarbeitet die Request-Messages zu und Response-Messages von den Controllern.
    /// </summary>
    public class CmmtMessageManager
    {
        /// <summary>
        /// Der Port über den die Controller angesprochen werden.
        /// </summary>
        private const int DefaultPortNumber = 7507;

        /// <summary>
        /// Der Befehl um die EngP-Versionsinformationen eines Controllers abzufragen.
        /// </summary>
        private const string GetEngPInfoConst = "GETENGPINFO";

        /// <summary>
        /// Der Befehl um die zulässige Nutzdatenpufferlänge der Nachrichten abzufragen.
        /// </summary>
        private const string GetBufferSizeConst = "GETBUFFERSIZE";

        /// <summary>
        /// Der Befehl um alle Geräteinfos abzufragen.
        /// </summary>
        private const string GetDeviceInfoConst = "GETDEVICEINFO";

        /// <summary>
        /// Der Identifier für NOC-Code im Response des Kommandos GetDeviceInfoConst.
        /// </summary>
        private const string NocCodeIdentifierConst = "NOCCODE";

        /// <summary>
        /// Der Identifier für die Partnummer im Response des Kommandos GetDeviceInfoConst.
        /// </summary>
        private const string PartNumberIdentifierConst = "PARTNUMBER";

        /// <summary>
        /// Die Länge des EngP-Headers.
        /// </summary>
        private const int EngPHeaderLength = 30;

        /// <summary>
        /// Die Schrittgröße des Fortschrittsbalken
        /// </summary>
        private const double Increment = 0.01;

        /// <summary>
        /// Der LogHelper.
        /// </summary>
        private readonly LogHelper _logHelper;

        /// <summary>
        /// Der Communication-Manager.
        /// </summary>
        private readonly CmmtCommunicationManager _communicationManager;

        /// <summary>
        /// Der Schwellwert, ab welchem der Fortschritt gemeldet werden soll.
        /// </summary>
        private double _progressNotificationThreshold;

        /// <summary>
        /// Das EventDelegate.
        /// </summary>
        /// <param name="writeProgress">Der Fortschritt.</param>
        public delegate void EventDelegate(double writeProgress);

        /// <summary>
        /// Das WriteProgress-Event.
        /// </summary>
        public event EventDelegate WriteProgressEvent;

        /// <summary>
        /// Initializes a new instance of the <see cref="CmmtMessageManager"/> class.
        /// </summary>
        /// <param name="logHelper">Der LogHelper.</param>
        /// <param name="communicationManager">Der Communication-Manager.</param>
        /// <param name="supportedEngPFormat">Das EngP-Format.</param>
        /// <param name="supportedEngPVersion">Die EngP-Version.</param>
        /// <param name="userName">Der User-Name zum Login.</param>
        /// <param name="userPassword">Das Passwort zum Login.</param>
        public CmmtMessageManager(LogHelper logHelper, CmmtCommunicationManager communicationManager, string supportedEngPFormat, string supportedEngPVersion, string userName, string userPassword)
        {
            // PacketId starts at 0, so the first EngP request after construction carries request
            // id 0, and ParseEngPHeaderResponse expects 0 back. The progress threshold starts at
            // 0, so the first WriteFile chunk raises an event even without a preceding
            // WriteFileStart. Format and version are stored unchanged and joined into the protocol
            // prefix of every EngP frame. None of the arguments is checked for null here; a null
            // user name only fails later, when CreateLoginRequest encodes it.
            this.PacketId = 0;
            this._logHelper = logHelper;
            this._progressNotificationThreshold = 0;
            this._communicationManager = communicationManager;
            this.SupportedEngPFormat = supportedEngPFormat;
            this.SupportedEngPVersion = supportedEngPVersion;
            this.UserName = userName;
            this.UserPassword = userPassword;
        }

        /// <summary>
        /// Gets der eindeutige Schlüssel der Anfrage.
        /// </summary>
        public uint PacketId { get; private set; }

        /// <summary>
        /// Gets die maximal vom Controller unterstützte EngP-Version.
        /// </summary>
        public string SupportedEngPVersion { get; }

        /// <summary>
        /// Gets das unterstützte EngP-Format.
        /// </summary>
        public string SupportedEngPFormat { get; }

        /// <summary>
        /// Gets or sets die Geräteinfoliste.
        /// </summary>
        /// <value>
        /// Die Geräteinfoliste.
        /// </value>
        public IEnumerable<KeyValuePair<string, string>> GetDeviceInfoList { get; private set; }

        /// <summary>
        /// Gets behinhaltet den Username entsprechend der Rolle.
        /// </summary>
        private string UserName { get; }

        /// <summary>
        /// Gets behinhaltet das Passwort entsprechend der Rolle.
        /// </summary>
        private string UserPassword { get; }

        /// <summary>
        /// Methode um das WriteProgress-Event auszulösen.
        /// </summary>
        /// <param name="writeProgress">Der Fortschritt vom 0.0 bis 1.0.</param>
        public void OnWriteProgresEvent(double writeProgress)
        {
            // The null-conditional call means that with no subscriber nothing happens and no
            // exception is raised. WriteFile passes offset divided by fileSize, a value greater
            // than 0 and at most 1.0. The event runs synchronously on the caller's thread, so a
            // slow handler delays the next chunk.
            this.WriteProgressEvent?.Invoke(writeProgress);
        }

        /// <summary>
        /// Liest Informationen aus dem Controller aus.
        /// </summary>
        /// <param name="nocCode">Der NOC-Code.</param>
        /// <param name="partNumber">Die Partnummer.</param>
        /// <param name="compIndex">Der Kompatibilitätsindex.</param>
        /// <param name="userRole">Die Nutzerrolle bei der Firmware Anmeldung.</param>
        /// <param name="sessionTtl">Die Session-Time.</param>
        /// <returns>
        ///   <c>true</c> wenn erfolgreich, ansonsten <c>false</c>.
        /// </returns>
        public bool GatherControllerInfo(out string nocCode, out string partNumber, out ushort compIndex, out ControllerRoleType userRole, out uint sessionTtl)
        {
            // All outputs get neutral defaults first, so a caller sees empty strings, 0 and
            // Undefined for any value a failing step did not reach. nocCode and partNumber can
            // still become null further down, when the device-info list has no matching key.
            nocCode = string.Empty;
            partNumber = string.Empty;
            compIndex = 0;
            userRole = ControllerRoleType.Undefined;
            sessionTtl = 0;

            // The method opens the connection itself if needed. When Connect fails nothing else is
            // tried, and false is returned with all defaults in place.
            if (!this._communicationManager.IsConnected)
            {
                UpdateManagerReturnCode result = this._communicationManager.Connect();
                if (result != UpdateManagerReturnCode.UpdateStepOk)
                {
                    this._logHelper?.LogDebugInfo("Verbindungsaufbau fehlgeschlagen.", typeof(UpdateManagerReturnCode).GetEnumName(result));
                    return false;
                }
            }

            try
            {
                IEnumerable<KeyValuePair<string, string>> deviceInfoList;
                UpdateManagerReturnCode result = this.GetDeviceInfo(out deviceInfoList);
                // A failed or unsupported device-info query is only logged, not fatal. The method
                // still goes on to the login and the compatibility index, and nocCode and
                // partNumber are then looked up in the empty list that GetDeviceInfo returns on
                // failure.
                if (result != UpdateManagerReturnCode.UpdateStepOk && result != UpdateManagerReturnCode.DeviceInfoNotSupported)
                {
                    this._logHelper?.LogDebugInfo("Es konnte keine Deviceinfo ausgelesen werden.", typeof(UpdateManagerReturnCode).GetEnumName(result));
                }

                // Keys are upper-cased before comparison, so a key sent as "NocCode" also matches.
                // When no entry matches, FirstOrDefault yields a default KeyValuePair whose Value
                // is null, so nocCode and partNumber become null instead of keeping the empty
                // string set above. The list comes from the deferred query in GetDeviceInfo, so
                // each of these two lookups splits the entries again.
                nocCode = deviceInfoList?.FirstOrDefault(x => x.Key.ToUpper().Equals(NocCodeIdentifierConst)).Value;
                partNumber = deviceInfoList?.FirstOrDefault(x => x.Key.ToUpper().Equals(PartNumberIdentifierConst)).Value;

                // Als anderer User anmelden, da DEFAULT einem kein auslesen von CompIndex und NocCode erlaubt.
                UpdateManagerReturnCode loginResult = this.Login(out ushort _, out userRole, out sessionTtl);
                // Login's ushort return code is discarded; only its status, the role and the
                // session time are used. A failed login returns false straight away, and that
                // return skips the Disconnect at the end of this method.
                if (loginResult != UpdateManagerReturnCode.UpdateStepOk)
                {
                    this._logHelper?.LogDebugInfo("Login fehlgeschlagen.", typeof(UpdateManagerReturnCode).GetEnumName(loginResult));
                    return false;
                }

                // Compatibility-Index auslesen.
                CmmtParameterAddress readIndexAddr = new CmmtParameterAddress { AxisId = 0, DataId = 748, InstanceNr = 0, ArrayIndex = 0 };
                // The compatibility index is requested as a 2-byte value. ReadValue then insists
                // that the reply reports exactly 2 bytes; otherwise it fails, and this method
                // returns false without logging out or disconnecting.
                UpdateManagerReturnCode compIndexResult = this.ReadValue(readIndexAddr, 2, out byte[] compIndexArray);
                if (compIndexResult != UpdateManagerReturnCode.UpdateStepOk)
                {
                    this._logHelper?.LogDebugInfo("Der Kompatibilitätsindex konnte nicht gelesen werden.", typeof(UpdateManagerReturnCode).GetEnumName(compIndexResult));
                    return false;
                }

                // A failed logout is only logged. The index already read is still converted and
                // returned, and the method still goes on to the disconnect.
                UpdateManagerReturnCode logoutResult = this.Logout();
                if (logoutResult != UpdateManagerReturnCode.UpdateStepOk)
                {
                    this._logHelper?.LogDebugInfo("Logout fehlgeschlagen.", typeof(UpdateManagerReturnCode).GetEnumName(logoutResult));
                }

                // The conversion runs after logout but still inside the try, so an array shorter
                // than 2 bytes (for example from a truncated reply) throws and the catch turns it
                // into false. BitConverter reads in the platform's byte order, the same order it
                // uses for every request field in this class.
                compIndex = BitConverter.ToUInt16(compIndexArray, 0);
            }
            catch (Exception exception)
            {
                // Any exception from the steps above, including one thrown by the communication
                // manager, ends the method with false. It also skips the disconnect below, and the
                // out values hold whatever had been assigned before the exception.
                this._logHelper?.LogDebugInfo("Auslesen der Parameter vom Controller fehlgeschlagen.", exception.ToString());
                return false;
            }

            // Only a call that gets this far disconnects, and it does so whenever a connection
            // exists, including one that was already open before the call. A failed disconnect
            // makes the whole call return false, although the out parameters already hold the
            // gathered values.
            if (this._communicationManager.IsConnected)
            {
                UpdateManagerReturnCode result = this._communicationManager.Disconnect();
                if (result != UpdateManagerReturnCode.UpdateStepOk)
                {
                    this._logHelper?.LogDebugInfo("Verbindung zum Controller konnte nicht abgebaut werden.", typeof(UpdateManagerReturnCode).GetEnumName(result));
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Liest die EngP-Infos aus dem Controller aus.
        /// </summary>
        /// <param name="engPInfoList">Die Liste der EngP-Infoeinträge.</param>
        /// <returns>
        /// Den Status des Updates.
        /// </returns>
        /// <remarks>
        /// Das Basiskommando GETENGPINFO liefert Informationen darüber, welche Basiskommandos und welche Datenobjekte vom
        /// Gerät unterstützt werden. Folgende Response hat das Commando GETENGPINFO bei einem Produkt, welches Änderungen
        /// des Digital In-Status unterstützt:
        /// | Version des EngP- Produktes: (V 1.3.2.6)
        /// | Firmware Version FW1.3.4
        /// In diesem Beispiel liefert das Gerät folgenden Response:
        /// -| EngP kommunikationsfaehig
        /// -| EngP FW_Version 1.3.4
        /// -| EngP_Version 1.1.1
        /// 53 "ES/E1.0;BC/s;FB/s;HT/s;DIGIN/1.2;DIGOUT/1.2;LED/1.2;STATI/1.4-1.5;TESTER/1.2;FLASH/1.2-2.1;ENGP/2.5;GETENGPINFO/1.0"
        /// Die Rückmeldestruktur beinhaltet dabei die Liste der unterstützten Funktionen. Im Beispiel steht in jedem Feld
        /// die vollständige Version des Dokumentes, in der diese Funktion zuerst in ihrer aktuellen Form beschrieben wurde.
        /// Das Basiskommando GETENGPINFO muss grundsätzlich von jedem EngP-fähigen Gerät unterstützt werden.
        /// </remarks>
        public UpdateManagerReturnCode GetEngPInfo(out List<KeyValuePair<string, string>> engPInfoList)
        {
            // The list is created before any check, so callers always get a non-null list. Every
            // failure, including a missing connection, a transport error or an exception, is
            // reported as EngPVersionNotSupported.
            engPInfoList = new List<KeyValuePair<string, string>>();
            if (this._communicationManager == null || !this._communicationManager.IsConnected)
            {
                this._logHelper?.LogDebugInfo("Communication-Manager nicht gesetzt oder nicht verbunden.", string.Empty);
                return UpdateManagerReturnCode.EngPVersionNotSupported;
            }

            try
            {
                // Base commands are plain UTF-8 text ending in one NUL byte. They are sent with
                // the flag false, while every EngP frame in this class passes true.
                byte[] commandArray = Encoding.UTF8.GetBytes(GetEngPInfoConst + "\0");
                UpdateManagerReturnCode result = this._communicationManager.SendAndReceiveMessage(commandArray, false, out byte[] response);
                if (result != UpdateManagerReturnCode.UpdateStepOk)
                {
                    this._logHelper?.LogDebugInfo($"Auslesen der EngP-Versionen fehlgeschlagen: {response}.", typeof(UpdateManagerReturnCode).GetEnumName(result));
                    return UpdateManagerReturnCode.EngPVersionNotSupported;
                }

                // Trailing NUL characters are removed before parsing, so the last ';' field does
                // not carry them. The check uses Contains, so the command name may appear anywhere
                // in the reply for this test to pass.
                string responseContent = Encoding.UTF8.GetString(response).TrimEnd(char.MinValue);
                if (!responseContent.Contains(GetEngPInfoConst))
                {
                    this._logHelper?.LogDebugInfo("Das Basiskommando GETENGPINFO ist nicht implementiert.", string.Empty);
                    return UpdateManagerReturnCode.EngPVersionNotSupported;
                }

                // Splitting on ';' gives one string per field. Because the first field is dropped,
                // every remaining field is expected to be a name/version pair.
                List<string> engPInfoArray = responseContent.Split(new[] { ';' }).ToList();
                engPInfoArray.RemoveAt(0); // remove number of bytes.
                // Each remaining field is split on '/': index 0 becomes the key and index 1 the
                // value. A field without '/' throws IndexOutOfRangeException, which the catch
                // turns into EngPVersionNotSupported. A field with more than one '/' keeps only
                // the text between the first and second slash, and version ranges such as
                // "1.4-1.5" stay as plain strings.
                engPInfoList.AddRange(engPInfoArray.Select(engPInfoEntry => engPInfoEntry.Split(new[] { '/' })).Select(engPInfoEntryArray => new KeyValuePair<string, string>(engPInfoEntryArray[0], engPInfoEntryArray[1])));
            }
            catch (Exception exception)
            {
                this._logHelper?.LogDebugInfo("Es ist eine Exception aufgetreten.", exception.ToString());
                return UpdateManagerReturnCode.EngPVersionNotSupported;
            }

            return UpdateManagerReturnCode.UpdateStepOk;
        }

        /// <summary>
        /// Liest die Buffer-Size aus dem Controller aus.
        /// </summary>
        /// <param name="bufferSize">Besciheruingsgröße des Puffers im Gerät.</param>
        /// <returns>
        /// Der Status der Methodenausführung.
        /// </returns>
        public UpdateManagerReturnCode GetBufferSize(out int bufferSize)
        {
            // bufferSize is 0 on every failure path; when parsing fails, TryParse itself sets it
            // to 0.
            bufferSize = 0;
            if (this._communicationManager == null || !this._communicationManager.IsConnected)
            {
                this._logHelper?.LogDebugInfo("Communication-Manager nicht gesetzt oder nicht verbunden.", string.Empty);
                return UpdateManagerReturnCode.NotConnected;
            }

            try
            {
                byte[] commandArray = Encoding.UTF8.GetBytes(GetBufferSizeConst + "\0");
                UpdateManagerReturnCode result = this._communicationManager.SendAndReceiveMessage(commandArray, false, out byte[] response);
                if (result != UpdateManagerReturnCode.UpdateStepOk)
                {
                    this._logHelper?.LogDebugInfo($"Auslesen der Puffergröße fehlgeschlagen: {response}.", typeof(UpdateManagerReturnCode).GetEnumName(result));
                    return UpdateManagerReturnCode.BufferSizeNotSupported;
                }

                // Das Ergebnis String in ein Array konvertieren
                string responseContent = Encoding.UTF8.GetString(response).TrimEnd(char.MinValue);
                // As with GETENGPINFO, only the presence of the command name is tested. A reply
                // without it is BufferSizeNotSupported, the same code a transport failure gets.
                if (!responseContent.Contains(GetBufferSizeConst))
                {
                    this._logHelper?.LogDebugInfo("Das Basiskommando GETBUFFERSIZE ist nicht implementiert.", string.Empty);
                    return UpdateManagerReturnCode.BufferSizeNotSupported;
                }

                // Only field 1 of the ';'-split reply is used, so a reply such as
                // "GETBUFFERSIZE;1024" yields 1024. With no second field the indexing throws, and
                // the catch returns BufferSizeNotSupported.
                string[] result2 = responseContent.Split(new[] { ';' });

                // int.TryParse uses the current culture and accepts surrounding whitespace, so "
                // 1024" parses, but text such as "1024 bytes" gives InvalidBufferSize. Zero or
                // negative numbers pass unchanged; WriteFile later subtracts 42 from the buffer
                // size it gets from the communication manager.
                if (!int.TryParse(result2[1], out bufferSize))
                {
                    this._logHelper?.LogDebugInfo("Puffergröße konnte nicht bestimmt werden.", string.Empty);
                    return UpdateManagerReturnCode.InvalidBufferSize;
                }
            }
            catch (Exception exception)
            {
                this._logHelper?.LogDebugInfo("Es ist eine Exception aufgetreten.", exception.ToString());
                return UpdateManagerReturnCode.BufferSizeNotSupported;
            }

            return UpdateManagerReturnCode.UpdateStepOk;
        }

        /// <summary>
        /// Fragt eingeschränkte Geräteinformation aus dem Gerät ab.
        /// </summary>
        /// <param name="nocCode">Enthält den Noc Code aus dem Controller.</param>
        /// <param name="partNumber">Enthält die Partnummer aus dem Controller.</param>
        /// <returns>Rückgabe-Code.</returns>
        /// <remarks>
        /// Das Basiskommando GETDEVICEINFO beinhaltet die NOC-Code-Information des Produktes. Folgende Response hat das
        /// Commando GETDEVICEINFO bei einem Produkt, welches die Änderungen beinhaltet:
        /// 56 "ES/E1.0;BC/s;FB/s;HT/s;DIGIN/1.0;DIGOUT/1.0;LED/1.0;STATI/1.0-1.1;TESTER/1.0;FLASH/1.0-1.1;ENGP/1.0;
        /// GETDEVICEINFO/1.0; NOCCODE/CMMT-AS-RS3-EP-S1; PARTNUMBER/5126858".
        /// </remarks>
        public UpdateManagerReturnCode GetDeviceInfo(out string nocCode, out string partNumber)
        {
            // Both outputs start as empty strings and stay that way unless parsing reaches their
            // assignment below.
            nocCode = string.Empty;
            partNumber = string.Empty;

            if (this._communicationManager == null || !this._communicationManager.IsConnected)
            {
                this._logHelper?.LogDebugInfo("Communication-Manager nicht gesetzt oder nicht verbunden.", string.Empty);
                return UpdateManagerReturnCode.DeviceInfoFailed;
            }

            try
            {
                byte[] commandArray = Encoding.UTF8.GetBytes(GetDeviceInfoConst + "\0");
                UpdateManagerReturnCode result = this._communicationManager.SendAndReceiveMessage(commandArray, false, out byte[] response);
                if (result != UpdateManagerReturnCode.UpdateStepOk)
                {
                    this._logHelper?.LogDebugInfo($"Es konnte keine Deviceinfo ausgelesen werden: {response}.", typeof(UpdateManagerReturnCode).GetEnumName(result));
                    return UpdateManagerReturnCode.DeviceInfoFailed;
                }

                string responseContent = Encoding.UTF8.GetString(response).TrimEnd(char.MinValue);
                // A reply without the command text is DeviceInfoNotSupported, while a missing
                // connection or a transport failure is DeviceInfoFailed. The list overload keeps
                // the same split, and GatherControllerInfo relies on it.
                if (!responseContent.Contains(GetDeviceInfoConst))
                {
                    this._logHelper?.LogDebugInfo("Das Basiskommando GETDEVICEINFO ist nicht implementiert: " + responseContent + ".", string.Empty);
                    return UpdateManagerReturnCode.DeviceInfoNotSupported;
                }

                string[] result2 = responseContent.Split(new[] { ';' });

                // This overload accepts only a reply of exactly three ';' fields, with NOCCODE
                // somewhere in field 1 and PARTNUMBER somewhere in field 2. Any extra field,
                // including an empty one created by a trailing ';', gives DeviceInfoFailed.
                if (result2.Length != 3 || !result2[1].Contains(NocCodeIdentifierConst) || !result2[2].Contains(PartNumberIdentifierConst))
                {
                    this._logHelper?.LogDebugInfo("Beim Aufruf des Basiskommando GETDEVICEINFO ist ein Fehler aufgetreten.", string.Empty);
                    return UpdateManagerReturnCode.DeviceInfoFailed;
                }

                // The value length is the field length minus the identifier and its '/', and
                // copying starts after the first '/'. For "NOCCODE/ABC" (11 characters) that is 11
                // - 8 = 3 characters from index 8, giving "ABC". The arithmetic covers the whole
                // value only when the field begins directly with the identifier; otherwise the
                // range no longer fits, and a CopyTo exception is reported by the catch as
                // DeviceInfoNotSupported.
                char[] newString = new char[result2[1].Length - (NocCodeIdentifierConst.Length + 1)];
                result2[1].CopyTo(result2[1].IndexOf('/') + 1, newString, 0, result2[1].Length - (NocCodeIdentifierConst.Length + 1));
                nocCode = new string(newString);

                // The part number is extracted the same way: "PARTNUMBER/42" has 13 characters,
                // and 13 - 11 = 2 characters copied from index 11 give "42". If this step throws,
                // nocCode has already been set while partNumber stays empty.
                char[] newString1 = new char[result2[2].Length - (PartNumberIdentifierConst.Length + 1)];
                result2[2].CopyTo(result2[2].IndexOf('/') + 1, newString1, 0, result2[2].Length - (PartNumberIdentifierConst.Length + 1));
                partNumber = new string(newString1);
            }
            catch (Exception exception)
            {
                this._logHelper?.LogDebugInfo("Es ist eine Exception aufgetreten.", exception.ToString());
                return UpdateManagerReturnCode.DeviceInfoNotSupported;
            }

            return UpdateManagerReturnCode.UpdateStepOk;
        }

        /// <summary>
        /// Ließt die DeviceInfo.
        /// </summary>
        /// <param name="deviceInfoList">Die Device-Info-Liste.</param>
        /// <returns>
        /// Rückgabe-Code.
        /// </returns>
        public UpdateManagerReturnCode GetDeviceInfo(out IEnumerable<KeyValuePair<string, string>> deviceInfoList)
        {
            // deviceInfoList is set to an empty list first, so it is non-null on every return.
            // GetDeviceInfoList changes only on success.
            deviceInfoList = new List<KeyValuePair<string, string>>();

            if (this._communicationManager == null || !this._communicationManager.IsConnected)
            {
                this._logHelper?.LogDebugInfo("Communication-Manager nicht gesetzt oder nicht verbunden.", string.Empty);
                return UpdateManagerReturnCode.DeviceInfoFailed;
            }

            try
            {
                byte[] commandArray = Encoding.UTF8.GetBytes(GetDeviceInfoConst + "\0");
                UpdateManagerReturnCode result = this._communicationManager.SendAndReceiveMessage(commandArray, false, out byte[] response);
                if (result != UpdateManagerReturnCode.UpdateStepOk)
                {
                    this._logHelper?.LogDebugInfo($"Es konnte keine Deviceinfo ausgelesen werden: {response}.", typeof(UpdateManagerReturnCode).GetEnumName(result));
                    return UpdateManagerReturnCode.DeviceInfoFailed;
                }

                string responseContent = Encoding.UTF8.GetString(response).TrimEnd(char.MinValue);
                // A reply that lacks the command text anywhere is DeviceInfoNotSupported; a
                // missing connection or a transport failure is DeviceInfoFailed.
                if (!responseContent.Contains(GetDeviceInfoConst))
                {
                    this._logHelper?.LogDebugInfo("Das Basiskommando GETDEVICEINFO ist nicht implementiert: " + responseContent + ".", string.Empty);
                    return UpdateManagerReturnCode.DeviceInfoNotSupported;
                }

                List<string> deviceInfo = responseContent.Split(new[] { ';' }).ToList();
                int index = deviceInfo.IndexOf(GetDeviceInfoConst);

                // IndexOf needs an element that equals GETDEVICEINFO exactly, so the command must
                // make up the whole first field. A first field with extra text or spaces gives -1,
                // and the command appearing only in a later field gives a positive index; both are
                // rejected, even though the Contains test above passed.
                if (index != 0)
                {
                    this._logHelper?.LogDebugInfo("Das Basiskommando GETDEVICEINFO ist nicht korrekt implementiert - falsche Position des Kommandos: " + responseContent + ".", string.Empty);
                    return UpdateManagerReturnCode.DeviceInfoNotSupported;
                }

                // After the command field is removed, every remaining field is treated as an
                // entry, including an empty one left by a trailing ';'.
                deviceInfo.RemoveAt(0);
                // Select is deferred: the splitting runs only when the caller or GetDeviceInfoList
                // is enumerated, which happens after this try block has ended, and it runs again
                // on each enumeration. Each field is split on '/', with the first part as key and
                // the last part as value. So "A/B/C" gives key A and value C, and a field without
                // '/' gives the same text as both key and value.
                deviceInfoList = deviceInfo.Select(x =>
                {
                    string[] defis = x.Split(new[] { '/' });
                    return new KeyValuePair<string, string>(defis.FirstOrDefault(), defis.LastOrDefault());
                });

                // The property holds the same deferred query over the local deviceInfo list, so
                // the caller's result and the property always yield the same pairs. A later
                // successful call replaces it.
                this.GetDeviceInfoList = deviceInfoList;
            }
            catch (Exception exception)
            {
                this._logHelper?.LogDebugInfo("Es ist eine Exception aufgetreten.", exception.ToString());
                return UpdateManagerReturnCode.DeviceInfoNotSupported;
            }

            return UpdateManagerReturnCode.UpdateStepOk;
        }

        /// <summary>
        /// Meldet sich am Controller an.
        /// </summary>
        /// <param name="returnCode">Der Returncode der Anmeldung.</param>
        /// <param name="roleType">Die Antwort der Login-Methode liefert die Rolle und die Gültigkeitsdauer der Session.</param>
        /// <param name="sessionTtl">Die Gültigkeitsdauer der Session.</param>
        /// <returns>
        /// Rückgabe-Code.
        /// </returns>
        public UpdateManagerReturnCode Login(out ushort returnCode, out ControllerRoleType roleType, out uint sessionTtl)
        {
            // The defaults are sentinels: MaxValue for returnCode and sessionTtl, and Undefined
            // for the role. returnCode is not assigned again in this method. Once a reply reaches
            // ParseLoginResponse, sessionTtl and roleType are reset to 0 and Undefined before the
            // parser fills them in.
            returnCode = ushort.MaxValue;
            roleType = ControllerRoleType.Undefined;
            sessionTtl = uint.MaxValue;

            if (this._communicationManager == null || !this._communicationManager.IsConnected)
            {
                this._logHelper?.LogDebugInfo("Communication-Manager nicht gesetzt oder nicht verbunden.", string.Empty);
                return UpdateManagerReturnCode.LoginFailed;
            }

            try
            {
                // Login-Request wird gesendet.
                byte[] request = this.CreateLoginRequest();
                // EngP frames are sent with the flag true. A transport failure returns before
                // PacketId is incremented, so the next request reuses the same id.
                UpdateManagerReturnCode result = this._communicationManager.SendAndReceiveMessage(request, true, out byte[] response);
                if (result != UpdateManagerReturnCode.UpdateStepOk)
                {
                    this._logHelper?.LogDebugInfo("Anfrage konnte nicht korrekt verarbeitet werden.", typeof(UpdateManagerReturnCode).GetEnumName(result));
                    return UpdateManagerReturnCode.LoginFailed;
                }

                // Response wurde empfangen - prüfen und bewerten.
                result = this.ParseLoginResponse(response, out roleType, out sessionTtl);
                // PacketId advances once a reply has been parsed, whether or not parsing
                // succeeded, so the next request gets a new id. The increment has to follow the
                // parse, because ParseEngPHeaderResponse compares the reply against the value the
                // request was built with. At uint.MaxValue the increment wraps to 0 in the default
                // unchecked context.
                ++this.PacketId;
                if (result != UpdateManagerReturnCode.UpdateStepOk)
                {
                    this._logHelper?.LogDebugInfo("Die Antwort des Geräts konnte nicht korrekt geparst werden.", typeof(UpdateManagerReturnCode).GetEnumName(result));
                    return UpdateManagerReturnCode.LoginFailed;
                }
            }
            catch (Exception exception)
            {
                this._logHelper?.LogDebugInfo("Es ist eine Exception aufgetreten.", exception.ToString());
                return UpdateManagerReturnCode.LoginFailed;
            }

            return UpdateManagerReturnCode.UpdateStepOk;
        }

        /// <summary>
        /// Methode um am Controller abzumelden.
        /// </summary>
        /// <returns>
        /// Rückgabe Code.
        /// </returns>
        public UpdateManagerReturnCode Logout()
        {
            // Logout follows the same sequence as Login: connection check, header-only request,
            // parse, increment. Whatever code the parser returns, a failure is reported to the
            // caller as LogoutFailed.
            if (this._communicationManager == null || !this._communicationManager.IsConnected)
            {
                this._logHelper?.LogDebugInfo("Communication-Manager nicht gesetzt oder nicht verbunden.", string.Empty);
                return UpdateManagerReturnCode.LogoutFailed;
            }

            try
            {
                // Logout-Request wird gesendet.
                byte[] request = this.CreateLogoutRequest();
                UpdateManagerReturnCode result = this._communicationManager.SendAndReceiveMessage(request, true, out byte[] response);
                if (result != UpdateManagerReturnCode.UpdateStepOk)
                {
                    this._logHelper?.LogDebugInfo("Anfrage konnte nicht korrekt verarbeitet werden.", typeof(UpdateManagerReturnCode).GetEnumName(result));
                    return UpdateManagerReturnCode.LogoutFailed;
                }

                // Response wurde empfangen - prüfen und bewerten.
                result = this.ParseLogoutResponse(response);
                // The increment after the parse, successful or not, keeps the request ids of later
                // calls distinct from this one.
                ++this.PacketId;
                if (result != UpdateManagerReturnCode.UpdateStepOk)
                {
                    this._logHelper?.LogDebugInfo("Die Antwort des Geräts konnte nicht korrekt geparst werden.", typeof(UpdateManagerReturnCode).GetEnumName(result));
                    return UpdateManagerReturnCode.LogoutFailed;
                }
            }
            catch (Exception exception)
            {
                this._logHelper?.LogDebugInfo("Es ist eine Exception aufgetreten.", exception.ToString());
                return UpdateManagerReturnCode.LogoutFailed;
            }

            return UpdateManagerReturnCode.UpdateStepOk;
        }

        /// <summary>
        /// Schreibt eine Datei vom PC in die Slots des Controllers.
        /// </summary>
        /// <param name="slot">Der Slot, in den die Datei geschrieben werden soll.</param>
        /// <param name="fileSize">Die Grösse der zu schreibenden Datei.</param>
        /// <returns>
        /// Rückgabe-Code.
        /// </returns>
        public UpdateManagerReturnCode WriteFileStart(ushort slot, uint fileSize)
        {
            // Starts a transfer: the frame carries file type Firmware, the slot and the total file
            // size, and the reply must echo the type and the slot.
            if (this._communicationManager == null || !this._communicationManager.IsConnected)
            {
                this._logHelper?.LogDebugInfo("Communication-Manager nicht gesetzt oder nicht verbunden.", string.Empty);
                return UpdateManagerReturnCode.WriteFileStartFailed;
            }

            try
            {
                // WriteFileStart-Request wird gesendet.
                byte[] request = this.CreateWriteFileStartRequest(slot, fileSize);
                UpdateManagerReturnCode result = this._communicationManager.SendAndReceiveMessage(request, true, out byte[] response);
                if (result != UpdateManagerReturnCode.UpdateStepOk)
                {
                    this._logHelper?.LogDebugInfo("Anfrage konnte nicht korrekt verarbeitet werden.", typeof(UpdateManagerReturnCode).GetEnumName(result));
                    return UpdateManagerReturnCode.WriteFileStartFailed;
                }

                // Response wurde empfangen - prüfen und bewerten.
                result = this.ParseWriteFileStartResponse(slot, response);
                ++this.PacketId;
                if (result != UpdateManagerReturnCode.UpdateStepOk)
                {
                    this._logHelper?.LogDebugInfo("Die Antwort des Geräts konnte nicht korrekt geparst werden.", typeof(UpdateManagerReturnCode).GetEnumName(result));
                    return UpdateManagerReturnCode.WriteFileStartFailed;
                }
            }
            catch (Exception exception)
            {
                this._logHelper?.LogDebugInfo("Es ist eine Exception aufgetreten.", exception.ToString());
                return UpdateManagerReturnCode.WriteFileStartFailed;
            }

            // Only a successful start resets the progress threshold. After a failed start, the
            // threshold left over from an earlier transfer still applies to the next WriteFile.
            this._progressNotificationThreshold = 0;
            return UpdateManagerReturnCode.UpdateStepOk;
        }

        /// <summary>
        /// Schreibt die gesamte Datei in die Slots des Controllers.
        /// </summary>
        /// <param name="controllerFirmwareDataBytes">Die Controller-Firmware-Daten als Byte-Array.</param>
        /// <param name="slot">Der Slot in dem die Datei abgelegt wird.</param>
        /// <returns>
        /// Rückgabe-Code.
        /// </returns>
        public UpdateManagerReturnCode WriteFile(byte[] controllerFirmwareDataBytes, ushort slot)
        {
            // Sends the data in consecutive chunks but does not send the start or end frames
            // itself; those are separate calls. A null byte array throws inside the try and is
            // returned as WriteFileFailed.
            if (this._communicationManager == null || !this._communicationManager.IsConnected)
            {
                this._logHelper?.LogDebugInfo("Communication-Manager nicht gesetzt oder nicht verbunden.", string.Empty);
                return UpdateManagerReturnCode.WriteFileFailed;
            }

            try
            {
                // 42 is the 30-byte header, which includes an 8-byte protocol string, plus the 12
                // fixed payload bytes for file type, slot, offset and length. With a buffer size
                // of 1042, each chunk therefore carries 1000 data bytes. The result must be
                // greater than 0, or the offset below never advances.
                uint chunkSize = (uint)this._communicationManager.ControllerBufferSize - 42; // 42 Bytes für eingebettete Header reservieren.
                uint offset = 0;

                uint fileSize = (uint)controllerFirmwareDataBytes.Length;
                // CreateWriteFileRequest reads the stream sequentially, so the stream position and
                // offset advance together; each request consumes exactly dataLength bytes.
                using (MemoryStream controllerFirmwareDataStream = new MemoryStream(controllerFirmwareDataBytes))
                {
                    while (offset < fileSize)
                    {
                        uint dataLength;
                        // Every chunk except the last is full. The last one carries the remainder,
                        // and chunkSize shrinks to it so the offset update below lands exactly on
                        // fileSize. Example: 2500 bytes with chunkSize 1000 gives chunks of 1000,
                        // 1000 and 500 at offsets 0, 1000 and 2000. An empty array skips the loop,
                        // sends nothing, raises no event and returns UpdateStepOk.
                        if (fileSize - offset > chunkSize)
                        {
                            dataLength = chunkSize;
                        }
                        else
                        {
                            dataLength = fileSize - offset;
                            chunkSize = dataLength;
                        }

                        // WriteFile-Request wird gesendet.
                        byte[] request = this.CreateWriteFileRequest(controllerFirmwareDataStream, slot, offset, dataLength);
                        // A failed exchange or a rejected reply stops the whole transfer at this
                        // chunk, with no retry or resume here. PacketId stays unchanged for the
                        // failed chunk.
                        UpdateManagerReturnCode result = this._communicationManager.SendAndReceiveMessage(request, true, out byte[] response);
                        if (result != UpdateManagerReturnCode.UpdateStepOk)
                        {
                            this._logHelper?.LogDebugInfo("Anfrage konnte nicht korrekt verarbeitet werden.", typeof(UpdateManagerReturnCode).GetEnumName(result));
                            return UpdateManagerReturnCode.WriteFileFailed;
                        }

                        // Response wurde empfangen - prüfen und bewerten.
                        result = this.ParseWriteFileResponse(slot, response);
                        if (result != UpdateManagerReturnCode.UpdateStepOk)
                        {
                            this._logHelper?.LogDebugInfo("Response konnte nicht korrekt verarbeitet werden.", typeof(UpdateManagerReturnCode).GetEnumName(result));
                            return UpdateManagerReturnCode.WriteFileFailed;
                        }

                        // Unlike the other operations, WriteFile increments PacketId only after
                        // the reply has parsed successfully.
                        ++this.PacketId;

                        // This adds the size of the chunk just sent, which equals dataLength in
                        // every iteration because chunkSize was shrunk for the last chunk.
                        offset += chunkSize;

                        // Der Fortschritt wird nur in 1%-Schritten gemeldet.
                        double progress = offset / (double)fileSize;
                        // The threshold rises by one Increment per event, not to the current
                        // progress. So with large chunks every chunk reports: the 2500-byte
                        // example reports 0.4, 0.8 and 1.0, while the threshold only reaches 0.03.
                        // With many small chunks, those whose progress is below the threshold are
                        // skipped, giving at most about one event per percent.
                        if (progress < this._progressNotificationThreshold)
                        {
                            continue;
                        }

                        this.OnWriteProgresEvent(progress);
                        this._progressNotificationThreshold += Increment;
                    }
                }
            }
            catch (Exception exception)
            {
                this._logHelper?.LogDebugInfo("Es ist eine Exception aufgetreten.", exception.ToString());
                return UpdateManagerReturnCode.WriteFileFailed;
            }

            return UpdateManagerReturnCode.UpdateStepOk;
        }

        /// <summary>
        /// Beendet das Schreiben einer Datei in den Slot des Controllers.
        /// </summary>
        /// <param name="slot">Der Slot.</param>
        /// <returns>
        /// Rückgabe-Code.
        /// </returns>
        public UpdateManagerReturnCode WriteFileEnd(ushort slot)
        {
            // Ends the transfer for the slot. The payload is only the file type and the slot,
            // without offset or size, and the reply must echo both.
            if (this._communicationManager == null || !this._communicationManager.IsConnected)
            {
                this._logHelper?.LogDebugInfo("Communication-Manager nicht gesetzt oder nicht verbunden.", string.Empty);
                return UpdateManagerReturnCode.WriteFileEndFailed;
            }

            try
            {
                // WriteFileEnd-Request wird gesendet.
                byte[] request = this.CreateWriteFileEndRequest(slot);
                UpdateManagerReturnCode result = this._communicationManager.SendAndReceiveMessage(request, true, out byte[] response);
                if (result != UpdateManagerReturnCode.UpdateStepOk)
                {
                    this._logHelper?.LogDebugInfo("Anfrage konnte nicht korrekt verarbeitet werden.", typeof(UpdateManagerReturnCode).GetEnumName(result));
                    return UpdateManagerReturnCode.WriteFileEndFailed;
                }

                // Response wurde empfangen - prüfen und bewerten.
                result = this.ParseWriteFileEndResponse(slot, response);
                // As in the other single-frame operations, PacketId advances once the reply has
                // been parsed, whether or not the checks passed.
                ++this.PacketId;
                if (result != UpdateManagerReturnCode.UpdateStepOk)
                {
                    this._logHelper?.LogDebugInfo("Die Antwort des Geräts konnte nicht korrekt geparst werden.", typeof(UpdateManagerReturnCode).GetEnumName(result));
                    return UpdateManagerReturnCode.WriteFileEndFailed;
                }
            }
            catch (Exception exception)
            {
                this._logHelper?.LogDebugInfo("Es ist eine Exception aufgetreten.", exception.ToString());
                return UpdateManagerReturnCode.WriteFileEndFailed;
            }

            return UpdateManagerReturnCode.UpdateStepOk;
        }

        /// <summary>
        /// Führt das Firmware-Update aus.
        /// </summary>
        /// <param name="slot">Der Slot.</param>
        /// <returns>
        /// Rückgabe-Code.
        /// </returns>
        public UpdateManagerReturnCode ExecuteFirmwareUpdate(ushort slot)
        {
            // Asks the controller to act on the firmware in the given slot. The request payload is
            // only the 2-byte slot, and the reply must echo that slot.
            if (this._communicationManager == null || !this._communicationManager.IsConnected)
            {
                this._logHelper?.LogDebugInfo("Communication-Manager nicht gesetzt oder nicht verbunden.", string.Empty);
                return UpdateManagerReturnCode.ExecuteFirmwareUpdateFailed;
            }

            try
            {
                // ExecuteFirmwareUpdate-Request wird gesendet.
                byte[] request = this.CreateExecuteFirmwareUpdateRequest(slot);
                UpdateManagerReturnCode result = this._communicationManager.SendAndReceiveMessage(request, true, out byte[] response);
                if (result != UpdateManagerReturnCode.UpdateStepOk)
                {
                    this._logHelper?.LogDebugInfo("Anfrage konnte nicht korrekt verarbeitet werden.", typeof(UpdateManagerReturnCode).GetEnumName(result));
                    return UpdateManagerReturnCode.ExecuteFirmwareUpdateFailed;
                }

                // Response wurde empfangen - prüfen und bewerten.
                result = this.ParseExecuteFirmwareUpdateResponse(slot, response);
                ++this.PacketId;
                if (result != UpdateManagerReturnCode.UpdateStepOk)
                {
                    this._logHelper?.LogDebugInfo("Die Antwort des Geräts konnte nicht korrekt geparst werden.", typeof(UpdateManagerReturnCode).GetEnumName(result));
                    return UpdateManagerReturnCode.ExecuteFirmwareUpdateFailed;
                }
            }
            catch (Exception exception)
            {
                this._logHelper?.LogDebugInfo("Es ist eine Exception aufgetreten.", exception.ToString());
                return UpdateManagerReturnCode.ExecuteFirmwareUpdateFailed;
            }

            return UpdateManagerReturnCode.UpdateStepOk;
        }

        /// <summary>
        /// Methode um Werte aus dem Controller auszulesen.
        /// </summary>
        /// <param name="parameterAddress">Die Addresse des Parameters.</param>
        /// <param name="parameterValueSize">Die Größe des zu lesenden Wertes.</param>
        /// <param name="parameterValueArray">Das Array mit dem Controller-Wert ausgelesen wurde.</param>
        /// <returns>
        /// Rückgabe-Code.
        /// </returns>
        public UpdateManagerReturnCode ReadValue(CmmtParameterAddress parameterAddress, uint parameterValueSize, out byte[] parameterValueArray)
        {
            // parameterValueArray is null on every failure path, and on success it holds exactly
            // the bytes ParseReadValueReponse took. parameterValueSize is not sent to the
            // controller; it is used only to check the reply.
            if (this._communicationManager == null || !this._communicationManager.IsConnected)
            {
                this._logHelper?.LogDebugInfo("Communication-Manager nicht gesetzt oder nicht verbunden.", string.Empty);
                parameterValueArray = null;
                return UpdateManagerReturnCode.ExecuteFirmwareUpdateFailed;
            }

            try
            {
                // ReadValue-Request wird gesendet.
                byte[] request = this.CreateReadValueRequest(parameterAddress);
                UpdateManagerReturnCode result = this._communicationManager.SendAndReceiveMessage(request, true, out byte[] response);
                if (result != UpdateManagerReturnCode.UpdateStepOk)
                {
                    this._logHelper?.LogDebugInfo("Anfrage konnte nicht korrekt verarbeitet werden.", typeof(UpdateManagerReturnCode).GetEnumName(result));
                    parameterValueArray = null;
                    return UpdateManagerReturnCode.ExecuteFirmwareUpdateFailed;
                }

                // Response wurde empfangen - prüfen und bewerten.
                result = this.ParseReadValueReponse(response, parameterValueSize, out parameterValueArray);
                // PacketId advances after the parse, so a caller reading several values in a row
                // gets a new request id for each.
                ++this.PacketId;
                if (result != UpdateManagerReturnCode.UpdateStepOk)
                {
                    this._logHelper?.LogDebugInfo("Die Antwort des Geräts konnte nicht korrekt geparst werden.", typeof(UpdateManagerReturnCode).GetEnumName(result));
                    parameterValueArray = null;
                    return UpdateManagerReturnCode.ExecuteFirmwareUpdateFailed;
                }
            }
            catch (Exception exception)
            {
                this._logHelper?.LogDebugInfo("Es ist eine Exception aufgetreten.", exception.ToString());
                parameterValueArray = null;
                return UpdateManagerReturnCode.ExecuteFirmwareUpdateFailed;
            }

            return UpdateManagerReturnCode.UpdateStepOk;
        }

        /// <summary>
        /// Erstellt die Request-Message für den Login.
        /// </summary>
        /// <returns>
        /// Die Request-Message im Byte-Array.
        /// </returns>
        private byte[] CreateLoginRequest()
        {
            // Nutzdaten zusammenbauen.
            byte[] userArray = Encoding.UTF8.GetBytes(this.UserName);
            // The payload is the 4-byte password value, the 4-byte user-name length, the UTF-8
            // user name and one zero byte; a 5-byte name gives 4 + 4 + 5 + 1 = 14 payload bytes.
            // The length field counts UTF-8 bytes, not characters. A null UserName makes
            // Encoding.GetBytes throw, and Login turns that into LoginFailed.
            byte[] hashedUserNameLength = BitConverter.GetBytes((uint)userArray.Length);
            // The password goes through PasswordHasher twice, first HashPassword and then
            // HashStringToUint32, and only the resulting uint is sent. BitConverter writes it in
            // the platform's byte order.
            uint hashedPw = PasswordHasher.HashStringToUint32(PasswordHasher.HashPassword(this.UserPassword));
            byte[] pwMax32CharArray = BitConverter.GetBytes(hashedPw);
            List<byte> payloadList = new List<byte>();
            payloadList.AddRange(pwMax32CharArray);
            payloadList.AddRange(hashedUserNameLength);
            payloadList.AddRange(userArray);
            // The trailing zero byte terminates the user name and is counted in the payload
            // length.
            payloadList.AddRange(new byte[1]);

            // EngP-Protokoll.
            List<byte> engPArray = Encoding.UTF8.GetBytes(this.SupportedEngPFormat + "/" + this.SupportedEngPVersion + "\0").ToList(); // unterstütztes Protokoll
            // The header fields follow the protocol string: byte 8 is the channel id and byte 9 is
            // reserved. Then come request id (4 bytes), payload length (4), axis (2), method id
            // (4), instance (2) and block count (4). That makes 30 bytes when the protocol string
            // is 8 bytes long, and every Create…Request method in this class uses this layout.
            engPArray.Add(0x01); // channel id
            engPArray.Add(0x00); // reserved
            // The current PacketId goes into the frame, and the reply is accepted only when it
            // echoes this value.
            engPArray.AddRange(BitConverter.GetBytes(this.PacketId)); // request id
            // The payload length is computed from the assembled payload instead of being fixed,
            // because the user-name length varies.
            engPArray.AddRange(BitConverter.GetBytes((uint)payloadList.Count));
            engPArray.AddRange(BitConverter.GetBytes((ushort)0)); // axis
            // The method id must match the one ParseLoginResponse passes to the header check. The
            // block count sent is 1, the only count ParseEngPHeaderResponse accepts in a reply.
            engPArray.AddRange(BitConverter.GetBytes((uint)9010)); // method = login
            engPArray.AddRange(BitConverter.GetBytes((ushort)0)); // instance
            engPArray.AddRange(BitConverter.GetBytes(1U)); // blockcount
            // The payload follows the header directly, so the header's length field must equal
            // payloadList.Count exactly.
            engPArray.AddRange(payloadList);
            byte[] engPArray2 = engPArray.ToArray();
            return engPArray2;
        }

        /// <summary>
        /// Erstellt die Request-Message für den Logout.
        /// </summary>
        /// <returns>
        /// Die Request-Message im Byte-Array.
        /// </returns>
        private byte[] CreateLogoutRequest()
        {
            // EngP-Protokoll.
            List<byte> engPArray = Encoding.UTF8.GetBytes(this.SupportedEngPFormat + "/" + this.SupportedEngPVersion + "\0").ToList(); // unterstütztes Protokoll
            // Logout uses the same header layout with payload length 0, so the frame ends after
            // the block count.
            engPArray.Add(0x01); // channel id
            engPArray.Add(0x00); // reserved
            engPArray.AddRange(BitConverter.GetBytes(this.PacketId)); // request id
            engPArray.AddRange(BitConverter.GetBytes(0U)); // payloadLength
            engPArray.AddRange(BitConverter.GetBytes((ushort)0)); // axis
            engPArray.AddRange(BitConverter.GetBytes((uint)9011)); // method = logout
            engPArray.AddRange(BitConverter.GetBytes((ushort)0)); // instance
            engPArray.AddRange(BitConverter.GetBytes(1U)); // blockcount
            byte[] engPArray2 = engPArray.ToArray();
            return engPArray2;
        }

        /// <summary>
        /// Erstellt die Request-Message für den WriteFileStart-Aufruf.
        /// </summary>
        /// <param name="slot">Der Slot.</param>
        /// <param name="fileSize">Die Grösse der zu schreibenden Datei.</param>
        /// <returns>
        /// Die Request-Message im Byte-Array.
        /// </returns>
        private byte[] CreateWriteFileStartRequest(ushort slot, uint fileSize)
        {
            // EngP-Protokoll.
            List<byte> engPArray = Encoding.UTF8.GetBytes(this.SupportedEngPFormat + "/" + this.SupportedEngPVersion + "\0").ToList(); // unterstütztes Protokoll
            engPArray.Add(0x01); // channel id
            engPArray.Add(0x00); // reserved
            engPArray.AddRange(BitConverter.GetBytes(this.PacketId)); // request id
            // The declared length 8 is file type (2) + slot (2) + file size (4), matching the
            // three fields appended below. Changing the type of one of them means changing this
            // number too.
            engPArray.AddRange(BitConverter.GetBytes(8U)); // payloadLength
            engPArray.AddRange(BitConverter.GetBytes((ushort)0)); // axis
            engPArray.AddRange(BitConverter.GetBytes(11244U)); // method = writefilestart
            engPArray.AddRange(BitConverter.GetBytes((ushort)0)); // instance
            engPArray.AddRange(BitConverter.GetBytes(1U)); // blockcount
            // The file type is always Firmware in this class, and the parsers for start, chunk and
            // end replies reject any other echoed type.
            engPArray.AddRange(BitConverter.GetBytes((ushort)ControllerFileType.Firmware));
            engPArray.AddRange(BitConverter.GetBytes(slot));
            // The total file size is sent once, here; the chunk requests carry offset and length
            // instead.
            engPArray.AddRange(BitConverter.GetBytes(fileSize));
            byte[] engPArray2 = engPArray.ToArray();
            return engPArray2;
        }

        /// <summary>
        /// Erstellt die Request-Message für den WriteFile-Aufruf.
        /// </summary>
        /// <param name="controllerFirmwareDataStream">Der Controller-Firmware MemoryStream.</param>
        /// <param name="slot">Der Slot.</param>
        /// <param name="offset">Der Offset in der Firmware-Datei ab dem die Daten kopiert werden sollen.</param>
        /// <param name="dataLength">Die Daten-Länge die kopiert werden soll.</param>
        /// <returns>
        /// Die Request-Message im Byte-Array.
        /// </returns>
        private byte[] CreateWriteFileRequest(MemoryStream controllerFirmwareDataStream, ushort slot, uint offset, uint dataLength)
        {
            // EngP-Protokoll.
            List<byte> engPArray = Encoding.UTF8.GetBytes(this.SupportedEngPFormat + "/" + this.SupportedEngPVersion + "\0").ToList(); // unterstütztes Protokoll
            engPArray.Add(0x01); // channel id
            engPArray.Add(0x00); // reserved
            engPArray.AddRange(BitConverter.GetBytes(this.PacketId)); // request id
            // The length is 12 fixed bytes (file type 2, slot 2, offset 4, length 4) plus the
            // chunk, so a 1000-byte chunk is declared as 1012.
            engPArray.AddRange(BitConverter.GetBytes(dataLength + 12)); // payloadLength
            engPArray.AddRange(BitConverter.GetBytes((ushort)0)); // axis
            engPArray.AddRange(BitConverter.GetBytes(11245U)); // method = writefile
            engPArray.AddRange(BitConverter.GetBytes((ushort)0)); // instance
            engPArray.AddRange(BitConverter.GetBytes(1U)); // blockcount
            engPArray.AddRange(BitConverter.GetBytes((ushort)ControllerFileType.Firmware));
            engPArray.AddRange(BitConverter.GetBytes(slot));
            engPArray.AddRange(BitConverter.GetBytes(offset));
            engPArray.AddRange(BitConverter.GetBytes(dataLength));

            // The chunk is read from the stream's current position, not from offset. The two stay
            // equal only because each call reads the previous dataLength bytes in order.
            byte[] firmwareToSendChunkArray = new byte[dataLength];
            controllerFirmwareDataStream.Read(firmwareToSendChunkArray, 0, (int)dataLength);
            engPArray.AddRange(firmwareToSendChunkArray);

            byte[] engPArray2 = engPArray.ToArray();
            return engPArray2;
        }

        /// <summary>
        /// Erstellt die Request-Message für den WriteFileEnd-Aufruf.
        /// </summary>
        /// <param name="slot">Der Slot.</param>
        /// <returns>
        /// Die Request-Message im Byte-Array.
        /// </returns>
        private byte[] CreateWriteFileEndRequest(ushort slot)
        {
            // EngP-Protokoll.
            List<byte> engPArray = Encoding.UTF8.GetBytes(this.SupportedEngPFormat + "/" + this.SupportedEngPVersion + "\0").ToList(); // unterstütztes Protokoll
            engPArray.Add(0x01); // channel id
            engPArray.Add(0x00); // reserved
            engPArray.AddRange(BitConverter.GetBytes(this.PacketId)); // request id
            // The length 4 is file type (2) + slot (2).
            engPArray.AddRange(BitConverter.GetBytes(4U)); // payloadLength
            engPArray.AddRange(BitConverter.GetBytes((ushort)0)); // axis
            engPArray.AddRange(BitConverter.GetBytes(11246U)); // method = writefileend
            engPArray.AddRange(BitConverter.GetBytes((ushort)0)); // instance
            engPArray.AddRange(BitConverter.GetBytes(1U)); // blockcount
            engPArray.AddRange(BitConverter.GetBytes((ushort)ControllerFileType.Firmware));
            engPArray.AddRange(BitConverter.GetBytes(slot));
            byte[] engPArray2 = engPArray.ToArray();
            return engPArray2;
        }

        /// <summary>
        /// Erstellt die Request-Message für den ExecuteFirmwareUpdate-Aufruf.
        /// </summary>
        /// <param name="slot">Der Slot.</param>
        /// <returns>
        /// Die Request-Message im Byte-Array.
        /// </returns>
        private byte[] CreateExecuteFirmwareUpdateRequest(ushort slot)
        {
            // EngP-Protokoll.
            List<byte> engPArray = Encoding.UTF8.GetBytes(this.SupportedEngPFormat + "/" + this.SupportedEngPVersion + "\0").ToList(); // unterstütztes Protokoll
            engPArray.Add(0x01); // channel id
            engPArray.Add(0x00); // reserved
            engPArray.AddRange(BitConverter.GetBytes(this.PacketId)); // request id
            // The length 2 covers only the slot; unlike the file requests, no file type is sent.
            engPArray.AddRange(BitConverter.GetBytes(2U)); // payloadLength
            engPArray.AddRange(BitConverter.GetBytes((ushort)0)); // axis
            engPArray.AddRange(BitConverter.GetBytes(960U)); // method = ExecuteFirmwareUpdate = 960.
            engPArray.AddRange(BitConverter.GetBytes((ushort)0)); // instance
            engPArray.AddRange(BitConverter.GetBytes(1U)); // blockcount
            engPArray.AddRange(BitConverter.GetBytes(slot));
            byte[] engPArray2 = engPArray.ToArray();
            return engPArray2;
        }

        /// <summary>
        /// Methode um die Request-Message für die ReadValue-Methode zu erstellen.
        /// </summary>
        /// <param name="parameterAddress">Die Addresse, welche die Parameteradresse im Controller darstellt.</param>
        /// <returns>Die Request Message.</returns>
        private byte[] CreateReadValueRequest(CmmtParameterAddress parameterAddress)
        {
            // EngP-Protokoll.
            List<byte> engPArray = Encoding.UTF8.GetBytes(this.SupportedEngPFormat + "/" + this.SupportedEngPVersion + "\0").ToList(); // unterstütztes Protokoll
            engPArray.Add(0x01); // channel id
            engPArray.Add(0x00); // reserved
            engPArray.AddRange(BitConverter.GetBytes(this.PacketId)); // request id
            // The declared payload length 10 must equal the combined encoded size of the four
            // address fields appended below. Their sizes depend on the field types in
            // CmmtParameterAddress.
            engPArray.AddRange(BitConverter.GetBytes(10U)); // payloadLength
            engPArray.AddRange(BitConverter.GetBytes((ushort)0)); // axis
            engPArray.AddRange(BitConverter.GetBytes(1U)); // method = ReadValue = 1.
            engPArray.AddRange(BitConverter.GetBytes((ushort)0)); // instance
            engPArray.AddRange(BitConverter.GetBytes(1U)); // blockcount
            // The address is written in the order axis, data id, instance, array index, each in
            // platform byte order. The header's own axis and instance fields stay 0.
            engPArray.AddRange(BitConverter.GetBytes(parameterAddress.AxisId));
            engPArray.AddRange(BitConverter.GetBytes(parameterAddress.DataId));
            engPArray.AddRange(BitConverter.GetBytes(parameterAddress.InstanceNr));
            engPArray.AddRange(BitConverter.GetBytes(parameterAddress.ArrayIndex));
            byte[] engPArray2 = engPArray.ToArray();
            return engPArray2;
        }

        /// <summary>
        /// Diese Methode prüft und bewertet den Response über den Erfolg/Misserfolg des EngP-Headers.
        /// </summary>
        /// <param name="payloadLength">Die Länge der verpackten Nutzdaten </param>
        /// <param name="axis">Die Achsennummer, steht für P0 im Controller.</param>
        /// <param name="id">Die Adresse der Methode im Controller.</param>
        /// <param name="instance">Die Instanznummer der zu adressierenden Methode im Controller.</param>
        /// <param name="response">Der Response-Header.</param>
        /// <returns>Information, ob die Response des EngP-Headers gültig ist.</returns>
        private UpdateManagerReturnCode ParseEngPHeaderResponse(uint payloadLength, ushort axis, uint id, ushort instance, byte[] response)
        {
            // Checks the fixed header in a fixed order and returns on the first mismatch, so the
            // log names the first field that failed. Null and too-short responses are rejected
            // before any indexing, which keeps the Skip/Take reads below within the header.
            if (response == null)
            {
                this._logHelper?.LogDebugInfo("Response ist NULL.", string.Empty);
                return UpdateManagerReturnCode.EngPHeaderParseFailed;
            }

            // Only the header length is checked here. Payload bytes read later by the specific
            // parsers are not covered, and a truncated payload makes their BitConverter calls
            // throw into the calling method's catch.
            if (response.Length < EngPHeaderLength)
            {
                this._logHelper?.LogDebugInfo("EngP-Header zu kurz.", string.Empty);
                return UpdateManagerReturnCode.EngPHeaderTooShort;
            }

            // EngP-Response prüfen.
            string engpProtocolString = Encoding.UTF8.GetString(response.Take(8).ToArray());
            // The first 8 bytes are compared with format + "/" + version + NUL, so that string
            // must encode to exactly 8 UTF-8 bytes. A longer or shorter configured string can
            // never match, and every EngP call then fails with
            // EngPHeaderProtocolVersionNotSupported.
            if (!engpProtocolString.Equals(this.SupportedEngPFormat + "/" + this.SupportedEngPVersion + "\0"))
            {
                // falsches Protokoll.
                this._logHelper?.LogDebugInfo("EngP-Protokoll wird nicht unterstützt.", engpProtocolString);
                return UpdateManagerReturnCode.EngPHeaderProtocolVersionNotSupported;
            }

            // In replies, byte 8, which holds the channel id in requests, carries the controller
            // state and must be Response.
            ControllerStateType controllerState = (ControllerStateType)response.Skip(8).Take(1).First();
            if (controllerState != ControllerStateType.Response)
            {
                // falsche Kommunikationsstufe.
                this._logHelper?.LogDebugInfo("Falscher Controller-State.", typeof(ControllerStateType).GetEnumName(controllerState));
                return UpdateManagerReturnCode.EngPHeaderWrongCommunicationState;
            }

            // Byte 9 must be 0, and any other acknowledge value rejects the reply. For a byte with
            // no matching enum member, GetEnumName returns null, so the log then shows no name.
            ControllerAckType controllerAck = (ControllerAckType)response.Skip(9).Take(1).First();
            if (controllerAck != 0)
            {
                // falscher Ack-Code.
                this._logHelper?.LogDebugInfo("Falscher ACK-Code.", typeof(ControllerAckType).GetEnumName(controllerAck));
                return UpdateManagerReturnCode.EngPHeaderAcknowledgeIncorrect;
            }

            // The request id is compared with the current PacketId, so callers must not increment
            // it before parsing. A stale or out-of-order reply fails with
            // EngPHeaderIncorrectPackageId.
            uint packageId = BitConverter.ToUInt32(response.Skip(10).Take(4).ToArray(), 0);
            if (packageId != this.PacketId)
            {
                // falsche Packet Id.
                this._logHelper?.LogDebugInfo("Falsche Packet-ID.", $"Erwartet {this.PacketId}, empfangen {packageId}.");
                return UpdateManagerReturnCode.EngPHeaderIncorrectPackageId;
            }

            // The payload length must match exactly: 6 for the file replies, 4 for
            // ExecuteFirmwareUpdate, 2 for logout, 16 plus the value size for ReadValue, and for
            // login the length the reply itself declares.
            uint payloadLengthReceived = BitConverter.ToUInt32(response.Skip(14).Take(4).ToArray(), 0);
            if (payloadLengthReceived != payloadLength)
            {
                // falsche Payload-Length.
                this._logHelper?.LogDebugInfo("Falsche Länge der Nutzdaten.", $"Erwartet {payloadLength}, empfangen {payloadLengthReceived}.");
                return UpdateManagerReturnCode.EngPHeaderIncorrectPayloadLength;
            }

            // Rückmeldung Addressierung.
            ushort rspAxis = BitConverter.ToUInt16(response.Skip(18).Take(2).ToArray(), 0);
            // Axis, method id and instance must match the expected values. All callers pass axis 0
            // and instance 0, so in practice this mainly checks that the reply belongs to the
            // method id that was requested.
            uint rspId = BitConverter.ToUInt32(response.Skip(20).Take(4).ToArray(), 0);
            ushort rspInstance = BitConverter.ToUInt16(response.Skip(24).Take(2).ToArray(), 0);
            if (rspAxis != axis || rspId != id || rspInstance != instance)
            {
                // falsche Adressierung.
                this._logHelper?.LogDebugInfo("Falsche Methodenadresse.", $"Erwartet P{axis}.{id}.{instance}, empfangen P{rspAxis}.{rspId}.{rspInstance}");
                return UpdateManagerReturnCode.EngPHeaderIncorrectMethodeAddress;
            }

            // The block count in bytes 26–29 is the last header field, which is why
            // EngPHeaderLength is 30.
            uint rspBlockCount = BitConverter.ToUInt32(response.Skip(26).Take(4).ToArray(), 0);
            if (rspBlockCount != 1)
            {
                // falscher Block Count.
                this._logHelper?.LogDebugInfo("Falscher Block Count.", $"Erwartet 1, empfangen {rspBlockCount}");
                return UpdateManagerReturnCode.EngpHeaderIncorrectBlockCount;
            }

            return UpdateManagerReturnCode.UpdateStepOk;
        }

        /// <summary>
        /// Methode um die Response vom EngP-Login-Methodenaufruf zu parsen.
        /// </summary>
        /// <param name="response">Die Response vom Controller.</param>
        /// <param name="userRole">Die Nutzerrolle bei der Firmware Anmeldung.</param>
        /// <param name="sessionTtl">Die Session-Time.</param>
        /// <returns>
        /// Den Rückgabe-Code.
        /// </returns>
        private UpdateManagerReturnCode ParseLoginResponse(byte[] response, out ControllerRoleType userRole, out uint sessionTtl)
        {
            userRole = ControllerRoleType.Undefined;
            sessionTtl = 0;

            // Unlike the other parsers, this one reads the payload length before the header check,
            // so it needs its own null and empty guard. A response of 1 to 17 bytes makes ToUInt32
            // throw, which Login catches as LoginFailed.
            if (response == null || response.Length == 0)
            {
                this._logHelper?.LogDebugInfo("Das Response-Array kann nicht geparst werden.", string.Empty);
                return UpdateManagerReturnCode.LoginFailed;
            }

            // The expected length is taken from the reply itself, so the header's length check
            // always passes here; the switch below decides which lengths are acceptable.
            uint payloadLength = BitConverter.ToUInt32(response.Skip(14).Take(4).ToArray(), 0);

            UpdateManagerReturnCode returnCodeEngP = this.ParseEngPHeaderResponse(payloadLength, 0, 9010, 0, response);
            if (returnCodeEngP != UpdateManagerReturnCode.UpdateStepOk)
            {
                this._logHelper?.LogDebugInfo("Fehler beim Parsen des EngP-Headers.", typeof(UpdateManagerReturnCode).GetEnumName(returnCodeEngP));
                return UpdateManagerReturnCode.LoginFailed;
            }

            // Every payload starts with the 2-byte method return code at byte 30, and it must be
            // 0.
            MethodReturnCode returnCode = (MethodReturnCode)BitConverter.ToUInt16(response.Skip(EngPHeaderLength).Take(2).ToArray(), 0);
            if (returnCode != 0)
            {
                this._logHelper?.LogDebugInfo("Falscher Returncode.", typeof(MethodReturnCode).GetEnumName(returnCode));
                return UpdateManagerReturnCode.LoginFailed;
            }

            // The payload length selects the layout. 6 is the return code plus a 4-byte session
            // time; 8 is the return code plus a 2-byte role plus a 4-byte session time; 10 is the
            // return code plus a 4-byte role field plus a 4-byte session time. Any other length
            // fails, and for length 6 the role stays Undefined.
            switch (payloadLength)
            {
                case 6: // Default-User anmeldung.
                    // UserRoleType gibt es nur bei einen Parameter.
                    sessionTtl = BitConverter.ToUInt32(response.Skip(32).Take(4).ToArray(), 0);
                    break;
                case 8: // User-Anmeldung.
                    // The role and the session time are cast and copied without a range check, so
                    // a value outside the ControllerRoleType enum is passed on as is.
                    userRole = (ControllerRoleType)BitConverter.ToUInt16(response.Skip(32).Take(2).ToArray(), 0);
                    sessionTtl = BitConverter.ToUInt32(response.Skip(34).Take(4).ToArray(), 0);
                    break;
                case 10: // Service-Anmeldung.
                    // Here the role field spans four bytes (32–35), but ToUInt16 uses only the
                    // first two of them; the session time therefore starts at byte 36.
                    userRole = (ControllerRoleType)BitConverter.ToUInt16(response.Skip(32).Take(4).ToArray(), 0);
                    sessionTtl = BitConverter.ToUInt32(response.Skip(36).Take(4).ToArray(), 0);
                    break;
                default: // alle anderen payloadLength-Anzahlen sind ungültig.
                    this._logHelper?.LogDebugInfo("Ungültige Nutzdatenlänge.", $"{payloadLength}");
                    return UpdateManagerReturnCode.LoginFailed;
            }

            return UpdateManagerReturnCode.UpdateStepOk;
        }

        /// <summary>
        /// Methode um die Response vom EngP-Logout-Methodenaufruf zu parsen.
        /// </summary>
        /// <param name="response">Die Response vom Controller.</param>
        /// <returns>
        /// Den Rückgabe-Code.
        /// </returns>
        private UpdateManagerReturnCode ParseLogoutResponse(byte[] response)
        {
            // A logout reply must carry exactly 2 payload bytes, the method return code. Whatever
            // code this parser returns, Logout reports a failure to its caller as LogoutFailed.
            UpdateManagerReturnCode returnCodeEngP = this.ParseEngPHeaderResponse(2, 0, 9011, 0, response);
            if (returnCodeEngP != UpdateManagerReturnCode.UpdateStepOk)
            {
                this._logHelper?.LogDebugInfo("Fehler beim Parsen des EngP-Headers.", typeof(UpdateManagerReturnCode).GetEnumName(returnCodeEngP));
                return UpdateManagerReturnCode.LoginFailed;
            }

            // The return code is read only after the header check, which has confirmed a 30-byte
            // header and a declared payload length of 2.
            MethodReturnCode returnCode = (MethodReturnCode)BitConverter.ToUInt16(response.Skip(EngPHeaderLength).Take(2).ToArray(), 0);
            if (returnCode != 0)
            {
                this._logHelper?.LogDebugInfo("Falscher Returncode.", typeof(MethodReturnCode).GetEnumName(returnCode));
                return UpdateManagerReturnCode.LoginFailed;
            }

            return UpdateManagerReturnCode.UpdateStepOk;
        }

        /// <summary>
        /// Methode um die Response vom EngP-WriteFileStart-Methodenaufruf zu parsen.
        /// </summary>
        /// <param name="slot">Der Slot.</param>
        /// <param name="response">Die Response vom Controller.</param>
        /// <returns>
        /// Den Rückgabe-Code.
        /// </returns>
        private UpdateManagerReturnCode ParseWriteFileStartResponse(ushort slot, byte[] response)
        {
            // Six payload bytes are expected: return code (2), file type (2) and slot (2), read at
            // bytes 30, 32 and 34.
            UpdateManagerReturnCode returnCodeEngP = this.ParseEngPHeaderResponse(6, 0, 11244, 0, response);
            if (returnCodeEngP != UpdateManagerReturnCode.UpdateStepOk)
            {
                this._logHelper?.LogDebugInfo("Fehler beim Parsen des EngP-Headers.", typeof(UpdateManagerReturnCode).GetEnumName(returnCodeEngP));
                return UpdateManagerReturnCode.WriteFileStartFailed;
            }

            MethodReturnCode returnCode = (MethodReturnCode)BitConverter.ToUInt16(response.Skip(EngPHeaderLength).Take(2).ToArray(), 0);
            if (returnCode != 0)
            {
                this._logHelper?.LogDebugInfo("Falscher Returncode.", typeof(MethodReturnCode).GetEnumName(returnCode));
                return UpdateManagerReturnCode.WriteFileStartFailed;
            }

            // The reply echoes the file type, and only Firmware is accepted.
            ControllerFileType controllerFileType = (ControllerFileType)BitConverter.ToUInt16(response.Skip(32).Take(2).ToArray(), 0);
            if (controllerFileType != ControllerFileType.Firmware)
            {
                this._logHelper?.LogDebugInfo("Falscher Filetype.", typeof(ControllerFileType).GetEnumName(controllerFileType));
                return UpdateManagerReturnCode.WriteFileStartFailed;
            }

            // The slot echoed at byte 34 must equal the requested slot, so a reply for another
            // slot is rejected.
            ushort rspSlot = BitConverter.ToUInt16(response.Skip(34).Take(2).ToArray(), 0);
            if (rspSlot != slot)
            {
                this._logHelper?.LogDebugInfo("Falscher Slot.", $"Erwartet {slot}, empfangen {rspSlot}.");
                return UpdateManagerReturnCode.WriteFileStartFailed;
            }

            return UpdateManagerReturnCode.UpdateStepOk;
        }

        /// <summary>
        /// Methode um die Response vom EngP-WriteFile-Methodenaufruf zu parsen.
        /// </summary>
        /// <param name="slot">Der Slot.</param>
        /// <param name="response">Die Response vom Controller.</param>
        /// <returns>
        /// Den Rückgabe-Code.
        /// </returns>
        private UpdateManagerReturnCode ParseWriteFileResponse(ushort slot, byte[] response)
        {
            // Chunk replies use the same 6-byte layout as the start reply, under method id 11245.
            // Offset and length are not echoed, so a chunk reply is matched only by PacketId,
            // method id, file type and slot.
            UpdateManagerReturnCode returnCodeEngP = this.ParseEngPHeaderResponse(6, 0, 11245, 0, response);
            if (returnCodeEngP != UpdateManagerReturnCode.UpdateStepOk)
            {
                this._logHelper?.LogDebugInfo("Fehler beim Parsen des EngP-Headers.", typeof(UpdateManagerReturnCode).GetEnumName(returnCodeEngP));
                return UpdateManagerReturnCode.WriteFileStartFailed;
            }

            MethodReturnCode returnCode = (MethodReturnCode)BitConverter.ToUInt16(response.Skip(EngPHeaderLength).Take(2).ToArray(), 0);
            if (returnCode != 0)
            {
                this._logHelper?.LogDebugInfo("Falscher Returncode.", typeof(MethodReturnCode).GetEnumName(returnCode));
                return UpdateManagerReturnCode.WriteFileStartFailed;
            }

            ControllerFileType controllerFileType = (ControllerFileType)BitConverter.ToUInt16(response.Skip(32).Take(2).ToArray(), 0);
            if (controllerFileType != ControllerFileType.Firmware)
            {
                this._logHelper?.LogDebugInfo("Falscher Filetype.", typeof(ControllerFileType).GetEnumName(controllerFileType));
                return UpdateManagerReturnCode.WriteFileStartFailed;
            }

            ushort rspSlot = BitConverter.ToUInt16(response.Skip(34).Take(2).ToArray(), 0);
            if (rspSlot != slot)
            {
                this._logHelper?.LogDebugInfo("Falscher Slot.", $"Erwartet {slot}, empfangen {rspSlot}.");
                return UpdateManagerReturnCode.WriteFileStartFailed;
            }

            return UpdateManagerReturnCode.UpdateStepOk;
        }

        /// <summary>
        /// Methode um die Response vom EngP-WriteFileEnd-Methodenaufruf zu parsen.
        /// </summary>
        /// <param name="slot">Der Slot.</param>
        /// <param name="response">Die Response vom Controller.</param>
        /// <returns>
        /// Den Rückgabe-Code.
        /// </returns>
        private UpdateManagerReturnCode ParseWriteFileEndResponse(ushort slot, byte[] response)
        {
            // End replies use the 6-byte layout as well, under method id 11246.
            UpdateManagerReturnCode returnCodeEngP = this.ParseEngPHeaderResponse(6, 0, 11246, 0, response);
            if (returnCodeEngP != UpdateManagerReturnCode.UpdateStepOk)
            {
                this._logHelper?.LogDebugInfo("Fehler beim Parsen des EngP-Headers.", typeof(UpdateManagerReturnCode).GetEnumName(returnCodeEngP));
                return UpdateManagerReturnCode.WriteFileStartFailed;
            }

            MethodReturnCode returnCode = (MethodReturnCode)BitConverter.ToUInt16(response.Skip(EngPHeaderLength).Take(2).ToArray(), 0);
            if (returnCode != 0)
            {
                this._logHelper?.LogDebugInfo("Falscher Returncode.", typeof(MethodReturnCode).GetEnumName(returnCode));
                return UpdateManagerReturnCode.WriteFileStartFailed;
            }

            ControllerFileType controllerFileType = (ControllerFileType)BitConverter.ToUInt16(response.Skip(32).Take(2).ToArray(), 0);
            if (controllerFileType != ControllerFileType.Firmware)
            {
                this._logHelper?.LogDebugInfo("Falscher Filetype.", typeof(ControllerFileType).GetEnumName(controllerFileType));
                return UpdateManagerReturnCode.WriteFileStartFailed;
            }

            ushort rspSlot = BitConverter.ToUInt16(response.Skip(34).Take(2).ToArray(), 0);
            if (rspSlot != slot)
            {
                this._logHelper?.LogDebugInfo("Falscher Slot.", $"Erwartet {slot}, empfangen {rspSlot}.");
                return UpdateManagerReturnCode.WriteFileStartFailed;
            }

            return UpdateManagerReturnCode.UpdateStepOk;
        }

        /// <summary>
        /// Methode um die Response vom EngP-ExecuteFirmwareUpdate-Methodenaufruf zu parsen.
        /// </summary>
        /// <param name="slot">Der Slot.</param>
        /// <param name="response">Die Response vom Controller.</param>
        /// <returns>
        /// Den Rückgabe-Code.
        /// </returns>
        private UpdateManagerReturnCode ParseExecuteFirmwareUpdateResponse(uint slot, byte[] response)
        {
            // Four payload bytes are expected: the return code (2) and the echoed slot (2) at byte
            // 32. The slot parameter is a uint here, so the ushort read from the reply is widened
            // for the comparison.
            UpdateManagerReturnCode returnCodeEngP = this.ParseEngPHeaderResponse(4, 0, 960, 0, response);
            if (returnCodeEngP != UpdateManagerReturnCode.UpdateStepOk)
            {
                this._logHelper?.LogDebugInfo("Fehler beim Parsen des EngP-Headers.", typeof(UpdateManagerReturnCode).GetEnumName(returnCodeEngP));
                return UpdateManagerReturnCode.ExecuteFirmwareUpdateFailed;
            }

            MethodReturnCode returnCode = (MethodReturnCode)BitConverter.ToUInt16(response.Skip(EngPHeaderLength).Take(2).ToArray(), 0);
            if (returnCode != 0)
            {
                this._logHelper?.LogDebugInfo("Falscher Returncode.", typeof(MethodReturnCode).GetEnumName(returnCode));
                return UpdateManagerReturnCode.ExecuteFirmwareUpdateFailed;
            }

            // The slot is the only payload field besides the return code, so no file type is
            // checked here.
            ushort rspSlot = BitConverter.ToUInt16(response.Skip(32).Take(2).ToArray(), 0);
            if (rspSlot != slot)
            {
                this._logHelper?.LogDebugInfo("Falscher Slot.", $"Erwartet {slot}, empfangen {rspSlot}.");
                return UpdateManagerReturnCode.ExecuteFirmwareUpdateFailed;
            }

            return UpdateManagerReturnCode.UpdateStepOk;
        }

        /// <summary>
        /// Methode um die Response zur Methode ReadValue zu bewerten.
        /// </summary>
        /// <param name="response">Die Response vom Controller.</param>
        /// <param name="valueLength">Die Länge des zurückgegebenen Wertes.</param>
        /// <param name="parameterValueArray">Die Value-Array, welches den Wert liefert.</param>
        /// <returns>Rückgabecode.</returns>
        private UpdateManagerReturnCode ParseReadValueReponse(byte[] response, uint valueLength, out byte[] parameterValueArray)
        {
            // The expected payload length is 16 + valueLength: a 2-byte return code, 10 bytes at
            // 32–41 that are not inspected, a 4-byte length at 42, and the value starting at 46.
            // For the 2-byte compatibility index that is 18.
            UpdateManagerReturnCode returnCodeEngP = this.ParseEngPHeaderResponse(16 + valueLength, 0, 1, 0, response);
            if (returnCodeEngP != UpdateManagerReturnCode.UpdateStepOk)
            {
                this._logHelper?.LogDebugInfo("Fehler beim Parsen des EngP-Headers.", typeof(UpdateManagerReturnCode).GetEnumName(returnCodeEngP));
                parameterValueArray = null;
                return UpdateManagerReturnCode.ExecuteFirmwareUpdateFailed;
            }

            MethodReturnCode returnCode = (MethodReturnCode)BitConverter.ToUInt16(response.Skip(EngPHeaderLength).Take(2).ToArray(), 0);
            if (returnCode != 0)
            {
                this._logHelper?.LogDebugInfo("Falscher Returncode.", typeof(MethodReturnCode).GetEnumName(returnCode));
                parameterValueArray = null;
                return UpdateManagerReturnCode.ExecuteFirmwareUpdateFailed;
            }

            // The reported value length must equal the requested size, so the caller must know the
            // parameter's size in advance; on a mismatch the output is null.
            uint paramValueLength = BitConverter.ToUInt32(response.Skip(42).Take(4).ToArray(), 0);
            if (!paramValueLength.Equals(valueLength))
            {
                this._logHelper?.LogDebugInfo("Falscher Ergebnis-Datentyp.", valueLength.ToString());
                parameterValueArray = null;
                return UpdateManagerReturnCode.ExecuteFirmwareUpdateFailed;
            }

            // Parameterwert auslesen.
            parameterValueArray = response.Skip(46).Take((int)valueLength).ToArray();

            // On success parameterValueArray holds valueLength raw bytes copied from offset 46,
            // with no byte-order conversion. Interpreting them, as the ToUInt16 call in
            // GatherControllerInfo does, is left to the caller.
            return UpdateManagerReturnCode.UpdateStepOk;
        }
    }
}
