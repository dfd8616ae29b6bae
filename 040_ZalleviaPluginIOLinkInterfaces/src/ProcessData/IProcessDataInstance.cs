using System.Collections.Generic;
using System.ComponentModel;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ProcessDataDefinition;

namespace Zallevia.Plugin.IOLink.Interfaces.ProcessData
{
    /// <summary>
    /// An instance of a process data.
    /// </summary>
    public interface IProcessDataInstance : INotifyPropertyChanged
    {
        /// <summary>
        /// Gets the in process data items.
        /// </summary>
        IReadOnlyList<IProcessDataItem> InProcessDataItems { get; }

        /// <summary>
        /// Gets the out process data items.
        /// </summary>
        IReadOnlyList<IProcessDataItem> OutProcessDataItems { get; }

        /// <summary>
        /// Gets a value indicating whether input data is present.
        /// </summary>
        bool HasInData { get; }

        /// <summary>
        /// Gets a value indicating whether output data is present.
        /// </summary>
        bool HasOutData { get;}

        /// <summary>
        /// Gets process data definition.
        /// </summary>
        IProcessDataDefinition ProcessDataDefinition { get; }

        /// <summary>
        /// Gets the number of input bytes
        /// </summary>
        uint InByteCount { get; }

        /// <summary>
        /// Gets the number of output bytes
        /// </summary>
        uint OutByteCount { get; }

        /// <summary>
        /// Gets or sets a value indicating whether update of the current byte values should be suspended.
        /// </summary>
        bool IsUpdateDisabled { get; set; }

        /// <summary>
        /// Gets or sets the input bytes as a copy of the device data.
        /// </summary>
        byte[] InBytes { get; set; }

        /// <summary>
        /// Gets or sets the output bytes.
        /// </summary>
        byte[] OutBytes { get; set; }

        /// <summary>
        /// Updates the data of this instance.
        /// </summary>
        /// <param name="data">the data to use.</param>
        void UpdateData(byte[] data);

        /// <summary>
        /// Gets the current value of the output process data.
        /// </summary>
        /// <returns>a new byte array containing the currently used data for the output according to the contained process data instances.</returns>
        byte[] GetWriteDataForOutputChannels();

        /// <summary>
        /// Gets a process value data byte array to write for this process data instance.
        /// </summary>
        /// <param name="processDataToWrite">The data parameter of the write data.</param>
        /// <returns>The process value data to write.</returns>
        byte[] GetWriteProcessData(byte[] processDataToWrite);
    }
}
