/*
 * Describes one process channel entry: a channel id, the tool parameter it carries and its byte
 * position. It also has four settable flags for membership in the default, optional and firmware
 * sets, and raises PropertyChanged.
 */
using System.ComponentModel;
using Zallevia.Tool.Drives.Interfaces.DataModel;

namespace Zallevia.Tool.Drives.Interfaces.Logic.ExtendedProcessData
{
    public interface IProcessChannelRow
    {
        uint ChannelId { get; set; }
        IToolParameter ToolParameter { get; set; }
        int BytePosition { get; set; }

        bool IsOnlyPartOfDefault { get; set; }

        bool IsNotPartOfDefault { get; set; }

        bool IsNotPartOfOptional { get; set; }

        bool IsNotPartOfFirmware { get; set; }

        event PropertyChangedEventHandler PropertyChanged;
    }
}
