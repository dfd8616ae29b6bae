using System;

namespace Zallevia.Rockwell.Export
{
    [Serializable]
    public enum ChannelDirection
    {
        /// <summary>
        /// First member, so it is the default for any unset direction.
        /// </summary>
        None,
        In,
        Out,
        Diagnosis,
        /// <summary>
        /// The parameter (configuration) data of a module.
        /// </summary>
        Prm
    }
}
