namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
	using System.IO;
	using System.Text;

	using Drives.Interfaces.Communication;
	using Drives.Interfaces.Communication.BIN1._0.Messages;

	using Sdk.Messenger.Interfaces;

    /// <summary>
    /// Represents the BIN1.0 Start Torque With Brake Set method.
    /// </summary>
    public abstract class StartTorqueWithBrakeSetMessage : Message, IStartTorqueWithBrakeSetMessage
	{
		/// <summary>
		/// TargetM.
		/// </summary>
		public float TargetM { get; }

		/// <summary>
		/// LimitV.
		/// </summary>
		public float LimitV { get; }

		/// <summary>
		/// BrakeSelector.
		/// </summary>
		public uint BrakeSelector { get; }
		
        /// <summary>
        /// The size of the TargetM in octets.
        /// </summary>
        protected const uint TargetMSize = 4;

        /// <summary>
        /// The size of the LimitV in octets.
        /// </summary>
        protected const uint LimitVSize = 4;

        /// <summary>
        /// The size of the BrakeSelector in octets.
        /// </summary>
        protected const uint BrakeSelectorSize = 4;

        /// <summary>
        /// The return code size
        /// </summary>
        protected const uint ReturnCodeSize = 2;

		/// <summary>
		/// Initialises a new instance of the <see cref="StartTorqueWithBrakeSetMessage" /> class.
		/// </summary>
		/// <param name="targetM">The target m.</param>
		/// <param name="limitV">The limit v.</param>
		/// <param name="brakeSelector">The brake selector.</param>
		/// <param name="messenger">The messenger.</param>
		public StartTorqueWithBrakeSetMessage(float targetM, float limitV, uint brakeSelector, IMessenger messenger) : base(messenger)
		{
			// The values are fixed at construction since the properties have no setters.
			this.TargetM = targetM;
			this.LimitV = limitV;
			this.BrakeSelector = brakeSelector;
		}

        /// <inheritdoc />
        public override bool BlockTransferCompatible => false;

        /// <inheritdoc />
        public override System.Type[] RequestParameters => new[] { typeof(float), typeof(float), typeof(uint) };

        /// <inheritdoc />
        public override System.Type[] ResponseParameters => new[] { typeof(ushort) };

        /// <summary>
        /// The name of the BIN1.0 Start Torque With Brake Set method.
        /// </summary>
        public override string MethodName => "Start Torque With Brake Set";

        /// <summary>
        /// The constant size of the message Content.
        /// </summary>
        public override uint MessageContentLength => TargetMSize + LimitVSize + BrakeSelectorSize;

        /// <inheritdoc />
        protected override void GetContentBytes(BinaryWriter writer)
		{
			// Wire layout is two 4-byte floats followed by the 4-byte uint brake selector,
			// little-endian, totalling 4 + 4 + 4 = 12 bytes as in MessageContentLength; the write
			// order must stay in step with the size constants.
			writer.Write(this.TargetM);
			writer.Write(this.LimitV);
			writer.Write(this.BrakeSelector);
		}

        /// <summary>
        /// The block count.
        /// </summary>
        public override uint BlockCount => 1;

        /// <inheritdoc />
        protected override void ParseMessageContent(byte[] messageContentResponse)
	    {
		    using (MemoryStream ms = new MemoryStream(messageContentResponse))
		    {
			    BinaryReader reader = new BinaryReader(ms, Encoding.UTF8);
			    // The reply carries only a 2-byte return code; a shorter reply throws
			    // EndOfStreamException, and any trailing bytes are ignored.
			    ushort methodReturnCode = reader.ReadUInt16();
			    this.ReturnCode = (MethodReturnCode)methodReturnCode;
		    }
	    }
	}
}
