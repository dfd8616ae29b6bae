// Stand-in for NBug's enums (the crash reporter is not served).
namespace NBug.Enums
{
    public enum UIMode { None, Auto, Minimal, Normal, Full }

    public enum UIProvider { Auto, Console, WinForms, WPF, Custom }

    public enum MiniDumpType { None, Tiny, Normal, Full }

    public enum StoragePath { WindowsTemp, CurrentDirectory, IsolatedStorage, Custom }

    public enum LoggerCategory { NBugTrace, NBugInfo, NBugWarning, NBugError }
}
