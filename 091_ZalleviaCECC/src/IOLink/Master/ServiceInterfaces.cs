using _3S.CoDeSys.Core.Online;
using System.Windows.Forms;

namespace Zallevia.CECC.IOLink.Master
{
    /// <summary>
    /// Service
    /// </summary>
    public enum IOLinkServices
    {
        /// <summary>
        /// GetParameter
        /// </summary>
        ReadCommand,

        /// <summary>
        /// SetParameter
        /// </summary>
        WriteCommand,

        /// <summary>
        /// Reset
        /// </summary>
        Reset,

        /// <summary>
        /// ParServ Store
        /// </summary>
        ParServStore
    }

    /// <summary>
    /// SystemCommands
    /// </summary>
    public enum SystemCommands
    {
        /// <summary>
        /// ParamUploadStart
        /// </summary>
        ParamUploadStart = 0x01,

        /// <summary>
        /// ParamUploadEnd
        /// </summary>
        ParamUploadEnd = 0x02,

        /// <summary>
        /// ParamDownloadStart
        /// </summary>
        ParamDownloadStart = 0x03,

        /// <summary>
        /// ParamDownloadEnd
        /// </summary>
        ParamDownloadEnd = 0x04,

        /// <summary>
        /// ParamDownloadStore
        /// </summary>
        ParamDownloadStore = 0x05,

        /// <summary>
        /// ParamDownloadBreak
        /// </summary>
        ParamDownloadBreak = 0x06
    }

    /// <summary>
    /// Service result.
    /// </summary>
    public enum ServiceResult
    {
        /// <summary>
        /// currently not able to excecute the setService/ServReset command
        /// </summary>
        Busy = 137,

        /// <summary>
        /// The module does not support IOLinkService/ServReset
        /// </summary>
        NotActive = 138
    }

    /// <summary>
    /// Parameter service result.
    /// </summary>
    public enum ParameterServiceResult
    {
        /// <summary>
        /// successful read
        /// </summary>
        ReadOk,

        /// <summary>
        /// read error
        /// </summary>
        ReadError,

        /// <summary>
        /// successful write
        /// </summary>
        WriteOk,

        /// <summary>
        /// write error
        /// </summary>
        WriteError
    }

    /// <summary>
    /// Reset service result.
    /// </summary>
    public enum ResetServiceResult
    {
        /// <summary>
        /// successful
        /// </summary>
        Ok,

        /// <summary>
        /// error
        /// </summary>
        Error
    }
    
    /// <summary>
    /// BlockParameterState
    /// </summary>
    public enum BlockParameterState : int
    {
        /// <summary>
        /// NoBlock
        /// </summary>
        NoBlock,

        /// <summary>
        /// Start
        /// </summary>
        Start,

        /// <summary>
        /// Running
        /// </summary>
        Running
    }

    /// <summary>
    /// ImportantIndexes
    /// </summary>
    public enum ImportantIndexes : int
    {
        /// <summary>
        /// SystemCommand
        /// </summary>
        SystemCommand = 0x02,
    }

    /// <summary>
    /// IIOLinkService interface.
    /// </summary>
    public interface IIOLinkService
    {
        /// <summary>
        /// Gets the service.
        /// </summary>
        /// <value>The service.</value>
        IOLinkServices Service { get; }

        /// <summary>
        /// Gets the service.
        /// </summary>
        /// <param name="dn">The datanode.</param>
        void GetService(IDataNodeWriter dn);

        /// <summary>
        /// Gets the callback.
        /// </summary>
        /// <value>The callback.</value>
        IIOLinkServiceCallback Callback { get; }
    }

    /// <summary>
    /// IOLinkServiceCallback delegate.
    /// </summary>
    public delegate void IIOLinkServiceCallback(byte result, byte[] values);

    /// <summary>
    /// ParameterServiceCallback delegate.
    /// </summary>
    public delegate void ParameterServiceCallback(ParameterServiceResult result, object sender, byte[] values);

}
