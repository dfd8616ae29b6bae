namespace Zallevia.Tool.Drives.CommonLibBase.Interfaces
{
    using System.ComponentModel;


    /// <summary>
    /// Computed Result Values
    /// </summary>
    public interface IComputedTraceChannelResult : ITraceChannelResult, INotifyPropertyChanged
    {
        /// <summary>
        /// compute the channel values
        /// </summary>
        /// <param name="metaInfo"></param>
        void ComputeChannelValues(IComputationMetaInfo metaInfo);
    }
}
