/*
 * Exposes one channel row of a trace profile to bindings as read-only values. Every property reads
 * through to the wrapped row on each get, so nothing is cached here, and this class raises no
 * change notifications of its own.
 */
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Types;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Profiles;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.TraceConfigurationProfiles.ViewModels
{
    public class TraceChannelRowProfileViewModel : ObservableBase
    {
        private readonly ITraceChannelRowProfile _profile;

        /// <summary>
        /// The row is not checked for null; a null row makes every property getter throw.
        /// </summary>
        public TraceChannelRowProfileViewModel(ITraceChannelRowProfile profile)
        {
            this._profile = profile;
        }

        public uint ChannelId => this._profile.ChannelId;

        public Color ColorObject => this._profile.ColorObject;

        public string Comment => this._profile.Comment;

        public bool IsChecked => this._profile.IsChecked;

        public string AddressString => this._profile.AddressString;

        public IDataModel DataModel => this._profile.DataModel;
    }
}
