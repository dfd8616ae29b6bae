// The common type of the meta infos (IGeneralMetaInfo, IComputationMetaInfo, IVisualisationMetaInfo) a trace channel
// result keeps by MetaInfoType.
namespace Zallevia.Tool.Drives.CommonLibBase.Interfaces
{
    public interface ITraceChannelMetaInfo
    {
    }
}
