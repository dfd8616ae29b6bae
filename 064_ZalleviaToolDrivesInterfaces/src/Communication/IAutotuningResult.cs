using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Logic;
using System.Collections.Generic;

namespace Zallevia.Tool.Drives.Interfaces.Communication
{
    /// <summary>
    /// Only an interface, because just like ParameterisationResult/DataExchangeResult etc. EssentialResult, these objects are created
    /// inside the InternalCommunication.dll, and we don't have "set" rights with interface.
    /// </summary>
    public interface IAutotuningResult
    {
        #region Properties

        /// <summary>
        /// Holds one result per tuned channel.
        /// </summary>
        IList<IAutotuningChannelResult> Channels { get; }

        /// <summary>
        /// Handler, that deals with the "Export Data" button, in the autotuning UserControl.
        /// </summary>
        IAutotuningDataCsvFileHandler AutotuningDataCsvFileHandler { get; set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Returns a name for the exported file; the implementation decides how unsafe characters
        /// are handled.
        /// </summary>
        string GetSafeTraceExportFileName();

        #endregion Methods
    }
}
