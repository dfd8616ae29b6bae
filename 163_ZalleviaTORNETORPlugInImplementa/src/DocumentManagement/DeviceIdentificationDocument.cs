namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement
{
    using System.IO;
    using PlugInBase.Drives.DocumentManagement;
    using Enums;

    /// <summary>
    /// Class DeviceIdentificationDocument.
    /// </summary>
    public abstract class DeviceIdentificationDocument : Document
    {
        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>The type.</value>
        public DeviceType Type { get; set; }

        /// <summary>
        /// Gets or sets the motor technology.
        /// </summary>
        /// <value>The motor technology.</value>
        public MotorTechnology MotorTechnology { get; set; }

        /// <summary>
        /// Gets or sets the nominal current.
        /// </summary>
        /// <value>The nominal current.</value>
        public NominalCurrent NominalCurrent { get; set; }

        /// <summary>
        /// Gets or sets the input voltage.
        /// </summary>
        /// <value>The input voltage.</value>
        public InputVoltage InputVoltage { get; set; }

        /// <summary>
        /// Gets or sets the protocol.
        /// </summary>
        /// <value>The protocol.</value>
        public Protocol Protocol { get; set; }

        /// <summary>
        /// Gets or sets the io.
        /// </summary>
        /// <value>The io.</value>
        public Io Io { get; set; }

        /// <summary>
        /// Gets or sets the phase count.
        /// </summary>
        /// <value>The phase count.</value>
        public byte PhaseCount { get; set; }

        /// <summary>
        /// Gets or sets the user interface.
        /// </summary>
        /// <value>The user interface.</value>
        public UserInterface UserInterface { get; set; }

        /// <summary>
        /// Gets or sets the measuring unit.
        /// </summary>
        /// <value>The measuring unit.</value>
        public MeasuringUnit MeasuringUnit { get; set; }

        /// <summary>
        /// Gets or sets the design.
        /// </summary>
        /// <value>The design.</value>
        public Design Design { get; set; }

        /// <summary>
        /// Gets or sets the flange.
        /// </summary>
        /// <value>The flange.</value>
        public ushort Flange { get; set; }

        /// <summary>
        /// Gets or sets the size.
        /// </summary>
        /// <value>The size.</value>
        public Size Size { get; set; }

        /// <summary>
        /// Gets or sets the electrical connection.
        /// </summary>
        /// <value>The electrical connection.</value>
        public ElectricalConnection ElectricalConnection { get; set; }

        /// <summary>
        /// Gets or sets the brake.
        /// </summary>
        /// <value>The brake.</value>
        public Brake Brake { get; set; }

        /// <summary>
        /// Reads the device identification.
        /// </summary>
        /// <param name="reader">The reader.</param>
        protected void ReadDeviceIdentification(BinaryReader reader)
        {
            // Field order and widths here must match WriteDeviceIdentification exactly. The block
            // is a 4-byte type, nine single bytes, a 2-byte flange and three more single bytes, 18
            // bytes in all.
            this.Type = (DeviceType)reader.ReadUInt32();
            // Enum casts accept any byte value, including ones with no named member, so no
            // validation happens while reading.
            this.MotorTechnology = (MotorTechnology)reader.ReadByte();
            this.NominalCurrent = (NominalCurrent)reader.ReadByte();
            this.InputVoltage = (InputVoltage)reader.ReadByte();
            this.Protocol = (Protocol)reader.ReadByte();
            this.Io = (Io)reader.ReadByte();
            this.PhaseCount = reader.ReadByte();
            this.UserInterface = (UserInterface)reader.ReadByte();
            this.MeasuringUnit = (MeasuringUnit)reader.ReadByte();
            this.Design = (Design)reader.ReadByte();
            // Flange is the only two-byte field inside the block, and it shifts every later field
            // by one extra byte.
            this.Flange = reader.ReadUInt16();
            this.Size = (Size)reader.ReadByte();
            this.ElectricalConnection = (ElectricalConnection)reader.ReadByte();
            this.Brake = (Brake)reader.ReadByte();
        }

        /// <summary>
        /// Writes the device identification.
        /// </summary>
        /// <param name="writer">The writer.</param>
        protected void WriteDeviceIdentification(BinaryWriter writer)
        {
            // The order must stay in step with ReadDeviceIdentification, or every field after a
            // change is read at the wrong offset.
            writer.Write((uint)this.Type);
            writer.Write((byte)this.MotorTechnology);
            writer.Write((byte)this.NominalCurrent);
            writer.Write((byte)this.InputVoltage);
            writer.Write((byte)this.Protocol);
            writer.Write((byte)this.Io);
            writer.Write(this.PhaseCount);
            writer.Write((byte)this.UserInterface);
            writer.Write((byte)this.MeasuringUnit);
            writer.Write((byte)this.Design);
            writer.Write(this.Flange);
            writer.Write((byte)this.Size);
            writer.Write((byte)this.ElectricalConnection);
            writer.Write((byte)this.Brake);
        }
    }
}
