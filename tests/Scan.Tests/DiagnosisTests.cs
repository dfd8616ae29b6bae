using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Xunit;
using Zallevia.Scan;
using Zallevia.Scan.Diagnose;
using Zallevia.Scan.GenericMulticast;
using Zallevia.Scan.Protocol.Multicast.Packet.Generic;

namespace Scan.Tests
{
    /// <summary>
    /// Job "device diagnosis overview, detail and clear" (154 Diagnose/*, 128 DiagnosisDialog): the overview a device
    /// answers sets its diagnosis state (the circle/image of the device lists), the details become the dialog's messages.
    /// </summary>
    public class DiagnosisTests
    {
        [Fact]
        public void Overview_sets_the_diagnosis_state_by_its_most_severe_active_message()
        {
            var device = new NetInformationVar();
            device.DiagnosisOverview = new DiagnoseOverview { ActiveWarnings = 1, ActiveErrors = 2, ActiveInformation = 1 };
            Assert.Equal(ScanInformationVar.DiagState.red, device.DiagnoseState);
            device.DiagnosisOverview = new DiagnoseOverview { ActiveWarnings = 1, ActiveInformation = 3 };
            Assert.Equal(ScanInformationVar.DiagState.yellow, device.DiagnoseState);
            device.DiagnosisOverview = new DiagnoseOverview { ActiveInformation = 1, InactiveErrors = 4 };
            Assert.Equal(ScanInformationVar.DiagState.blue, device.DiagnoseState);
            // only inactive messages left: nothing active to show
            device.DiagnosisOverview = new DiagnoseOverview { InactiveErrors = 4 };
            Assert.Equal(ScanInformationVar.DiagState.brightgreen, device.DiagnoseState);
            // overview reset before the next read: undefined; the grid reads the state shifted to its image index
            device.DiagnosisOverview = null;
            Assert.Equal((int)DeviceType.eDiagState.eUndefinedDiagState, device.DiagnoseState);
            Assert.Equal(device.DiagnoseState + ScanInformationVar.DiagnoseImageListOffset,
                device[ScanInformationVar.DiagnoseStateConst].Value.IntValue);
        }

        [Fact]
        public void Details_become_messages_a_gone_message_merges_into_the_one_it_names_and_clear_empties_the_list()
        {
            var details = new List<DiagnosisDetailResponse>
            {
                new DiagnosisDetailResponse { MessageId = 1, Classification = DiagnosisClassification.Error, Active = true, UpTime = 10, DiagnoseMessage = "overload" },
                new DiagnosisDetailResponse { MessageId = 2, Classification = DiagnosisClassification.Warning, Active = true, UpTime = 20, DiagnoseMessage = "low voltage" },
                new DiagnosisDetailResponse { MessageId = 3, RelatedMessageId = 1, Classification = DiagnosisClassification.Error, Active = false, UpTime = 30 },
            };
            var manager = new DiagnoseManager(null, new NetInformationVar(), details);

            var messages = manager.MessageList.ToList();
            Assert.Equal(2, messages.Count);
            var error = messages.Single(m => m.MessageId == 1);
            Assert.True(error.IsInActiveError);
            Assert.Equal(10u, error.UptimeActive);
            Assert.Equal(30u, error.UptimeInactive);
            Assert.True(messages.Single(m => m.MessageId == 2).IsActiveWarning);

            var changed = new List<string>();
            manager.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            manager.ClearMessageList();
            Assert.Empty(manager.MessageList);
            Assert.Equal(new[] { "MessageList" }, changed);
        }

        [Fact]
        public void A_gone_message_with_an_earlier_uptime_keeps_the_later_one_as_the_end()
        {
            var details = new List<DiagnosisDetailResponse>
            {
                new DiagnosisDetailResponse { MessageId = 1, Classification = DiagnosisClassification.Error, Active = true, UpTime = 30, DiagnoseMessage = "overload" },
                new DiagnosisDetailResponse { MessageId = 2, RelatedMessageId = 1, Classification = DiagnosisClassification.Error, Active = false, UpTime = 10 },
            };
            var error = new DiagnoseManager(null, new NetInformationVar(), details).MessageList.Single();
            Assert.Equal(10u, error.UptimeActive);
            Assert.Equal(30u, error.UptimeInactive);
        }
    }
}
