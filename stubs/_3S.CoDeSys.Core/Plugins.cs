// Stand-in for the plug-in interfaces of the CODESYS SDK that the add-ins implement or call: project wizards
// (_3S.CoDeSys.Core.Objects), commands and command categories (_3S.CoDeSys.Core.Commands), OEM customizing
// (_3S.CoDeSys.Core), implementation languages (_3S.CoDeSys.ImplementationObject) and the library manager
// (_3S.CoDeSys.LibManObject).
using System;
using System.Drawing;
using _3S.CoDeSys.Core.Objects;

namespace _3S.CoDeSys.Core.Objects
{
    /// <summary>Creates a new project (File / New project).</summary>
    public interface IProjectWizard
    {
        IProject Execute(string stProjectName, string stProjectLocation);
    }
}

namespace _3S.CoDeSys.Core
{
    /// <summary>Gives the IDE the OEM's values (branding, customizing).</summary>
    public interface IOEMCustomizationProvider
    {
        bool HasValue(string stSection, string stKey);
        object GetValue(string stSection, string stKey);
    }
}

namespace _3S.CoDeSys.Core.Commands
{
    /// <summary>A category (menu) of commands.</summary>
    public interface ICommandCategory
    {
        string Text { get; }
        string Description { get; }
    }

    /// <summary>A command of the IDE's menus and toolbars.</summary>
    public interface ICommand
    {
        Guid Category { get; }
        string Name { get; }
        string Description { get; }
        string ToolTipText { get; }
        Icon SmallIcon { get; }
        Icon LargeIcon { get; }
        bool Enabled { get; }
        string[] BatchCommand { get; }
        string[] CreateBatchArguments();
        void ExecuteBatch(string[] arguments);
        void AddedToUI();
        void RemovedFromUI();
    }

    /// <summary>A command shown in the menus and, when visible, in context menus.</summary>
    public interface IStandardCommand : ICommand
    {
        bool IsVisible(bool bContextMenu);
    }
}

namespace _3S.CoDeSys.ImplementationObject
{
    /// <summary>Creates implementations in one programming language.</summary>
    public interface IImplementationObjectFactory
    {
        string Name { get; }
        IObject Create();
    }

    public interface IImplementationObjectFactory2 : IImplementationObjectFactory
    {
        bool IsAvailable { get; }
    }
}

namespace _3S.CoDeSys.LibManObject
{
    /// <summary>A library installed in the library repository.</summary>
    public interface IManagedLibrary
    {
        string Company { get; }
        string Title { get; }
        Version Version { get; }
        string DisplayName { get; }
    }

    /// <summary>The library repository.</summary>
    public interface IManagedLibraryManager
    {
        IManagedLibrary[] GetAllLibraries(bool bIncludeHidden);
    }

    /// <summary>Loads libraries into an application's library manager.</summary>
    public interface ILibraryLoader
    {
        void LoadLibrary(string stDisplayName, int nProjectHandle, Guid applicationGuid, bool bPrompt);
    }

    public interface ILibraryLoader6 : ILibraryLoader
    {
        void LoadPlaceholderLibrary(string stPlaceholderName, string stDefaultResolution, int nProjectHandle, Guid applicationGuid, Guid libManGuid, bool bPrompt);
    }
}
