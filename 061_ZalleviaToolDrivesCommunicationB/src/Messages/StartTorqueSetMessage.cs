namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
	using System.IO;
	using System.Text;

	using Drives.Interfaces.Communication;
	using Drives.Interfaces.Communication.BIN1._0.Messages;

	using Sdk.Messenger.Interfaces;

    /// <summary>
    /// Represents the BIN1.0 Start Torque Set method.
    /// </summary>
    public abstract class StartTorqueSetMessage : Message, IStartTorqueSetMessage
    {
        /// <summary>
        /// The size of the TargetM in octets.
        /// </summary>
        protected const uint TargetMSize = 4;

        /// <summary>
        /// The size of the LimitV in octets.
        /// </summary>
        protected const uint LimitVSize = 4;

        /// <summary>
        /// The size of the LimitStrokeActive in octets.
        /// </summary>
        protected const uint LimitStrokeActiveSize = 1;

        /// <summary>
        /// The size of the LimitStrokeNegative in octets.
        /// </summary>
        protected const uint LimitStrokeNegativeSize = 8;

        /// <summary>
        /// The size of the LimitStrokePositive in octets.
        /// </summary>
        protected const uint LimitStrokePositiveSize = 8;

        /// <summary>
        /// The return code size
        /// </summary>
        protected const uint ReturnCodeSize = 2;
		
		/// <summary>
		/// Initialises a new instance of the <see cref="StartTorqueSetMessage" /> class.
		/// </summary>
		/// <param name="targetM">The target m.</param>
		/// <param name="limitV">The limit v.</param>
		/// <param name="limitStrokeActive">if set to <c>true</c> [limit stroke active].</param>
		/// <param name="limitStrokeNegative">The limit stroke negative.</param>
		/// <param name="limitStrokePositive">The limit stroke positive.</param>
		/// <param name="messenger">The messenger.</param>
		public StartTorqueSetMessage(float targetM, float limitV, bool limitStrokeActive, long limitStrokeNegative, long limitStrokePositive, IMessenger messenger) : base(messenger)
        {
	        // The values are fixed at construction since the properties have no setters; a new
	        // message is needed for different limits.
	        this.TargetM = targetM;
	        this.LimitV = limitV;
	        this.LimitStrokeActive = limitStrokeActive;
	        this.LimitStrokeNegative = limitStrokeNegative;
	        this.LimitStrokePositive = limitStrokePositive;
        }

		/// <summary>
		/// TargetM.
		/// </summary>
		public float TargetM { get; }

		/// <summary>
		/// LimitV.
		/// </summary>
		public float LimitV { get; }

		/// <summary>
		/// LimitStrokeActive.
		/// </summary>
		public bool LimitStrokeActive { get; }

		/// <summary>
		/// LimitStrokeNegative.
		/// </summary>
		public long LimitStrokeNegative { get; }

		/// <summary>
		/// LimitStrokePositive.
		/// </summary>
		public long LimitStrokePositive { get; }

		
        /// <inheritdoc />
        public override bool BlockTransferCompatible => false;

        /// <inheritdoc />
        public override System.Type[] RequestParameters => new[] { typeof(float), typeof(float), typeof(bool), typeof(long), typeof(long) };

        /// <inheritdoc />
        public override System.Type[] ResponseParameters => new[] { typeof(ushort) };

        /// <summary>
        /// The name of the BIN1.0 Start Torque Set method.
        /// </summary>
        public override string MethodName => "Start Torque Set";

        /// <summary>
        /// The constant size of the message Content.
        /// </summary>
        public override uint MessageContentLength => TargetMSize + LimitVSize + LimitStrokeActiveSize + LimitStrokeNegativeSize + LimitStrokePositiveSize;

        /// <summary>
        /// The block count.
        /// </summary>
        public override uint BlockCount => 1;

        /// <inheritdoc />
        protected override void GetContentBytes(BinaryWriter writer)
		{
			// Field order and sizes form the wire layout: 4-byte float, 4-byte float, 1-byte bool,
			// two 8-byte longs, little-endian, totalling 4 + 4 + 1 + 8 + 8 = 25 bytes as in
			// MessageContentLength. Changing a type here requires changing the matching size
			// constant.
			writer.Write(this.TargetM);
			writer.Write(this.LimitV);
			// BinaryWriter writes a bool as a single byte, 1 for true and 0 for false, matching
			// LimitStrokeActiveSize.
			writer.Write(this.LimitStrokeActive);
			writer.Write(this.LimitStrokeNegative);
			writer.Write(this.LimitStrokePositive);
		}
        
		/// <inheritdoc />
		protected override void ParseMessageContent(byte[] messageContentResponse)
        {
            using (MemoryStream ms = new MemoryStream(messageContentResponse))
            {
                BinaryReader reader = new BinaryReader(ms, Encoding.UTF8);
                // The reply carries only a 2-byte return code; a shorter reply throws
                // EndOfStreamException. ReturnCodeSize is not part of MessageContentLength, which
                // covers the request only.
                ushort methodReturnCode = reader.ReadUInt16();
                this.ReturnCode = (MethodReturnCode)methodReturnCode;
            }
        }
	}
}
