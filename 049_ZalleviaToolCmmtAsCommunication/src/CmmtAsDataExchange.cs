/*
 * Moves files between the tool and the device through the connection's client. Each public read or
 * write method sets a busy flag and records the slot. It then calls ReadFileAsync or
 * WriteFileAsync with a file type index: 0 parameter, 1 firmware, 2 device XML, 5 tool, 6 license.
 * The flag is cleared after the caller's callback returns. The private helpers start a unified
 * start, data and end message transfer and keep the returned stoppable job in _activeJobs. CleanUp
 * stops and forgets those jobs. The save, re-init and firmware update methods forward one message
 * each, and are skipped silently when there is no client.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.CmmtAs.Communication.Messages;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using LoggingLevel = Zallevia.Tool.Sdk.Messenger.Interfaces.LoggingLevel;
using MessageTypeDefines = Zallevia.Tool.Drives.Interfaces.Messenger.MessageTypeDefines;

namespace Zallevia.Tool.CmmtAs.Communication
{
    public class CmmtAsDataExchange : IDataExchange, INeedMessenger
    {
        private IMessenger _messenger;
        /// <summary>
        /// Each flag and slot pair records an ongoing transfer of one kind; the tool-file and
        /// license-file methods reuse the firmware pair.
        /// </summary>
        private bool _isReadingDeviceXml;
        private ushort _readingDeviceXmlSlot;
        private bool _isWritingDeviceXml;
        private ushort _writingDeviceXmlSlot;
        private bool _isReadingParameterFile;
        private ushort _readingParameterFileSlot;
        private bool _isWritingParameterFile;
        private ushort _writingParameterFileSlot;
        private bool _isReadingFirmwareFile;
        private ushort _readingFirmwareFileSlot;
        private bool _isWritingFirmwareFile;
        private ushort _writingFirmwareFileSlot;

        /// <summary>
        /// The deregister hook runs on the old messenger before the field changes and the register
        /// hook after, and neither runs for null.
        /// </summary>
        public IMessenger Messenger
        {
            get { return _messenger; }

            set
            {
                if (_messenger != null) MessengerDeregister();
                _messenger = value;
                if (_messenger != null) MessengerRegister();
            }
        }



        public IHostServicesProvider HostServicesProvider { get; set; }

        public IConnection Connection { get; set; }

        /// <summary>
        /// Every read or write job started here is added, and jobs are never removed when they
        /// complete. The list is emptied only by CleanUp, so it grows with each transfer until
        /// then.
        /// </summary>
        private readonly List<IStoppable> _activeJobs = new List<IStoppable>();

        public CmmtAsDataExchange(IConnection connection, IMessenger messenger)
        {
            Connection = connection;
            Messenger = messenger;
        }


        #region IDataExchange Implementation

        public void ReadParameterFileAsync(ushort slot,
                                           Action<IDataExchangeResult> callback,
                                           Action<int> progressStatus)
        {
            // The flag is set before the transfer starts and reset only after the caller's
            // callback has returned, so code running inside the callback still sees it as true.
            _isReadingParameterFile = true;
            _readingParameterFileSlot = slot;
            // File type index 0 selects the parameter file.
            ReadFileAsync(slot,
                0,
                (IDataExchangeResult result) =>
                {
                    callback?.Invoke(result);
                    _isReadingParameterFile = false;
                },
                i => { progressStatus?.Invoke(i); });
        }

        public void WriteParameterFileAsync(byte[] fileContent,
                                            ushort slot,
                                            Action<IDataExchangeResult> callback,
                                            Action<int> progressStatus)
        {
            // The same set, transfer and clear order as for reads, with index 0 for the parameter
            // file.
            _isWritingParameterFile = true;
            _writingParameterFileSlot = slot;
            WriteFileAsync(fileContent, slot,
                0,
                (IDataExchangeResult result) =>
                {
                    callback?.Invoke(result);
                    _isWritingParameterFile = false;
                },
                i => { progressStatus?.Invoke(i); });
        }

        public void ReadDeviceXmlFileAsync(ushort slot,
                                           Action<IDataExchangeResult> callback,
                                           Action<int> progressStatus)
        {
            _isReadingDeviceXml = true;
            _readingDeviceXmlSlot = slot;
            // File type index 2 selects the device XML file.
            ReadFileAsync(slot,
                2,
                (IDataExchangeResult result) =>
                {
                    callback?.Invoke(result);
                    _isReadingDeviceXml = false;
                },
                i => { progressStatus?.Invoke(i); });
        }

        public void WriteDeviceXmlFileAsync(byte[] fileContent,
                                            ushort slot,
                                            Action<IDataExchangeResult> callback,
                                            Action<int> progressStatus)
        {
            _isWritingDeviceXml = true;
            _writingDeviceXmlSlot = slot;
            WriteFileAsync(fileContent,
                slot,
                2,
                (IDataExchangeResult result) =>
                {
                    callback?.Invoke(result);
                    _isWritingDeviceXml = false;
                },
                i => { progressStatus?.Invoke(i); });
        }

        public void ReadFirmwareFileAsync(ushort slot,
                                          Action<IDataExchangeResult> callback,
                                          Action<int> progressStatus)
        {
            _isReadingFirmwareFile = true;
            _readingFirmwareFileSlot = slot;
            // File type index 1 selects the firmware file.
            ReadFileAsync(slot,
                1,
                (IDataExchangeResult result) =>
                {
                    callback?.Invoke(result);
                    _isReadingFirmwareFile = false;
                },
                i => { progressStatus?.Invoke(i); });
        }

        public void WriteFirmwareFileAsync(byte[] fileContent,
                                           ushort slot,
                                           Action<IDataExchangeResult> callback,
                                           Action<int> progressStatus)
        {
            _isWritingFirmwareFile = true;
            _writingFirmwareFileSlot = slot;
            WriteFileAsync(fileContent,
                slot,
                1,
                (IDataExchangeResult result) =>
                {
                    callback?.Invoke(result);
                    _isWritingFirmwareFile = false;
                },
                i => { progressStatus?.Invoke(i); });
        }

        public void ReadToolFileAsync(ushort slot,
            Action<IDataExchangeResult> callback,
            Action<int> progressStatus)
        {
            // Tool files use index 5 but record their state in the firmware read flag and slot, so
            // a tool read and a firmware read share one flag.
            _isReadingFirmwareFile = true;
            _readingFirmwareFileSlot = slot;
            ReadFileAsync(slot,
                5,
                (IDataExchangeResult result) =>
                {
                    callback?.Invoke(result);
                    _isReadingFirmwareFile = false;
                },
                i => { progressStatus?.Invoke(i); });
        }

        public void WriteToolFileAsync(byte[] fileContent,
            ushort slot,
            Action<IDataExchangeResult> callback,
            Action<int> progressStatus)
        {
            // Tool-file writes use index 5 and share the firmware write flag and slot.
            _isWritingFirmwareFile = true;
            _writingFirmwareFileSlot = slot;
            WriteFileAsync(fileContent,
                slot,
                5,
                (IDataExchangeResult result) =>
                {
                    callback?.Invoke(result);
                    _isWritingFirmwareFile = false;
                },
                i => { progressStatus?.Invoke(i); });
        }

        public void UpdateFirmwareFileAsync(ushort slot,
                                            Action<Drives.Interfaces.Communication.MethodReturnCode> callback)
        {
            // This runs the firmware update on the device from the given slot, without a transfer
            // of its own; when Connection or Client is null, the callback never runs.
            Connection?.Client?.ExecuteFirmwareUpdate<CmmtAsExecuteFirmwareUpdateMessage>(slot, callback);
        }

        /// <summary>
        /// Unlike the forwarding methods, this dereferences Connection and Client directly, so both
        /// must be set before any read starts.
        /// </summary>
        private void ReadFileAsync(ushort slot,
                                   ushort fileTypeIndex,
                                   Action<IDataExchangeResult> callback,
                                   Action<int> progress)
        {
            // The client returns a stoppable job for the three-message read (start, data blocks,
            // end); it is stored so that CleanUp can stop it.
            this._activeJobs.Add(this.Connection.Client.ReadFileAsync<CmmtAsReadFileStartUnifiedMessage,
                CmmtAsReadFileUnifiedMessage,
                CmmtAsReadFileEndUnifiedMessage>(
                slot,
                fileTypeIndex,
                result =>
                {
                    callback?.Invoke(result);
                },
                i =>
                {
                    progress?.Invoke(i);
                }));
        }

        private void WriteFileAsync(byte[] fileContent,
                                    ushort slot,
                                    ushort fileTypeIndex,
                                    Action<IDataExchangeResult> callback,
                                    Action<int> progress)
        {
            // The write mirrors the read: the content bytes go with the slot and file type index,
            // and the returned job is kept for CleanUp.
            this._activeJobs.Add(this.Connection.Client.WriteFileAsync<CmmtAsWriteFileStartUnifiedMessage,
                CmmtAsWriteFileUnifiedMessage,
                CmmtAsWriteFileEndUnifiedMessage>(
                slot,
                fileContent,
                fileTypeIndex,
                result =>
                {
                    callback?.Invoke(result);
                },
                i =>
                {
                    progress?.Invoke(i);
                }));
        }

        public void SaveParameterSetAsync(ushort slot,
                                          Action<Drives.Interfaces.Communication.MethodReturnCode> callback)
        {
            // The save and re-init calls below each send one CmmtAs message and pass the return
            // code through to the callback.
            Connection?.Client?.SaveParameterSetAsync<CmmtAsSaveParameterSetMessage>(slot, callback);
        }

        public void SaveApplicationToolFileDataAsync(ushort slot,
                                                     Action<Drives.Interfaces.Communication.MethodReturnCode> callback)
        {
            Connection?.Client?.SaveApplicationToolFileDataAsync<CmmtAsSaveApplicationDataMessage>(slot, callback);
        }
        
        public void SaveNetworkSettingsAsync(ushort slot,
                                             Action<Drives.Interfaces.Communication.MethodReturnCode> callback)
        {
            Connection?.Client?.SaveNetworkSettingsAsync<CmmtAsSaveNetworkSettingsMessage>(slot, callback);
        }

        public void ReInitAsync(Action<Drives.Interfaces.Communication.MethodReturnCode> callback)
        {
            Connection?.Client?.ReInitAsync<CmmtAsReInitMessage>(callback);
        }

        public void ReadLicenseFileAsync(ushort slot, Action<IDataExchangeResult> callback, Action<int> progressStatus)
        {
            // License files use index 6 and, like tool files, record state in the firmware read
            // flag and slot.
            _readingFirmwareFileSlot = slot;
            _isReadingFirmwareFile = true;
            ReadFileAsync(slot,
                6,
                (IDataExchangeResult result) =>
                {
                    callback?.Invoke(result);
                    _isReadingFirmwareFile = false;
                },
                i => { progressStatus?.Invoke(i); });
        }

        #endregion

        #region IToolService Implementation

        public void CleanUp()
        {
            // The jobs are stopped over a copied list and the list is cleared only afterwards; the
            // busy flags and slots are not reset here.
            this._activeJobs?.ToList().ForEach(x => x.Stop());
            this._activeJobs?.Clear();
            IEnumerable<IMethodDefinition> methodDefinitions = null;
            // A MethodDefinitionsRequest goes out only after all jobs are stopped, and nothing is
            // sent when Messenger is null.
            this.Messenger?.SendRequest<IEnumerable<IMethodDefinition>>(
                MessageTypeDefines.MethodDefinitionsRequest,
                new RequestMessageArgs<IEnumerable<IMethodDefinition>>
                (enumerable => methodDefinitions = enumerable,
                    LoggingLevel.Information, "MethodDefinitionsRequest"));
        }
        #endregion


        private void MessengerDeregister()
        {
        }

        private void MessengerRegister()
        {
        }
    }
}
