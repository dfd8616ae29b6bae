/*
 * Marks a list entry as header or content, with its component path and a settable expanded state.
 */
using System.ComponentModel;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.Helpers
{
    public interface IsHeaderContentMarker : INotifyPropertyChanged
    {
        bool IsHeader { get; }

        FullComponentPath ComponentPath { get; }

        bool IsExpanded { get; set; }
    }
}
