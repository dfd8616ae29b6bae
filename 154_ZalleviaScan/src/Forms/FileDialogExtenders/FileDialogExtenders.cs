using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Zallevia.Scan.Forms.FileDialogExtenders
{
    /// <summary>
    /// Dialog type
    /// </summary>
    public enum FileDialogType
    {
        /// <summary>
        /// Open file dialog
        /// </summary>
        OpenFileDlg,

        /// <summary>
        /// Save file dialog
        /// </summary>
        SaveFileDlg
    }

    /// <summary>
    /// Values equal the matching FolderViewMode members, so a value can be cast between the two
    /// enums.
    /// </summary>
    internal enum DefaultViewType
    {
        Icons = 0x7029,
        List = 0x702B,
        Details = 0x702C,
        Thumbnails = 0x702D,
        Tiles = 0x702E,
    }

    /// <summary>
    /// Defines how folder view should look like
    /// </summary>
    public enum FolderViewMode
    {
        /// <summary>
        /// Default mode
        /// </summary>
        Default = 0x7028,
        /// <summary>
        /// Icon mode (usually large icons)
        /// </summary>
        Icon = 0x7029,
        /// <summary>
        /// Small Icons mode
        /// </summary>
        SmallIcon = 0x702A,
        /// <summary>
        /// List mode
        /// </summary>
        List = 0x702B,
        /// <summary>
        /// Details mode
        /// </summary>
        Details = 0x702C,
        /// <summary>
        /// Thumbnails mode
        /// </summary>
        Thumbnails = 0x702D,
        /// <summary>
        /// Title (tiles) mode
        /// </summary>
        Title = 0x702E,
        /// <summary>
        /// Thumbstrip mode
        /// </summary>
        Thumbstrip = 0x702F,
    }

    /// <summary>
    /// Common dialog messages
    /// </summary>
    internal enum DialogChangeProperties
    {
        // messages
        CDM_FIRST = (0x0400 + 100),
        /// <summary>
        /// Each message is an offset from CDM_FIRST, which is WM_USER (0x0400) plus 100; for
        /// example CDM_GETFOLDERPATH is 0x0466.
        /// </summary>
        CDM_GETSPEC = (CDM_FIRST + 0x0000),
        CDM_GETFILEPATH = (CDM_FIRST + 0x0001),
        CDM_GETFOLDERPATH = (CDM_FIRST + 0x0002),
        CDM_GETFOLDERIDLIST = (CDM_FIRST + 0x0003),
        CDM_SETCONTROLTEXT = (CDM_FIRST + 0x0004),
        CDM_HIDECONTROL = (CDM_FIRST + 0x0005),
        CDM_SETDEFEXT = (CDM_FIRST + 0x0006),
    };

    /// <summary>
    /// NOTIFY.HDR constants used for CDN_INITDONE, CDN_SELCHANGE and other notification messages
    /// </summary>
    internal enum DialogChangeStatus : uint
    {
        // notifications
        CDN_FIRST = unchecked(0U - 601U),
        /// <summary>
        /// Shares its value with CDN_FIRST.
        /// </summary>
        CDN_INITDONE = unchecked(0U - 601U),
        CDN_SELCHANGE = unchecked(0U - 602U),
        CDN_FOLDERCHANGE = unchecked(0U - 603U),
        CDN_SHAREVIOLATION = unchecked(0U - 604U),
        CDN_HELP = unchecked(0U - 605U),
        CDN_FILEOK = unchecked(0U - 606U),
        CDN_TYPECHANGE = unchecked(0U - 607U),
    }

    /// <summary>
    /// File dialog zorder positions
    /// </summary>
    internal enum ZOrderPos
    {
        /// <summary>
        /// Values for the insert-after window handle of SetWindowPos; the two negative ones are
        /// special handles.
        /// </summary>
        HWND_TOP = 0,
        HWND_BOTTOM = 1,
        HWND_TOPMOST = -1,
        HWND_NOTOPMOST = -2
    }

    internal delegate IntPtr OfnHookProc(IntPtr hWnd, ushort msg, int wParam, int lParam);

    /// <summary>
    /// Field order is the marshalling layout; reordering changes which bytes each field reads.
    /// </summary>
    internal struct NMHDR
    {
        public IntPtr hwndFrom;
        public uint idFrom;
        public uint code;
    }

    /// <summary>
    /// The header must stay the first field so that the same pointer can be read as either an NMHDR
    /// or an OFNOTIFY.
    /// </summary>
    internal struct OFNOTIFY
    {
        public NMHDR hdr;
        public IntPtr OpenFileName;
        public IntPtr fileNameShareViolation;
    }

    /// <summary>
    /// Hit test options for ChildWindowFromPointEx
    /// </summary>
    [Flags]
    internal enum ChildFromPointFlags
    {
        /// <summary>
        /// Flags combine with bitwise OR; None skips no windows.
        /// </summary>
        None = 0,
        CWP_SKIPINVISIBLE = 0x0001, // skips invisible windows
        CWP_SKIPDISABLED = 0x0002, // skips disabled windows
        CWP_SKIPTRANSPARENT = 0x0004, // skips transparent windows
    }
}
