// Stand-in for the engine of the CODESYS SDK (_3S.CoDeSys.Core): the system instances the add-ins reach through
// SystemInstances, the engine with its projects, messages and resources, and the project handle. The instances are the
// plain in-memory ones of Model/ unless the host sets others.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.LanguageModel;
using _3S.CoDeSys.Core.Messages;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core.Online;
using _3S.CoDeSys.Core.Options;
using _3S.CoDeSys.Core.TargetSettings;
using _3S.CoDeSys.Core.Views;

namespace _3S.CoDeSys.Core
{
    /// <summary>The system services of the IDE.</summary>
    public static class SystemInstances
    {
        public static IEngine Engine
        {
            get { return Get<IEngine>(); }
        }

        public static IObjectManager ObjectMgr
        {
            get { return Get<IObjectManager>(); }
        }

        public static IOnlineManager OnlineMgr
        {
            get { return Get<IOnlineManager>(); }
        }

        public static ITargetSettingsManager TargetSettingsMgr
        {
            get { return Get<ITargetSettingsManager>(); }
        }

        public static ILanguageModelManager LanguageModelMgr
        {
            get { return Get<ILanguageModelManager>(); }
        }

        public static IMessageStorage MessageStorage
        {
            get { return Get<IMessageStorage>(); }
        }

        public static IOptionStorage OptionStorage
        {
            get { return Get<IOptionStorage>(); }
        }

        /// <summary>The main window of the IDE, owner of the add-ins' dialogs (null without a window).</summary>
        public static Form FrameForm
        {
            get { return Get<Form>(); }
        }

        private static T Get<T>() where T : class
        {
            return ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(T).FullName) as T;
        }
    }

    public delegate void UIReadyEventHandler();

    /// <summary>Runs the IDE's commands.</summary>
    public interface ICommandManager
    {
    }

    public interface ICommandManager12 : ICommandManager
    {
        void ExecuteCommand(Guid commandGuid, string[] arguments);
    }

    public interface IEngine9 : IEngine
    {
        ICommandManager CommandManager { get; }
    }

    /// <summary>The engine: projects, frame, messages and resources.</summary>
    public interface IEngine
    {
        IProjectManager Projects { get; }
        IMessageService MessageService { get; }
        IResourceManager ResourceManager { get; }
        IFrame Frame { get; }
        IEditorManager EditorManager { get; }
        ILanguageModelManager LanguageModelMgr { get; }
        event UIReadyEventHandler UIReady;
        object InvokeInPrimaryThread(Delegate method, object[] args, bool bWait);
    }

    /// <summary>The open projects.</summary>
    public interface IProjectManager
    {
        IProject PrimaryProject { get; }
        IProject[] Projects { get; }
        IProject GetProjectByHandle(int nProjectHandle);
        IProject CreateProject(string stLocation, string stName, Guid[] attributes);
    }

    /// <summary>Attributes of a new project.</summary>
    public static class ProjectAttributes
    {
        public static readonly Guid Primary = new Guid("{2E8D4C1A-2E36-4E4F-8F1B-5C2F6B7C9A01}");
        public static readonly Guid ProvidesLanguageModel = new Guid("{2E8D4C1A-2E36-4E4F-8F1B-5C2F6B7C9A02}");
    }

    /// <summary>One open project.</summary>
    public interface IProject
    {
        int Handle { get; }
        /// <summary>The project's id (for a library project: its library path).</summary>
        string Id { get; }
        string Path { get; }
        Guid ActiveApplication { get; set; }
        ISVNode[] SelectedSVNodes { get; }
        void SelectSVNode(ISVNode node, bool bAddToSelection);
        void SelectSVNodes(ISVNode[] nodes, bool bAddToSelection);
        void Close();
        /// <summary>Marks the project as changed (to be saved).</summary>
        void SetDirty();
    }

    public enum PromptChoice
    {
        OK,
        OKCancel,
        YesNo,
        YesNoCancel
    }

    public enum PromptResult
    {
        OK,
        Cancel,
        Yes,
        No
    }

    /// <summary>Message boxes of the IDE.</summary>
    public interface IMessageService
    {
        void Error(string stMessage);
        void Warning(string stMessage);
        void Information(string stMessage);
        PromptResult Prompt(string stMessage, PromptChoice choice, PromptResult defaultResult);
    }

    /// <summary>The user cancelled an operation.</summary>
    public class CancelledByUserException : Exception
    {
        public CancelledByUserException() : base("Cancelled by the user.") { }
    }

    /// <summary>Localised strings of the plug-ins, read from their Resources classes.</summary>
    public interface IResourceManager
    {
        string GetString(Type resourcesType, string stName);
    }
}
