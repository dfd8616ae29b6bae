/*
 * Declares a disposable autotuning result with a read-only list of per-channel results, a settable
 * handler for the autotuning CSV data, and a method that returns an export file name.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication.Results
{
    using System;
    using System.Collections.Generic;

    using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
    using Zallevia.Tool.Drives.Interfaces.Logic;

    using IAutotuningChannelResult = Zallevia.Tool.Drives.CommonLibBase.Interfaces.IAutotuningChannelResult;

    public interface IAutotuningResult : IDisposable
    {
        IList<IAutotuningChannelResult> Channels { get; }

        IAutotuningDataCsvFileHandler AutotuningDataCsvFileHandler { get; set; }

        string GetSafeTraceExportFileName();

    }
}
