/*
 * Marks a trace channel as recorded or computed; RecordedChannel is 0.
 */
namespace Zallevia.Tool.Drives.LogicBase.FileHandlers.Trace
{
    public enum ChannelTyp
    {
        RecordedChannel,
        ComputedChannel 
    }
}
