// Written for this build from its callers (IGeneralMetaInfo, IComputationMetaInfo, IVisualisationMetaInfo, TraceChannelResult):
// the common type of the meta infos a trace channel result keeps by MetaInfoType.
namespace Zallevia.Tool.Drives.CommonLibBase.Interfaces
{
    public interface ITraceChannelMetaInfo
    {
    }
}
