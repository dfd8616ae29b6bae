/*
 * Exposes three read-only marking flags with change notification, so bound views can react when
 * they change.
 */
using System.ComponentModel;

namespace Zallevia.Tool.Drives.UIBase.Wizards
{
    public interface IPopupImageHighlighting : INotifyPropertyChanged
    {
        bool IsX1Marked { get; }

        bool IsX2Marked { get; }

        bool IsTimeMarked { get; }
    }
}
