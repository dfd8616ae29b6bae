/*
 * Declares the autotuning read service: callers pass the channel entries to read and receive a
 * list of per-channel results through a callback rather than a return value.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication
{
    using System.Collections.Generic;
    using Zallevia.Tool.Sdk.Messenger.Interfaces;
    using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
    using Zallevia.Tool.Drives.Interfaces.ToolService;
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

    public interface IAutotuning : INeedMessenger
    {
        void GetAutotuningDataAsync(IEnumerable<EnumEntry> channelIdsToRead, System.Action<IList<IAutotuningChannelResult>> callback);
    }
}
