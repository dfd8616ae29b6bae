// Namespaces of the CODESYS SDK that the add-ins name in using directives; each holds at least one type of the
// stand-in, or this marker where the add-ins use none of its types.

namespace _3S.CoDeSys
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.ApplicationObject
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

namespace _3S.CoDeSys.Core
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

namespace _3S.CoDeSys.Core.Commands
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.Core.ComponentModel
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.Core.Components
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.Core.Device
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

namespace _3S.CoDeSys.Core.LanguageModel
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.Core.Messages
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

namespace _3S.CoDeSys.Core.Objects
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.Core.Online
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.Core.Online.Adapter
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.Core.Options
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

namespace _3S.CoDeSys.Core.TargetSettings
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.Core.Views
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

namespace _3S.CoDeSys.DeviceCommunicationEditor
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

namespace _3S.CoDeSys.DeviceEditor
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

namespace _3S.CoDeSys.DeviceObject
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

namespace _3S.CoDeSys.ImplementationObject
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.LibManObject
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

namespace _3S.CoDeSys.ObjectCommands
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

namespace _3S.CoDeSys.ObjectManagerUtilities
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

namespace _3S.CoDeSys.POUObject
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.PackageManagement
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.PlcLogicObject
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.SymbolConfigObject
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.TabularDeclarationEditor
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.TaskConfig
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

namespace _3S.CoDeSys.Utilities
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.CoDeSys.VarDeclObject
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

namespace _3S.CoDeSys.VisualObject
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
