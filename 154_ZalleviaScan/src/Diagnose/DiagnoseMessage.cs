using Zallevia.Scan.Protocol.Multicast.Packet.Generic;

namespace Zallevia.Scan.Diagnose
{
    /// <summary>
    /// One diagnosis message of a device as the diagnosis dialog lists it: class (error, warning, information),
    /// whether it is still active, and the up times (seconds) at which it came and went.
    /// A message that goes inactive arrives as a new message naming the first one as related (see DiagnoseMessageList).
    /// </summary>
    public class DiagnoseMessage
    {
        public DiagnoseMessage(DiagnosisDetailResponse detail)
            : this(detail.MessageId, detail.RelatedMessageId, detail.ErrorNumber, detail.Classification, detail.Active, detail.UpTime,
                detail.Application, detail.DiagnoseMessage)
        {
        }

        public DiagnoseMessage(uint messageId, uint relatedMessageId, uint errorNumber, DiagnosisClassification classification, bool active,
            uint upTime, string application, string msg)
        {
            MessageId = messageId;
            RelatedMessageId = relatedMessageId;
            ErrorNumber = errorNumber;
            Classification = classification;
            Active = active;
            Application = application;
            Msg = msg;
            // The up time at which the device reported the message; DiagnoseMessageList turns the report of a message that
            // went inactive into the end time of the message it names.
            UptimeActive = upTime;
        }

        public uint MessageId { get; private set; }

        public uint RelatedMessageId { get; private set; }

        public uint ErrorNumber { get; private set; }

        public DiagnosisClassification Classification { get; private set; }

        public bool Active { get; private set; }

        public string Application { get; private set; }

        public string Msg { get; private set; }

        private uint uptimeActive;
        private uint uptimeInactive;

        public uint UptimeActive
        {
            get { return uptimeActive; }
            set
            {
                uptimeActive = value;
                UptimeActiveTimeSet = true;
            }
        }

        public uint UptimeInactive
        {
            get { return uptimeInactive; }
            set
            {
                uptimeInactive = value;
                UptimeInActiveTimeSet = true;
            }
        }

        public bool UptimeActiveTimeSet { get; private set; }

        public bool UptimeInActiveTimeSet { get; private set; }

        public bool IsActiveError => Active && Classification == DiagnosisClassification.Error;

        public bool IsActiveWarning => Active && Classification == DiagnosisClassification.Warning;

        public bool IsActiveInformation => Active && Classification == DiagnosisClassification.Information;

        public bool IsInActiveError => !Active && Classification == DiagnosisClassification.Error;

        public bool IsInActiveWarning => !Active && Classification == DiagnosisClassification.Warning;

        public bool IsInActiveInformation => !Active && Classification == DiagnosisClassification.Information;

        public void SetInactive()
        {
            Active = false;
        }
    }
}
