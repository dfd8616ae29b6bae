/*
 * Drives a firmware download to a networked controller as a fixed sequence of steps, each
 * reporting an UpdateManagerReturnCode. StartFirmwareUpdate validates the settings, connects,
 * checks that the controller offers the BIN 1.0 EngP format, adopts the controller's buffer size,
 * then writes start, data and end for the file slot and triggers the update. The first step that
 * does not return UpdateStepOk ends the sequence with its code, disconnecting if Connect had
 * succeeded. The message manager sends its requests through the communication manager, and both
 * are handed the DebugInfo list that also collects this class's log lines.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Reflection;

using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.CmmtUpdateManager.Enums;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.CmmtUpdateManager.Interfaces;

#endregion

namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.CmmtUpdateManager
{
    /// <summary>
    /// One instance serves one firmware image, one address and one slot, all fixed at construction.
    /// </summary>
    public class CmmtUpdateManager : IUpdateManagerPrerequisites
    {
        #region Constants

        /// <summary>
        /// Used both for ControllerPortNumber and for the communication manager; no constructor
        /// argument changes it.
        /// </summary>
        private const int DefaultPortNumber = 7507;
        /// <summary>
        /// Starting buffer size until DetermineBufferSize replaces it with the value the controller
        /// reports.
        /// </summary>
        private const int DefaultBufferSize = 512;
        private const ushort DefaultFileSlot = 1;
        /// <summary>
        /// Highest accepted slot; CheckPrerequisites lets slots 0 through 8 pass.
        /// </summary>
        private const int MaximumSlotCount = 8;
        private const int MinimumBufferSize = 32;
        /// <summary>
        /// The controller must list exactly this format together with exactly SupportedEngPVersion,
        /// compared case-sensitively.
        /// </summary>
        private const string SupportedEngPFormat = "BIN";
        private const string SupportedEngPVersion = "1.0";

        #endregion

        #region Fields

        private readonly CmmtCommunicationManager _communicationManager;

        private readonly CmmtMessageManager _messageManager;

        /// <summary>
        /// Written by CheckEngPVersion: reset to false at the start of each check and set to true
        /// only when a matching format entry is found.
        /// </summary>
        private bool _controllerSupportsEngP;

        #endregion

        #region Constructors

        /// <summary>
        /// Validates nothing; a null address or an empty image is rejected only when
        /// StartFirmwareUpdate runs CheckPrerequisites, and a null address reaches the
        /// communication manager as a null host string.
        /// </summary>
        public CmmtUpdateManager(IPAddress ipAddress, byte[] firmwareDataBytes, ushort fileSlot = DefaultFileSlot)
        {
            ControllerIpAddress = ipAddress;
            ControllerPortNumber = DefaultPortNumber;
            ControllerFileSlot = fileSlot;
            ControllerBufferSize = DefaultBufferSize;
            ControllerFirmwareDataBytes = firmwareDataBytes;
            // DebugInfo collects the messages written by LogDebugInfo.
            DebugInfo = new List<string>();

            _communicationManager = new CmmtCommunicationManager(DebugInfo, ControllerIpAddress?.ToString(),
                                                                 DefaultPortNumber, false, 10000, 10000);

            _messageManager = new CmmtMessageManager(DebugInfo, _communicationManager, SupportedEngPFormat,
                                                     SupportedEngPVersion);

            _controllerSupportsEngP = false;
        }

        #endregion

        #region Public Properties

        public IPAddress ControllerIpAddress { get; }
        public int ControllerPortNumber { get; }
        public ushort ControllerFileSlot { get; }
        /// <summary>
        /// DetermineBufferSize is the only writer after construction.
        /// </summary>
        public int ControllerBufferSize { get; private set; }
        public byte[] ControllerFirmwareDataBytes { get; }
        /// <summary>
        /// Defaults to false; most log calls are guarded by it, but a few failure messages are
        /// written regardless.
        /// </summary>
        public bool IsDebugEnabled { get; set; }
        /// <summary>
        /// Getter-only and created in the constructor, so it is never null; LogDebugInfo appends
        /// timestamped lines to it.
        /// </summary>
        public List<string> DebugInfo { get; }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// DetermineBufferSize runs before the write steps so the communication manager already
        /// holds the controller's buffer size when data is sent, and the slot is opened, filled and
        /// closed before the update is executed. Example: if WriteFile fails, the connection is
        /// closed, WriteFileFailed is returned, and WriteFileEnd and ExecuteFirmwareUpdate are not
        /// attempted.
        /// </summary>
        public UpdateManagerReturnCode StartFirmwareUpdate()
        {
            // Prüfen der notwendigen Voraussetzungen.
            var checkResult = CheckPrerequisites();
            if (checkResult != UpdateManagerReturnCode.UpdateStepOk)
            {
                // An early return here happens before any connection is opened.
                return checkResult;
            }

            // Verbindung zum Controller herstellen.
            checkResult = _communicationManager.Connect();
            if (checkResult != UpdateManagerReturnCode.UpdateStepOk)
            {
                return checkResult;
            }

            // Prüfen, ob der Controller das notwendige Format und die unterstützte Version hat.
            checkResult = CheckEngPVersion();
            if (checkResult != UpdateManagerReturnCode.UpdateStepOk)
            {
                _communicationManager.Disconnect();
                return checkResult;
            }

            // Ermitteln der maximalen Größe eines Puffers.
            checkResult = DetermineBufferSize();
            if (checkResult != UpdateManagerReturnCode.UpdateStepOk)
            {
                _communicationManager.Disconnect();
                return checkResult;
            }

            // Beginnen eines Firmware-Downloads.
            checkResult = WriteFileStart();
            if (checkResult != UpdateManagerReturnCode.UpdateStepOk)
            {
                _communicationManager.Disconnect();
                return checkResult;
            }

            // Senden der Nutzdaten.
            checkResult = WriteFile();
            if (checkResult != UpdateManagerReturnCode.UpdateStepOk)
            {
                _communicationManager.Disconnect();
                return checkResult;
            }

            // Beenden des Firmware-Downloads.
            checkResult = WriteFileEnd();
            if (checkResult != UpdateManagerReturnCode.UpdateStepOk)
            {
                _communicationManager.Disconnect();
                return checkResult;
            }

            // Ausführen des Firmware-Updates.
            checkResult = ExecuteFirmwareUpdate();
            if (checkResult != UpdateManagerReturnCode.UpdateStepOk)
            {
                _communicationManager.Disconnect();
                return checkResult;
            }

            // Verbindung zum Controller trennen.
            checkResult = _communicationManager.Disconnect();
            // A failed final disconnect is returned as the result even though the update was
            // already executed.
            if (checkResult != UpdateManagerReturnCode.UpdateStepOk)
            {
                return checkResult;
            }

            return UpdateManagerReturnCode.UpdateStepOk;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Checks run in order and the first failure decides the code, so a missing address hides
        /// every later problem; none of them needs a connection.
        /// </summary>
        private UpdateManagerReturnCode CheckPrerequisites()
        {
            if (ControllerIpAddress == null)
            {
                if (IsDebugEnabled)
                {
                    LogDebugInfo(@"IP-Adresse des Controllers nicht gesetzt.");
                }

                return UpdateManagerReturnCode.MissingIpAddress;
            }

            if (ControllerPortNumber < 1 || ControllerPortNumber > 65535)
            {
                if (IsDebugEnabled)
                {
                    LogDebugInfo($@"Port-Nummer des Controllers ungültig: {ControllerPortNumber}");
                }

                return UpdateManagerReturnCode.InvalidPortNumber;
            }

            if (ControllerFileSlot > MaximumSlotCount)
            {
                if (IsDebugEnabled)
                {
                    LogDebugInfo($@"Datei-Slot des Controllers ungültig: {ControllerFileSlot}");
                }

                return UpdateManagerReturnCode.SlotNumberNotSupported;
            }

            // This runs before DetermineBufferSize, so it tests the constructor's 512, not a value
            // read from the controller.
            if (ControllerBufferSize < MinimumBufferSize)
            {
                if (IsDebugEnabled)
                {
                    LogDebugInfo(
                        $@"Puffergröße für Datenpakete zu klein: Mindestgröße {MinimumBufferSize} Byte, aktuelle Größe {ControllerBufferSize} Byte");
                }

                return UpdateManagerReturnCode.InvalidBufferSize;
            }

            // Rejecting an empty image here also keeps WriteFileStart from announcing a length of
            // 0.
            if (ControllerFirmwareDataBytes == null || ControllerFirmwareDataBytes.Length == 0)
            {
                if (IsDebugEnabled)
                {
                    LogDebugInfo(@"Bytearray der Firmware enthält keine Daten.");
                }

                return UpdateManagerReturnCode.ByteArrayContentMissing;
            }

            return UpdateManagerReturnCode.UpdateStepOk;
        }

        /// <summary>
        /// Every failure path, whether a failed read, an exception or no matching entry, yields
        /// EngPVersionNotSupported, so the return code alone does not tell them apart.
        /// </summary>
        private UpdateManagerReturnCode CheckEngPVersion()
        {
            try
            {
                // Die unterstützten EngP-Formate des Controllers lesen.
                List<KeyValuePair<string, string>> supportedEngPFormats;
                var getEngPResult = _messageManager.GetEngPInfo(out supportedEngPFormats);
                if (getEngPResult != UpdateManagerReturnCode.UpdateStepOk)
                {
                    // DebugInfo is never null after construction, so this message is logged even
                    // when IsDebugEnabled is false.
                    if (DebugInfo != null)
                    {
                        LogDebugInfo($@"{GetCurrentMethodBase()}: Auslesen der EngP-Informationen fehlgeschlagen.");
                    }
                    return UpdateManagerReturnCode.EngPVersionNotSupported;
                }

                // Prüfen, ob der Controller das unterstützte Format mit der unterstützten Version kann.
                _controllerSupportsEngP = false;
                // A null list returned together with UpdateStepOk, or an entry with a null key,
                // throws here and ends in the catch below.
                foreach (var engPFormat in supportedEngPFormats)
                {
                    if (engPFormat.Key.Equals(SupportedEngPFormat) && engPFormat.Value.Equals(SupportedEngPVersion))
                    {
                        _controllerSupportsEngP = true;
                        break;
                    }
                }

                if (!_controllerSupportsEngP)
                {
                    if (IsDebugEnabled)
                    {
                        LogDebugInfo(
                            $@"{GetCurrentMethodBase()}: Das EngP-Format des Controllers wird nicht unterstützt.");
                    }
                    return UpdateManagerReturnCode.EngPVersionNotSupported;
                }
            }
            catch (Exception ex)
            {
                if (IsDebugEnabled)
                {
                    LogDebugInfo($@"{GetCurrentMethodBase()}: Fehler beim Prüfen der EngP-Version des Controllers: {ex}");
                }

                return UpdateManagerReturnCode.EngPVersionNotSupported;
            }

            return UpdateManagerReturnCode.UpdateStepOk;
        }

        /// <summary>
        /// Copies the size the controller reports into ControllerBufferSize and into the
        /// communication manager so both hold the same value for the later write steps.
        /// </summary>
        private UpdateManagerReturnCode DetermineBufferSize()
        {
            try
            {
                // Die maximal mögliche Puffergröße des Controllers lesen.
                int currentBufferSize;
                var getBufferSizeResult = _messageManager.GetBufferSize(out currentBufferSize);
                if (getBufferSizeResult != UpdateManagerReturnCode.UpdateStepOk)
                {
                    // As in CheckEngPVersion, this is logged whether or not IsDebugEnabled is set.
                    if (DebugInfo != null)
                    {
                        LogDebugInfo($@"{GetCurrentMethodBase()}: Auslesen der Puffergröße fehlgeschlagen.");
                    }
                    return UpdateManagerReturnCode.BufferSizeNotSupported;
                }

                // Die maximale Puffergröße übernehmen.
                ControllerBufferSize = currentBufferSize;
                _communicationManager.ControllerBufferSize = ControllerBufferSize;
            }
            catch (Exception ex)
            {
                if (IsDebugEnabled)
                {
                    LogDebugInfo($@"Beim Bestimmen der Puffergröße ist ein Fehler aufgetreten: {ex}");
                }

                return UpdateManagerReturnCode.BufferSizeNotSupported;
            }

            return UpdateManagerReturnCode.UpdateStepOk;
        }

        /// <summary>
        /// Announces the slot and the total image length; the cast to uint keeps the value because
        /// an array length is never negative.
        /// </summary>
        private UpdateManagerReturnCode WriteFileStart()
        {
            try
            {
                var result = _messageManager.WriteFileStart(ControllerFileSlot,
                                                            (uint)ControllerFirmwareDataBytes.Length);
                if (result != UpdateManagerReturnCode.UpdateStepOk)
                {
                    if (IsDebugEnabled)
                    {
                        LogDebugInfo($@"Das Ausführen von {GetCurrentMethodBase()} ist fehlgeschlagen.");
                    }

                    return UpdateManagerReturnCode.WriteFileStartFailed;
                }
            }
            catch (Exception ex)
            {
                if (IsDebugEnabled)
                {
                    LogDebugInfo($@"Beim Ausführen der Methode {GetCurrentMethodBase()} ist ein Fehler aufgetreten: {ex}");
                }

                return UpdateManagerReturnCode.WriteFileStartFailed;
            }

            return UpdateManagerReturnCode.UpdateStepOk;
        }

        private UpdateManagerReturnCode WriteFile()
        {
            try
            {
                // The whole image goes in one call, after WriteFileStart has announced its length
                // for the same slot.
                var result = _messageManager.WriteFile(ControllerFirmwareDataBytes, ControllerFileSlot);
                if (result != UpdateManagerReturnCode.UpdateStepOk)
                {
                    if (IsDebugEnabled)
                    {
                        LogDebugInfo($@"Das Ausführen von {GetCurrentMethodBase()} ist fehlgeschlagen.");
                    }

                    return UpdateManagerReturnCode.WriteFileFailed;
                }
            }
            catch (Exception ex)
            {
                if (IsDebugEnabled)
                {
                    LogDebugInfo($@"Beim Ausführen der Methode {GetCurrentMethodBase()} ist ein Fehler aufgetreten: {ex}");
                }

                return UpdateManagerReturnCode.WriteFileFailed;
            }

            return UpdateManagerReturnCode.UpdateStepOk;
        }

        private UpdateManagerReturnCode WriteFileEnd()
        {
            try
            {
                var result = _messageManager.WriteFileEnd(ControllerFileSlot);
                if (result != UpdateManagerReturnCode.UpdateStepOk)
                {
                    // This failure message is written without checking IsDebugEnabled.
                    LogDebugInfo($@"Das Ausführen von {GetCurrentMethodBase()} ist fehlgeschlagen.");
                    return UpdateManagerReturnCode.WriteFileEndFailed;
                }
            }
            catch (Exception ex)
            {
                if (IsDebugEnabled)
                {
                    LogDebugInfo($@"Beim Ausführen der Methode {GetCurrentMethodBase()} ist ein Fehler aufgetreten: {ex}");
                }

                return UpdateManagerReturnCode.WriteFileEndFailed;
            }

            return UpdateManagerReturnCode.UpdateStepOk;
        }

        private UpdateManagerReturnCode ExecuteFirmwareUpdate()
        {
            try
            {
                var result = _messageManager.ExecuteFirmwareUpdate(ControllerFileSlot);
                if (result != UpdateManagerReturnCode.UpdateStepOk)
                {
                    // Logged unconditionally, like the failure message in WriteFileEnd.
                    LogDebugInfo($@"Das Ausführen von {GetCurrentMethodBase()} ist fehlgeschlagen.");
                    return UpdateManagerReturnCode.ExecuteFirmwareUpdateFailed;
                }
            }
            catch (Exception ex)
            {
                if (IsDebugEnabled)
                {
                    LogDebugInfo($@"Beim Ausführen der Methode {GetCurrentMethodBase()} ist ein Fehler aufgetreten: {ex}");
                }

                return UpdateManagerReturnCode.ExecuteFirmwareUpdateFailed;
            }

            return UpdateManagerReturnCode.UpdateStepOk;
        }

        /// <summary>
        /// Line format is "(TypeName) local time - message", where TypeName is the runtime type, so
        /// a derived class logs under its own name.
        /// </summary>
        private void LogDebugInfo(string debugInfo)
        {
            DebugInfo?.Add($"({GetType().Name}) {DateTime.Now} - {debugInfo}");
        }

        /// <summary>
        /// Frame 0 is this method, so frame 1 is its caller; interpolated into a message it prints
        /// that caller's signature, naming the step that failed.
        /// </summary>
        private MethodBase GetCurrentMethodBase()
        {
            var st = new StackTrace();
            var sf = st.GetFrame(1);
            return sf.GetMethod();
        }

        #endregion
    }
}
