/*
 * Declares file transfer with the device addressed by slot number. Read methods deliver their
 * content in an IDataExchangeResult callback, and write methods take the file bytes. Both report
 * progress as int values through a second callback. Update, save and re-init operations take no
 * file bytes and report only a MethodReturnCode.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication
{
    using System;
    using Zallevia.Tool.Sdk.Messenger.Interfaces;
    using Zallevia.Tool.Drives.Interfaces.Communication.Results;
    using Zallevia.Tool.Drives.Interfaces.ToolService;

    public interface IDataExchange : INeedMessenger
    {
        /// <summary>
        /// Progress arrives through progressStatus, separate from the callback that carries the
        /// final result.
        /// </summary>
        void ReadParameterFileAsync(ushort slot, Action<IDataExchangeResult> callback, Action<int> progressStatus);

        void WriteParameterFileAsync(byte[] fileContent, ushort slot, Action<IDataExchangeResult> callback, Action<int> progressStatus);

        void ReadDeviceXmlFileAsync(ushort slot, Action<IDataExchangeResult> callback, Action<int> progressStatus);

        void WriteDeviceXmlFileAsync(byte[] fileContent, ushort slot, Action<IDataExchangeResult> callback, Action<int> progressStatus);

        void ReadFirmwareFileAsync(ushort slot, Action<IDataExchangeResult> callback, Action<int> progressStatus);

        void WriteFirmwareFileAsync(byte[] fileContent, ushort slot, Action<IDataExchangeResult> callback, Action<int> progressStatus);

        void ReadToolFileAsync(ushort slot, Action<IDataExchangeResult> callback, Action<int> progressStatus);

        /// <summary>
        /// License files have only a read method here, with no matching write.
        /// </summary>
        void ReadLicenseFileAsync(ushort slot, Action<IDataExchangeResult> callback, Action<int> progressStatus);

        void WriteToolFileAsync(byte[] fileContent, ushort slot, Action<IDataExchangeResult> callback, Action<int> progressStatus);

        void UpdateFirmwareFileAsync(ushort slot, Action<MethodReturnCode> callback);

        void SaveParameterSetAsync(ushort slot, Action<MethodReturnCode> callback);

        void SaveApplicationToolFileDataAsync(ushort slot, Action<MethodReturnCode> callback);

        void SaveNetworkSettingsAsync(ushort slot, Action<MethodReturnCode> callback);

        void CleanUp();

        /// <summary>
        /// Unlike the other MethodReturnCode operations, this one takes no slot.
        /// </summary>
        void ReInitAsync(Action<MethodReturnCode> callback);
    }
}
