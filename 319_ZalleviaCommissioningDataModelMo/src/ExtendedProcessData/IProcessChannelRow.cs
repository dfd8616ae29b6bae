/*
 * One process channel entry pairing a channel id and signal with byte position and fieldbus data,
 * and raising change notifications.
 */
using System.ComponentModel;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.ExtendedProcessData
{
    public interface IProcessChannelRow : INotifyPropertyChanged
    {
        uint ChannelId { get; set; }
        ISignal Signal { get; set; }
        string AddressString { get; }
        int BytePosition { get; set; }
        int FieldbusId { get; }
        string DataTypeName { get; }
        bool IsOnlyInHighestPriorityDefinition { get; set; }
        bool IsNotInHighestPriorityDefinition { get; set; }
        /// <summary>
        /// Takes the fieldbus as a string, while FieldbusId exposes it as an int.
        /// </summary>
        void UpdateFieldbus(string fieldBus);
    }
}
