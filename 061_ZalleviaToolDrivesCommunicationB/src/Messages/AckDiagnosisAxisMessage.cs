/*
 * Requests acknowledgement for one axis. The constructor fixes the axis selector, and
 * GetContentBytes sends it as two bytes. ParseMessageContent reads a return code and then the axis
 * the device echoes back. If that axis differs from the one requested, the mismatch is reported
 * through CommunicationErrorReport when one is set, and an exception is raised.
 */
using System;
using System.IO;
using System.Text;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    public abstract class AckDiagnosisAxisMessage : Message,
        IAckDiagnosisAxisMessage
    {
        protected const UInt32 AxisSelectorSize = 2;
        protected const UInt32 ReturnCodeSize = 2;

        public AckDiagnosisAxisMessage(UInt16 axis, IMessenger messenger)
            : base(messenger)
        {
            AxisSelector = axis;
        }

        public override Boolean BlockTransferCompatible => false;

        public UInt16 AxisSelector { get; }

        public override String MethodName => "Acknowledge diagnosis message";

        /// <summary>
        /// Two bytes, matching the single UInt16 that GetContentBytes writes.
        /// </summary>
        public override UInt32 MessageContentLength => AxisSelectorSize;

        public override Type[] RequestParameters => new[] { typeof(UInt16) }; //axis, 0..15

        public override Type[] ResponseParameters => new[] { typeof(UInt16), typeof(UInt16) }; //return code, axis

        protected override void GetContentBytes(BinaryWriter writer)
        {
            writer.Write(AxisSelector);
        }

        public override UInt32 BlockCount => 1;

        protected override void ParseMessageContent(Byte[] messageContentResponse)
        {
            using (var ms = new MemoryStream(messageContentResponse))
            {
                var reader = new BinaryReader(ms, Encoding.UTF8);
                // The reply holds two little-endian UInt16 values, return code first and axis
                // second, so it needs at least four bytes or BinaryReader throws
                // EndOfStreamException.
                var returnCodeID = reader.ReadUInt16();
                ReturnCode = (MethodReturnCode)returnCodeID;

                var axis = reader.ReadUInt16();

                // ReturnCode is assigned before this check, so it stays set even when a mismatch
                // throws. For example, asking for axis 3 and getting axis 5 back puts 3, 5 and the
                // code into both texts.
                if (AxisSelector != axis)
                {
                    var errorMessage = UnexpectedAxisSelectorText;
                    var errorContent = String.Format(Translation.AckDiagnosisAxisMessageWrongAxisSelectorText, AxisSelector, axis, ReturnCode);

                    var logMessage = UnexpectedAxisSelectorLogText + ": " + String.Format("The device send the wrong axis selector. It was requested to acknowledge axis: {0}, but the answer was axis: {1}. Return Code is: ReturnCode{2}",
                        AxisSelector, axis, ReturnCode);

                    // The null-conditional skips the report when no reporter is set, but the
                    // exception below is thrown in either case.
                    CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName, errorMessage, errorContent, logMessage));
                    throw new ArgumentException(Translation.AckDiagnosisAxisMessageWrongAxisSelectorExceptionText);
                }
            }
        }
    }
}
