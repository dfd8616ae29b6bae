// Namespaces of the CODESYS SDK that the add-ins name in using directives; each holds at least one type of the
// stand-in, or this marker where the add-ins use none of its types.

namespace _3S.CoDeSys
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.CPXControlEditor
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.CodeModel
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.Core.Actions
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.Core.Application
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.Core.CodeModel
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.Core.Devices
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.Core.Engine
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.Core.Expressions
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.Core.ObjectData
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.Core.Parameters
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.Core.Project
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.Core.Projects
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.Core.Reporting
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.Core.ScriptEngine
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.Core.SettingsStore
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.Core.SettingsStore.Attributes
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.Core.SystemInterfaces
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.Core.UI
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.Core.Workspace
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.DeviceCommunicationEditorObject
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.DeviceEditorCPX
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.DeviceIdentification
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.DocumentInterfaces
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.LibraryManagement
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.LibraryManagerObject
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.ObjectInterfaces
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.ObjectsWin
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.Online
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.ProjectCompare
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.Util
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.VariableDeclarationEditor
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.VisualElement
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.Xml
{
    internal static class NamespaceInUse
    {
    }
}
