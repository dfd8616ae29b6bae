namespace Zallevia.Commissioning.DataModel.Modules.Signals
{
    using System.Collections.Generic;
    using Interfaces.Signals;

    /// <summary>
    /// Tree entry to store the signal <see cref="Children"/> and the <see cref="SignalGroupList"/>.
    /// </summary>
    public class SignalGroupTreeEntry : ISignalGroupTreeEntry
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SignalGroupTreeEntry"/> class.
        /// </summary>
        /// <param name="groupName">
        /// Name of the group.
        /// </param>
        /// <param name="signalGroupList">
        /// The signal group list.
        /// </param>
        /// <param name="children">
        /// The children.
        /// </param>
        public SignalGroupTreeEntry(
            string groupName,
            ISignalGroupList signalGroupList,
            IEnumerable<ISignalGroupTreeEntry> children = null)
        {
            GroupName = groupName;
            // Children is kept as given without copying, so a lazy sequence is evaluated each time
            // it is enumerated.
            Children = children;
            SignalGroupList = signalGroupList;
        }

        #endregion
        #region Properties

        /// <inheritdoc />
        public ISignalGroupList SignalGroupList { get; }

        /// <inheritdoc />
        public IEnumerable<ISignalGroupTreeEntry> Children { get; }

        /// <inheritdoc />
        public string GroupName { get; }

        #endregion
    }
}
