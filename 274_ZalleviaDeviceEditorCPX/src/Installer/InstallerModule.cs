using Zallevia.CPX.IniParser;

namespace Zallevia.DeviceEditorCPX.Installer
{
    /// <summary>
    /// A catalog module in the debug installer's list: whether it is installed, and whether the
    /// user may change that.
    /// </summary>
    public class InstallerModule
    {
        public InstallerModule(CPXIniModule module)
        {
            Module = module;
            Install = true;
            Enabled = true;
        }

        public CPXIniModule Module { get; private set; }

        public bool Install { get; set; }

        public bool Enabled { get; set; }
    }
}
