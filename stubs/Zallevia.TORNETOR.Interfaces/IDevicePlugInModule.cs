// Stand-in for the TORNETOR host's plug-in module interface (host interface assembly, not in the checkout): the calls
// through which a host (the TORNETOR program, or the project generator through the plug-in itself) initialises, opens and
// commands a device plug-in. The plug-in base implements it.
using System.Drawing;

namespace Zallevia.TORNETOR.Interfaces.PlugInInterface
{
    /// <summary>Commands a host sends to a plug-in with one argument.</summary>
    public enum ePlugInCommando
    {
        /// <summary>The device's folder in the host's project has changed (argument: the new folder).</summary>
        ChangeComponentPath,

        /// <summary>The device's name in the host's project has changed (argument: the new name).</summary>
        ChangeComponentName,

        UPDATE_COMPONENT_PATH = ChangeComponentPath,
        UPDATE_COMPONENT_NAME = ChangeComponentName,
        pluginSetPath = ChangeComponentPath,
        pluginSetName = ChangeComponentName
    }

    /// <summary>A device plug-in as its host calls it.</summary>
    public interface IDevicePlugInModule
    {
        /// <summary>
        /// Creates the plug-in's managers for the device in componentPath named componentName; the plug-in's files lie in
        /// pluginPath. The plug-in hands its tree images back in images.
        /// </summary>
        void InitializePlugIn(string componentPath, string pluginPath, string componentName, ref Image[] images, int imageOffset);

        /// <summary>Opens the device (componentName: its name, empty to keep it); the host's objects may be null.</summary>
        void OpenPlugIn(object hostWindow, string componentName, params object[] hostObjects);

        /// <summary>Sends a command with its argument; the plug-in may hand a result back in the argument.</summary>
        void SendPlugInCommand(ePlugInCommando command, ref object argument);
    }
}
