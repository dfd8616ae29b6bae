using System;
using System.IO;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    public abstract class LoginMessage : Message, ILoginMessage
    {
        #region Sizes fixed

        private const uint PasswordHashSize = 4;
        private const uint UsernameLengthSize = 4;
        /// <summary>
        /// Size of the terminating zero byte appended after the username, not the username itself.
        /// </summary>
        private const uint Username = 1;

        #endregion Sizes fixed

        #region Properties

        /// <inheritdoc />
        public override bool BlockTransferCompatible { get => false; }

        /// <inheritdoc />
        public override System.Type[] RequestParameters { get => new[] { typeof(uint), typeof(uint), typeof(byte) }; }

        /// <inheritdoc />
        public override System.Type[] ResponseParameters { get => new[] { typeof(ushort), typeof(ushort), typeof(uint) }; }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="messenger">Messenger implementation</param>
        public LoginMessage(IMessenger messenger) : base(messenger)
        {
        }

        #endregion Constructors

        public byte[] UsernameBytes { get; set; }

        public uint PasswordHash { get; set; }

        //Receive-Parameters
        public uint SessionTimeToLiveInS { get; private set; }

        public uint? Role { get; private set; }

        #region Overrides

        /// <inheritdoc />
        public override string MethodName => "Login message";

        /// <inheritdoc />
        public override uint MessageContentLength
        {
            // When UsernameBytes is empty but not null, the length counts only the fields that
            // GetContentBytes writes, which is then just the zero length field.
            get
            {
                if (UsernameBytes != null && UsernameBytes.Length > 0)
                {
                    return PasswordHashSize + UsernameLengthSize + (uint)UsernameBytes.Length + Username;
                }
                else
                {
                    return PasswordHashSize + UsernameLengthSize;
                }
            }
        }

        /// <inheritdoc />
        protected override void GetContentBytes(BinaryWriter writer)
        {
            writer.Write(PasswordHash);

            // The length field includes the trailing zero; for example a 5-byte name writes length
            // 6, then 5 bytes, then 0.
            if (UsernameBytes != null && UsernameBytes.Length > 0)
            {
                writer.Write((uint)(UsernameBytes.Length + Username));
                writer.Write(UsernameBytes);
                writer.Write((byte)0);
            }
            else
            {
                // With no username only a zero length is sent and no terminator follows.
                writer.Write((uint)0);
            }
        }

        /// <inheritdoc />
        public override uint BlockCount => 1u;

        /// <inheritdoc />
        protected override void ParseMessageContent(byte[] messageContentResponse)
        {
            using (var stream = new MemoryStream(messageContentResponse))
            {
                var reader = new BinaryReader(stream, System.Text.Encoding.UTF8);

                ushort val = reader.ReadUInt16();
                ReturnCode = (MethodReturnCode)val;

                // The four bytes are read before their meaning is known, because the field order
                // depends on whether six bytes follow.
                var byte1 = reader.ReadByte();
                var byte2 = reader.ReadByte();

                var byte3 = reader.ReadByte();
                var byte4 = reader.ReadByte();

                // If six bytes are present the layout is role (2) then session time (4). A short
                // response makes ReadByte throw, and the first four bytes are then taken as the
                // session time with Role left unset.
                try
                {
                    var byte5 = reader.ReadByte();
                    var byte6 = reader.ReadByte();

                    SessionTimeToLiveInS =
                        BitConverter.ToUInt32(new byte[] { byte3, byte4, byte5, byte6 }, 0);

                    // Role is nullable so that a missing role in the short layout stays
                    // distinguishable from role 0.
                    Role = BitConverter.ToUInt16(new[] { byte1, byte2 }, 0);
                }
                catch (Exception)
                {
                    // "Friendly conversation" between 64bit and 32bit have a little bug in the following order of the bytes.
                    // In the documentation we have the following order: [4 Byte sessionTimeToLiveInS] [2 Byte role] !!!!!
                    // We received from the device the following one: [2 Byte role] and [4 Byte sessionTimeToLiveInS]
                    SessionTimeToLiveInS = BitConverter.ToUInt32(new[] { byte1, byte2, byte3, byte4 }, 0);
                }
            }
        }

        #endregion Overrides
    }
}
