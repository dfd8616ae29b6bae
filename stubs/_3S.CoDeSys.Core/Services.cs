// Stand-in for the services of the CODESYS SDK the add-ins reach through SystemInstances: target settings
// (_3S.CoDeSys.Core.TargetSettings), language model (_3S.CoDeSys.Core.LanguageModel), message storage
// (_3S.CoDeSys.Core.Messages), options (_3S.CoDeSys.Core.Options) and the frame with its views and editors
// (_3S.CoDeSys.Core.Views).
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using _3S.CoDeSys.Core.Device;
using _3S.CoDeSys.Core.Objects;

namespace _3S.CoDeSys.Core.TargetSettings
{
    /// <summary>The settings a device description gives its target.</summary>
    public interface ITargetSettings
    {
        string GetStringValue(string stPath, string stDefault);
        int GetIntValue(string stPath, int nDefault);
    }

    public interface ITargetSettingsCollection
    {
        ITargetSettings GetTargetSettingsById(IDeviceIdentification deviceIdentification);
    }

    public interface ITargetSettingsManager
    {
        ITargetSettingsCollection Settings { get; }
    }
}

namespace _3S.CoDeSys.Core.LanguageModel
{
    /// <summary>The result of compiling an application.</summary>
    public interface ICompileContext
    {
        Guid ApplicationGuid { get; }
    }

    /// <summary>The language model (compiler) of the projects.</summary>
    public interface ILanguageModelManager
    {
        ICompileContext GetCompileContext(Guid applicationGuid);
        ICompileContext GetPrecompileContext(Guid applicationGuid);
        bool GenerateCode(Guid applicationGuid, bool bOnlyIfNeeded, bool bShowMessages);
        bool IsUpToDate(Guid applicationGuid, out bool bForCreation);
        void UpdateDownloadContext(Guid applicationGuid);

        /// <summary>The precompiled libraries.</summary>
        IPreCompileContext9[] LibraryContexts { get; }
    }

    public interface ILanguageModelManager2 : ILanguageModelManager
    {
        ICompileContext GetReferenceContextIfAvailable(Guid applicationGuid);
    }
}

namespace _3S.CoDeSys.Core.Messages
{
    public enum Severity
    {
        Information,
        Warning,
        Error
    }

    /// <summary>A category of the message view.</summary>
    public interface IMessageCategory
    {
        string Text { get; }
    }

    /// <summary>One entry of the message view.</summary>
    public interface IMessage
    {
        string Text { get; }
        Severity Severity { get; }
    }

    /// <summary>The messages of the message view, by category.</summary>
    public interface IMessageStorage
    {
        void AddMessage(IMessageCategory category, IMessage message);
        void ClearMessages(IMessageCategory category);
        IMessage[] GetMessages(IMessageCategory category);
    }
}

namespace _3S.CoDeSys.Core.Options
{
    /// <summary>The key of a group of options.</summary>
    public interface IOptionKey
    {
        string Name { get; }
    }

    public class OptionEventArgs : EventArgs
    {
        public OptionEventArgs(IOptionKey optionKey)
        {
            OptionKey = optionKey;
        }

        public IOptionKey OptionKey { get; private set; }
    }

    public delegate void OptionEventHandler(object sender, OptionEventArgs e);

    /// <summary>The stored options of the IDE.</summary>
    public interface IOptionStorage
    {
        event OptionEventHandler OptionChanged;

        /// <summary>A stored value of an option key, or null.</summary>
        object GetValue(string stOptionKey, string stValueName);

        /// <summary>Stores a value and raises OptionChanged for its key.</summary>
        void SetValue(string stOptionKey, string stValueName, object value);
    }

    public enum OptionRoot
    {
        Environment,
        Project
    }

    /// <summary>A page of the options dialog.</summary>
    public interface IOptionEditor
    {
        OptionRoot OptionRoot { get; }
        string Name { get; }
        string Description { get; }
        Control CreateControl();
        bool Save(Control control, ref string stMessage, ref Control failedControl);
    }
}

namespace _3S.CoDeSys.Core.Views
{
    [System.Flags]
    public enum DockingPosition
    {
        None = 0,
        Document = 1,
        Left = 2,
        Right = 4,
        Top = 8,
        Bottom = 16
    }

    /// <summary>A view of the frame.</summary>
    public interface IView
    {
    }

    /// <summary>An editor view (an editor shown in the frame).</summary>
    public interface IEditorView : IView
    {
        IEditor Editor { get; }
    }

    /// <summary>An editor of an object.</summary>
    public interface IEditor
    {
    }

    public class ViewEventArgs : EventArgs
    {
        public ViewEventArgs(IView view)
        {
            View = view;
        }

        public IView View { get; private set; }
    }

    public delegate void ViewEventHandler(object sender, ViewEventArgs e);

    /// <summary>The factories of the editor views.</summary>
    public interface IViewFactoryManager
    {
        /// <summary>The view factory that opens objects of the type (with the embedded types) by default.</summary>
        Guid GetDefaultEditorViewFactory(Type objectType, Type[] embeddedObjectTypes);
    }

    /// <summary>The main window with its views.</summary>
    public interface IFrame
    {
        IView ActiveView { get; }
        IEditorView EditorViewInFront { get; }
        IViewFactoryManager ViewFactoryManager { get; }
        IEditorView OpenEditorView(IMetaObjectStub metaObjectStub, Guid viewFactoryGuid, string stViewParameters);
        event ViewEventHandler ViewOpened;
    }

    /// <summary>The open editors.</summary>
    public interface IEditorManager
    {
        void SaveAllEditors(bool bCommit);
        /// <summary>The open editors of an object.</summary>
        IEditorView[] GetEditors(int nProjectHandle, Guid objectGuid);
        void SaveEditor(IEditorView editor, bool bCommit);
        void CloseEditor(IEditorView editor);
    }
}

namespace _3S.CoDeSys.Core.LanguageModel
{
    public interface ILanguageModelManager22 : ILanguageModelManager20
    {
    }
}

namespace _3S.CoDeSys.Core.Online
{
    public interface IOnlineManager12 : IOnlineManager
    {
    }
}

namespace _3S.CoDeSys.Core.Views
{
    /// <summary>The toolbars of the frame.</summary>
    public interface IToolbarConfiguration
    {
    }
}

namespace _3S.CoDeSys.ObjectManagerUtilities
{
    /// <summary>Helpers around the object manager.</summary>
    public interface IObjectManagerUtilities3
    {
    }
}

namespace _3S.CoDeSys.TabularDeclarationEditor
{
    /// <summary>A declaration editor that switches between text and table.</summary>
    public interface ISwitchableDeclarationEditor
    {
    }
}

namespace _3S.CoDeSys.ObjectCommands
{
    /// <summary>Adds objects to a project the way the "Add object" command does.</summary>
    public interface IAddObjectService
    {
    }
}
