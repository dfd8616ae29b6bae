/*
 * Writes tab-separated log lines for the multicast layers to one MessageHandler, which the static
 * constructor creates and starts with a header row naming the columns. Each Log overload picks the
 * Build method for its data type and passes the finished line, the error count and the exception
 * on. The Build methods append to the caller's StringBuilder and return it, so they chain: packet
 * lines extend the raw socket line, and segment lines reuse the packet line when there is only one
 * packet. The columns follow the header: layer, function, message, packet number, from, to,
 * elapsed time, destination id, packet id, command and segment.
 */
namespace Zallevia.Scan.Protocol.Multicast
{
    using System;

    using Zallevia.Data;
    using System.Text;
    using System.Globalization;
    using Zallevia.Scan.Protocol.Multicast.SocketLayer;
    using Zallevia.Scan.Protocol.Multicast.PacketLayer;
    using Zallevia.Scan.Protocol.Multicast.SegmentLayer;

    public static class MulticastLogger
    {
        static MulticastLogger()
        {
            MessageHandler = new MessageHandler("MulticastSocket") { EnableDebugConsoleOutput = false };
            // The header starts with a label column, and every built line starts with a tab to
            // leave that column empty, so the layer falls under Layer.
            MessageHandler.AddMessage(MessageType.Hint, "Multicast Header Info\tLayer\tFunction\tMessage\tPacket number\tFrom\tTo\tElapsed time\tDestination Id\tPacket Id\tCommand\tSegment", 0);
        }
        public static MessageHandler MessageHandler { get; private set; }

        public static void Log(MessageType messageType, string layer, string function, string message, int protocolErrors = 0, Exception exception = null)
        {
            // Each call builds its line in a fresh StringBuilder, so concurrent calls never share
            // a builder.
            MessageHandler.AddMessage(messageType, BuildLogString(new StringBuilder(), layer, function, message).ToString(), protocolErrors, exception);
        }

        public static void Log(MessageType messageType, string layer, string function, string message, RawSocketData data, int protocolErrors = 0, Exception exception = null)
        {
            MessageHandler.AddMessage(messageType, BuildRawPacketlogString(new StringBuilder(), layer, function, message, data).ToString(), protocolErrors, exception);
        }

        public static void Log(MessageType messageType, string layer, string function, string message, string from, string to, int protocolErrors = 0, Exception exception = null)
        {
            MessageHandler.AddMessage(messageType, BuildFromTologString(new StringBuilder(), layer, function, message, from, to).ToString(), protocolErrors, exception);
        }

        public static void Log(MessageType messageType, string layer, string function, string message, PacketData data, int protocolErrors = 0, Exception exception = null)
        {
            MessageHandler.AddMessage(messageType, BuildPacketLogString(new StringBuilder(), layer, function, message, data).ToString(), protocolErrors, exception);
        }

        public static void Log(MessageType messageType, string layer, string function, string message, SegmentData data, int protocolErrors = 0, Exception exception = null)
        {
            MessageHandler.AddMessage(messageType, BuildSegmentLogString(new StringBuilder(), layer, function, message, data).ToString(), protocolErrors, exception);
        }

        public static StringBuilder BuildLogString(StringBuilder builder, string layer, string function, string message)
        {
            // The message is padded to 50 characters so the following columns line up; a null
            // message makes PadRight throw.
            return builder.Append('\t').Append(layer).Append('\t').Append(function).Append('\t').Append(message.PadRight(50));
        }

        public static StringBuilder BuildFromTologString(StringBuilder builder, string layer, string function, string message, string from, string to)
        {
            // The two tabs after the message leave the packet number column empty, so from lands
            // under From. A null from appends nothing and still keeps its column, and the trailing
            // tab closes the To column.
            builder.Append('\t').Append(layer).Append('\t').Append(function).Append('\t')
                .Append(message.PadRight(50)).Append('\t')
                .Append('\t').Append(from?.PadRight(20)).Append('\t').Append(to)
                .Append('\t');
            return builder;
        }

