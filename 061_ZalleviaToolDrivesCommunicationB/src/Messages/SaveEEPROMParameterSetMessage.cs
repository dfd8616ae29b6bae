/*
 * Builds the request for a save-EEPROM-parameter-set call and reads back the device's reply. The
 * request is three ushort values written in the order Axis, MemoryId, MemoryInstance. Three
 * two-byte values give the six bytes declared by MessageContentLength. The reply is a return code
 * followed by an echoed memory id. A mismatch between the sent and echoed memory id is passed to
 * the CommunicationErrorReport, if one is present, instead of throwing.
 */
namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
	using System;
	using System.IO;
	using System.Text;

	using Drives.Interfaces.Communication;
	using Drives.Interfaces.Communication.BIN1._0.Messages;
	using Drives.Localisation;

	using Sdk.Messenger.Interfaces;

	/// <summary>
	/// Represents the save eeprom parameter set.
	/// </summary>
	public abstract class SaveEEPROMParameterSetMessage : Message, ISaveEEPROMParameterSetMessage
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SaveEEPROMParameterSetMessage"/> class.
		/// </summary>
		/// <param name="axis">The axis.</param>
		/// <param name="memoryId">The memory id.</param>
		/// <param name="memoryInstance">The memory instance.</param>
		/// <param name="messenger">The messenger.</param>
		public SaveEEPROMParameterSetMessage(ushort axis, ushort memoryId, ushort memoryInstance, IMessenger messenger) : base(messenger)
		{
			this.Axis = axis;
			this.MemoryId = memoryId;
			this.MemoryInstance = memoryInstance;
		}

		/// <inheritdoc />
		public override bool BlockTransferCompatible => false;

		/// <inheritdoc />
		public override System.Type[] RequestParameters => new[] { typeof(ushort), typeof(ushort), typeof(ushort) };

		/// <inheritdoc />
		public override System.Type[] ResponseParameters => new[] { typeof(ushort), typeof(ushort) };

		/// <inheritdoc />
		public override string MethodName => "Save EEPROM Parameter Set";

		/// <inheritdoc />
		public override uint MessageContentLength => 6;

		/// <inheritdoc />
		public override uint BlockCount => 1;

		/// <summary>
		/// Axis
		/// </summary>
		public ushort Axis { get; set; }

		/// <summary>
		/// MemoryId
		/// </summary>
		public ushort MemoryId { get; set; }

		/// <summary>
		/// MemoryInstance
		/// </summary>
		public ushort MemoryInstance { get; set; }
		

		/// <inheritdoc />
		protected override void ParseMessageContent(byte[] messageContentResponse)
		{

			// The expected reply layout is a two-byte return code followed by a two-byte memory
			// id, read little-endian by BinaryReader. A reply shorter than four bytes makes
			// ReadUInt16 throw EndOfStreamException.
			using (MemoryStream ms = new MemoryStream(messageContentResponse))
			{
				BinaryReader reader = new BinaryReader(ms, Encoding.UTF8);

				ushort methodReturnCode = reader.ReadUInt16();
				// The return code is stored before the memory id is checked, so it stays set even
				// when the echoed id does not match.
				this.ReturnCode = (MethodReturnCode)methodReturnCode;

				ushort memoryId = reader.ReadUInt16();

				// A mismatch neither throws nor changes ReturnCode; the only effect is the error
				// report below.
				if (this.MemoryId != memoryId)
				{
					string title = Drives.Localisation.Translation.SaveEEPROMParameterSetMessageMemoryIdText;
					string message = String.Format(Drives.Localisation.Translation.SaveEEPROMParameterSetMessageErrorMemoryIdText, this.MemoryId, memoryId, methodReturnCode);
					// Unlike the localised title and message, the description is fixed English
					// text; its format arguments are the sent id, the received id and the raw
					// return code.
					string description = $"MemoryId: {String.Format("Bad MemoryId received Sent {0}, Recieved {1}, Return Code is: {2}", this.MemoryId, memoryId, methodReturnCode)}";
					ICommunicationErrorReport report = this.CommunicationErrorReport;
					// If no error report sink is set, the null-conditional call skips the report
					// and the mismatch goes unnoticed.
					report?.SendErrorReport(new ReportEventArgs(this.MethodName, title, message, description));
				}
			}
		}

		/// <inheritdoc />
		protected override void GetContentBytes(BinaryWriter writer)
		{
			// The write order must match the read order the device expects; each ushort takes two
			// bytes.
			writer.Write(Axis);
			writer.Write(MemoryId);
			writer.Write(MemoryInstance);
		}
	}
}
