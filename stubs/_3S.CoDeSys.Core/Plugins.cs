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
        bool IsVisible(bool bContextMenu);
    }

    /// <summary>A command of the menus, toolbars and context menus.</summary>
    public interface IStandardCommand : ICommand
    {
    }

    public interface IStandardCommand2 : IStandardCommand
    {
        string[] CreateBatchArguments(bool bInvokedByContextMenu);
    }

    /// <summary>
    /// Changes the behaviour of one of the IDE's own commands (OriginalCommandGuid): the IDE calls these members with
    /// the original command instead of the original's members.
    /// </summary>
    public interface ICustomizedStandardCommand
    {
        Guid OriginalCommandGuid { get; }
        string[] CreateBatchArguments(bool bInvokedByContextMenu, IStandardCommand originalCommand);
        void ExecuteBatch(string[] arguments, ICommand originalCommand);
        string[] GetBatchCommand(ICommand originalCommand);
        Guid GetCategory(ICommand originalCommand);
        string GetName(ICommand originalCommand);
        string GetDescription(ICommand originalCommand);
        string GetToolTipText(ICommand originalCommand);
        Icon GetSmallIcon(ICommand originalCommand);
        Icon GetLargeIcon(ICommand originalCommand);
        bool GetEnabled(ICommand originalCommand);
        bool IsVisible(bool bContextMenu, ICommand originalCommand);
        void AddedToUI(ICommand originalCommand);
        void RemovedFromUI(ICommand originalCommand);
    }

    /// <summary>A command that is checked or not (a switch).</summary>
    public interface IToggleCommand : ICommand
    {
        bool Checked { get; }
        bool RadioCheck { get; }
    }

    /// <summary>Changes the behaviour of one of the IDE's own toggle commands (see ICustomizedStandardCommand).</summary>
    public interface ICustomizedToggleCommand
    {
        Guid OriginalCommandGuid { get; }
        bool GetChecked(IToggleCommand originalCommand);
        bool GetRadioCheck(IToggleCommand originalCommand);
        string[] CreateBatchArguments(bool bInvokedByContextMenu, IToggleCommand originalCommand);
        void ExecuteBatch(string[] arguments, ICommand originalCommand);
        bool GetEnabled(ICommand originalCommand);
        bool IsVisible(bool bContextMenu, ICommand originalCommand);
    }

    /// <summary>A command was started with more arguments than it takes.</summary>
    public class BatchTooManyArgumentsException : Exception
    {
        public BatchTooManyArgumentsException(string[] batchCommand, int nArguments, int nMaxArguments)
            : base(string.Format("'{0}' takes at most {1} arguments, {2} were given.", string.Join(" ", batchCommand), nMaxArguments, nArguments))
        {
        }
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
