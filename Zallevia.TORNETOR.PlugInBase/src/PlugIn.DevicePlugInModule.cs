// The drive plug-ins call their own host interface, IDevicePlugInModule, when the project generator creates a device
// without the host.
using System.Drawing;
using Zallevia.TORNETOR.Interfaces.PlugInInterface;

namespace Zallevia.TORNETOR.PlugInBase
{
    public abstract partial class PlugIn : IDevicePlugInModule
    {
        void IDevicePlugInModule.InitializePlugIn(string componentPath, string pluginPath, string componentName, ref Image[] images, int imageOffset)
        {
            DevicePath = componentPath;
            Initialize(null);
            PluginName = componentName;
            var treeImages = new Image[TreeViewImages.Images.Count];
            for (int i = 0; i < treeImages.Length; i++)
            {
                treeImages[i] = TreeViewImages.Images[i];
            }
            images = treeImages;
        }

        void IDevicePlugInModule.OpenPlugIn(object hostWindow, string componentName, params object[] hostObjects)
        {
            if (!string.IsNullOrEmpty(componentName))
            {
                PluginName = componentName;
            }
            Open();
        }

        void IDevicePlugInModule.SendPlugInCommand(ePlugInCommando command, ref object argument)
        {
            switch (command)
            {
                case ePlugInCommando.ChangeComponentPath:
                    DevicePath = (string)argument;
                    break;
                case ePlugInCommando.ChangeComponentName:
                    PluginName = (string)argument;
                    break;
            }
        }
    }
}
