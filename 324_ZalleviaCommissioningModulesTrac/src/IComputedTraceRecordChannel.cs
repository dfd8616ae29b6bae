/*
 * A channel computed from a source channel according to its meta info; the base channel's name and
 * unit are read-only, so SetName and SetUnit are how they change.
 */
using System.ComponentModel;
using Zallevia.Commissioning.Modules.Trace.Interfaces.MetaInfos;

namespace Zallevia.Commissioning.Modules.Trace.Interfaces
{
    public interface IComputedTraceRecordChannel : ITraceRecordChannel, INotifyPropertyChanged
    {
        ITraceRecordChannel SourceTraceRecordChannel { get; }

        IComputationMetaInfo ComputationMetaInfo { get; }

        void SetName(string name);

        void SetUnit(string unit);
    }
}
