namespace Zallevia.Tool.Drives.Interfaces.Communication
{
    using System;
    using System.Collections.Generic;
    using Zallevia.Tool.Drives.Interfaces.DataModel;
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

    /// <summary>
    /// Works out how much data fits into one message frame, based on the negotiated buffer size.
    /// </summary>
    public interface IBufferSizeCalculator
    {
        /// <summary>
        /// Gets the can handle bytes at once.
        /// </summary>
        /// <value>
        /// The can handle bytes at once.
        /// </value>
        uint BufferSize { get; }

        /// <summary>
        /// Gets the maximum number of diagnosis messages in one message frame.
        /// </summary>
        /// <param name="type">The diagnosis message to read.</param>
        /// <returns>Maximum of diagnosis messages in one frame.</returns>
        ushort GetMaxNumberOfDiagnosisMessages(Type type);

        /// <summary>
        /// Sets com buffer size.
        /// Should be called after the connection was established with the device.
        /// It will be set to the minimal value, client and device can handle.
        /// </summary>
        /// <param name="bufferSize">bufferSize of client/connected device</param>
        void SetBufferSize(uint bufferSize);

        /// <summary>
        /// Gets the size of the read file part.
        /// </summary>
        /// <returns>Size of the read message frame for the file transfer mode ReadFile.</returns>
        uint GetReadFilePartSize();

        /// <summary>
        /// Gets the size of the write file part.
        /// </summary>
        /// <returns>Size of the write message frame for the file transfer mode WriteFile.</returns>
        uint GetWriteFilePartSize();

        /// <summary>
        /// Gets the maximum number of trace values per message.
        /// </summary>
        /// <returns>Maximum number of trace values per message.</returns>
        ushort GetMaxNumberOfTraceValuesPerMessage();

        /// <summary>
        /// Gets the maximum number of bytes per message.
        /// </summary>
        /// <param name="parameter">The parameter to read.</param>
        /// <returns>Maximum number of bytes per message.</returns>
        ushort GetMaxNumberOfBytesPerMessage(IToolParameter parameter);

        /// <summary>
        /// Separates the data transfer message.
        /// </summary>
        /// <param name="parametersList">The parameters list.</param>
        /// <returns>The number of diagnosis message per message frame.</returns>
        int SeparateDataTransferMessage(IEnumerable<IToolParameter> parametersList);
        /// <summary>
        /// Maximum number of array elements per frame for the given array and element type; the
        /// count depends on the type's size, so both arguments matter.
        /// </summary>
        ushort GetMaxNumberOfArrayValuesPerMessage(ParameterArrayIdentifier key, Type type);
    }
}
