/*
 * One trace channel: id, colour, comment, checked flag, traced parameter and four parameter-set
 * flags. It declares PropertyChanged itself rather than extending INotifyPropertyChanged.
 */
using Zallevia.Tool.Drives.Interfaces.DataModel;
using System.ComponentModel;

namespace Zallevia.Tool.Drives.Interfaces.Logic.TraceConfiguration
{
    public interface ITraceChannelRow
    {
        event PropertyChangedEventHandler PropertyChanged;

        uint ChannelId { get; set; }

        Color ColorObject { get; set; }

        string Comment { get; set; }

        bool IsChecked { get; set; }

        bool IsOnlyPartOfDefault { get; set; }
        bool IsNotPartOfDefault { get; set; }
        bool IsNotPartOfOptional { get; set; }
        bool IsNotPartOfFirmware { get; set; }

        IToolParameter Parameter { get; set; }
    }
}