        public static StringBuilder BuildRawPacketlogString(StringBuilder builder, string layer, string function, string message, RawSocketData data)
        {

            // The packet number is written as six uppercase hex digits in quotes, so 255 becomes
            // '0000FF'. A null endpoint or bound address leaves its column empty. The elapsed time
            // is the whole milliseconds since CreateTime, padded on the left to four characters.
            builder.Append('\t').Append(layer).Append('\t').Append(function).Append('\t')
                .Append(message.PadRight(50)).Append('\t')
                .Append("'").Append(data.PacketNumber.ToString("X6")).Append("'").Append('\t')
                .Append(data.RemoteEndPoint?.ToString().PadRight(20)).Append('\t')
                .Append(data.IPAddressBounded != null ? data.IPAddressBounded.ToString() : "").Append('\t')
                .Append(((long)(DateTime.Now - data.CreateTime).TotalMilliseconds).ToString(CultureInfo.InvariantCulture).PadLeft(4));
            return builder;
        }

        /// <summary>
        /// With littleEndian the bytes are written from last to first, so {0x01, 0xA2} becomes
        /// 'A201'; otherwise it becomes '01A2'.
        /// </summary>
        public static StringBuilder AppendHexString(StringBuilder builder, byte[] ba, bool littleEndian = true)
        {
            builder.Append("'");
            if (littleEndian)
            {
                for (int i = ba.Length - 1; i >= 0; i--)
                {
                    builder.AppendFormat("{0:X2}", ba[i]);
                }
            }
            else
            {
                foreach (byte b in ba)
                {
                    builder.AppendFormat("{0:X2}", b);
                }
            }

            return builder.Append("'");
        }

        #region Packet

        public static StringBuilder BuildPacketLogString(StringBuilder builder, string layer, string function, string message, PacketData data)
        {
            // Extends the raw socket line with the destination id in reversed byte order, the
            // packet id in lowercase hex and the command padded to two characters.
            BuildRawPacketlogString(builder, layer, function, message, data.SocketData);
            builder.Append('\t');

            AppendHexString(builder, data.Header.DestinationId)
              .Append('\t').AppendFormat("{0:x}", data.Header.Id).Append('\t')
              .Append(data.Header.Command.ToString(CultureInfo.InvariantCulture).PadLeft(2));

            return builder;
        }

        #endregion
        #region Segment

        public static StringBuilder BuildSegmentLogString(StringBuilder builder, string layer, string function, string message, SegmentData data)
        {

            PacketData[] packets = data.Packets;
            // With several packets the line is built from the segment's own endpoint, time and
            // header, and six spaces stand in the packet number column, matching the width of the
            // six hex digits.
            if (packets.Length > 1)
            {
                PacketData firstPacket = packets[0];
                builder.Append('\t').Append(layer).Append('\t').Append(function).Append('\t')
                  .Append(message.PadRight(50)).Append("\t      ").Append('\t')
                  .Append(data.RemoteEndPoint.ToString().PadRight(20)).Append('\t')
                  .Append(data.IPAddressBounded).Append('\t')
                  .Append(((long)(DateTime.Now - data.CreateTime).TotalMilliseconds).ToString(CultureInfo.InvariantCulture).PadLeft(4)).Append('\t');

                AppendHexString(builder, data.Header.DestinationId)
                  .Append('\t').AppendFormat("{0:x}", data.Header.Id).Append('\t')
                  .Append(data.Header.Command.ToString(CultureInfo.InvariantCulture).PadLeft(2))
                  .Append('\t').AppendFormat("{0} Segments", firstPacket.Header.SegmentCount);
            }
            else
            {
                // An empty Packets array makes this index throw, so at least one packet is
                // expected.
                PacketData packet = packets[0];
                BuildPacketLogString(builder, layer, function, message, packet);

                uint segmentCount = packet.Header.SegmentCount;
                // "Segment i/n" is added only when the header reports more than one segment; a
                // lone unsegmented packet logs like a plain packet.
                if (segmentCount > 1)
                    builder.Append('\t').Append(string.Format("Segment {0}/{1}", packet.Header.SegmentIndex, segmentCount));
            }
            return builder;
        }

        #endregion
    }
}
