using System.Windows.Forms;

namespace Zallevia.Scan.Forms.Restore
{
    /// <summary>
    /// Interface for restore options.
    /// </summary>
    public interface IRestoreOptions
    {
        /// <summary>
        /// The handler type is nested in the RestoreOptions class, so this interface depends on
        /// that class.
        /// </summary>
        event RestoreOptions.SelectionHandler SelectionChanged;
        DeviceType.BackupSelection Selection { get; }

        /// <summary>
        /// Initializes restore options
        /// </summary>
        /// <remarks>Selection handling depends on scanInformation</remarks>
        /// <param name="scanInformation"></param>
        void Initialize(ScanInformationVar scanInformation);
    }
}
