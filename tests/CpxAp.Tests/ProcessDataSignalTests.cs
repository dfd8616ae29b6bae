using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Xunit;
using Zallevia.Plugin.CPX_AP.Data;
using Zallevia.Plugin.CPX_AP.Logic.Watchlist;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;

namespace CpxAp.Tests
{
    /// <summary>The watch list's process data signal (036) following its channel.</summary>
    public class ProcessDataSignalTests
    {
        [Fact]
        public void AChannelReportingAllPropertiesChangedRefreshesTheShownValue()
        {
            var device = DeviceManagerTests.CreateDevices("IN-4").Single();
            var channel = new Channel(device.Channels.First().ChannelDefinition);
            var signal = (INotifyPropertyChanged)new[] { channel }
                .CreateSignalGroupTreeEntry(device.DeviceDataModel, "Process data").SignalGroupList.Items.Single();
            var changed = new List<string>();
            signal.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            channel.RaiseAllChanged();

            Assert.Contains("BindableValueText", changed);
        }

        private sealed class Channel : ProcessDataChannel
        {
            public Channel(IChannelDefinition channelDefinition) : base(channelDefinition)
            {
            }

            public void RaiseAllChanged() => OnPropertyChanged(null);
        }
    }
}
