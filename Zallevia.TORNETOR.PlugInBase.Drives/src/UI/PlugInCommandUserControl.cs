// Written for this build from its callers (a drive plug-in's own command buttons derive from it and say which buttons
// are shown and enabled; the main control shows them in place of the command bar): the first commit holds no declaration.
using TraceState = Zallevia.TORNETOR.PlugInBase.Drives.Forms.CommandUserControl.TraceState;

namespace Zallevia.TORNETOR.PlugInBase
{
    /// <summary>The command buttons a drive plug-in shows beside its pages; the plug-in says which are shown and enabled.</summary>
    public abstract class CommandUserControl : Zallevia.EditorSDK.Forms.UserControl
    {
        public abstract bool HelpButtonVisible { get; set; }
        public abstract bool HelpButtonEnabled { get; set; }
        public abstract bool UploadButtonVisible { get; set; }
        public abstract bool UploadButtonEnabled { get; set; }
        public abstract bool DownloadButtonVisible { get; set; }
        public abstract bool DownloadButtonEnabled { get; set; }
        public abstract bool PreviousButtonVisible { get; set; }
        public abstract bool PreviousButtonEnabled { get; set; }
        public abstract bool NextButtonVisible { get; set; }
        public abstract bool NextButtonEnabled { get; set; }
        public abstract bool SyncButtonVisible { get; set; }
        public abstract bool SyncButtonEnabled { get; set; }
        public abstract bool StoreButtonVisible { get; set; }
        public abstract bool StoreButtonEnabled { get; set; }
        public abstract bool RestoreButtonVisible { get; set; }
        public abstract bool RestoreButtonEnabled { get; set; }
        public abstract bool TraceButtonVisible { get; set; }
        public abstract bool TraceButtonEnabled { get; set; }
        public abstract TraceState TraceButtonState { get; set; }
        public abstract bool StoreEncoderButtonVisible { get; set; }
        public abstract bool StoreEncoderButtonEnabled { get; set; }
        public abstract bool StopButtonVisible { get; set; }
        public abstract bool StopButtonEnabled { get; set; }
    }
}
