namespace Zallevia.Commissioning.DataModel.Modules.TraceConfigurationProfiles.Profiles
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Common.Types;
    using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
    using Interfaces.TraceConfigurationProfiles.Profiles;

    /// <summary>
    /// Profile that contains trace channel information.
    /// </summary>
    public class TraceChannelRowProfile : ITraceChannelRowProfile
    {
        #region Fields

        private readonly IDataModel _dataModel;
        /// <summary>
        /// Only one of these two fields is set by each constructor; DataModel prefers the function
        /// when present.
        /// </summary>
        private readonly Func<IDataModel> _dataModelFunc;

        #endregion
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TraceChannelRowProfile"/> class.
        /// </summary>
        /// <param name="channelId">
        /// The channel id.
        /// </param>
        /// <param name="isChecked">
        /// The is checked.
        /// </param>
        /// <param name="addressString">
        /// The address.
        /// </param>
        /// <param name="dataModel">
        /// The data model.
        /// </param>
        /// <param name="selectedBitIndexes">
        /// The selected bit indexes.
        /// </param>
        /// <param name="colorObject">
        /// The color.
        /// </param>
        /// <param name="comment">
        /// The comment.
        /// </param>
        public TraceChannelRowProfile(
            uint channelId,
            bool isChecked,
            string addressString,
            IDataModel dataModel,
            IEnumerable<byte> selectedBitIndexes = null,
            Color colorObject = default,
            string comment = null)
        {
            ChannelId = channelId;
            IsChecked = isChecked;
            AddressString = addressString;
            _dataModel = dataModel;
            // The indexes are copied into a list so that later changes to a lazy or mutable source
            // do not alter this profile; null is kept as null rather than turned into an empty
            // list.
            SelectedBitIndexes = selectedBitIndexes != null ? selectedBitIndexes.ToList() : null;
            ColorObject = colorObject;
            Comment = comment;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TraceChannelRowProfile"/> class.
        /// </summary>
        /// <param name="channelId">
        /// The channel id.
        /// </param>
        /// <param name="isChecked">
        /// The is checked.
        /// </param>
        /// <param name="addressString">
        /// The address.
        /// </param>
        /// <param name="dataModelFunc">
        /// The data model function.
        /// </param>
        /// <param name="selectedBitIndexes">
        /// The selected bit indexes.
        /// </param>
        /// <param name="colorObject">
        /// The color.
        /// </param>
        /// <param name="comment">
        /// The comment.
        /// </param>
        public TraceChannelRowProfile(uint channelId, bool isChecked, string addressString, Func<IDataModel> dataModelFunc, IEnumerable<byte> selectedBitIndexes = null, Color colorObject = default, string comment = null)
        {
            ChannelId = channelId;
            IsChecked = isChecked;
            AddressString = addressString;
            // Storing a function instead of the model lets DataModel resolve to whatever model the
            // function returns at read time, not at construction.
            _dataModelFunc = dataModelFunc;
            SelectedBitIndexes = selectedBitIndexes != null ? selectedBitIndexes.ToList() : null;
            ColorObject = colorObject;
            Comment = comment;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TraceChannelRowProfile"/> class using the source.
        /// </summary>
        /// <param name="sourceTraceChannelRowProfile">
        /// The configuration.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// Thrown if the source trace channel row profile is null.
        /// </exception>
        public TraceChannelRowProfile(ITraceChannelRowProfile sourceTraceChannelRowProfile)
        {
            if (sourceTraceChannelRowProfile == null)
            {
                throw new ArgumentNullException(nameof(sourceTraceChannelRowProfile));
            }

            ChannelId = sourceTraceChannelRowProfile.ChannelId;
            IsChecked = sourceTraceChannelRowProfile.IsChecked;
            AddressString = sourceTraceChannelRowProfile.AddressString;
            // The source's current DataModel value is captured once here, so a copy of a
            // function-backed profile no longer follows later changes of that function's result.
            _dataModel = sourceTraceChannelRowProfile.DataModel;
            // Unlike the other constructors, the bit indexes are not copied here; the new profile
            // shares the source's sequence.
            SelectedBitIndexes = sourceTraceChannelRowProfile.SelectedBitIndexes;
            ColorObject = sourceTraceChannelRowProfile.ColorObject;
            Comment = sourceTraceChannelRowProfile.Comment;
        }

        #endregion
        #region Properties

        /// <inheritdoc />
        public uint ChannelId { get; }

        /// <inheritdoc />
        public bool IsChecked { get; }

        /// <inheritdoc />
        public string AddressString { get; }

        /// <inheritdoc />
        public IEnumerable<byte> SelectedBitIndexes { get; }

        /// <inheritdoc />
        public IDataModel DataModel => _dataModelFunc?.Invoke() ?? _dataModel;

        /// <inheritdoc />
        public Color ColorObject { get; }

        /// <inheritdoc />
        public string Comment { get; }

        #endregion
    }
}
