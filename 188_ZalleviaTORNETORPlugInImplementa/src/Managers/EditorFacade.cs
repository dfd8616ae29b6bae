/*
 * Owns one teach-language editor control for the plug-in and links it to the service provider.
 * Initialize disposes any earlier editor, stores the provider and compiler, and then creates the
 * editor through GetEditor. The editor's projects and system folders sit under the component data
 * directory. GetEditor subscribes the help handlers and the translation table's language event
 * once for each editor it creates, and Cleanup removes those subscriptions and disposes the
 * editor.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Zallevia.EditorSDK;
using Zallevia.Libraries.TeachLanguageEditor.Editor;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;
using Zallevia.Libraries.TeachLanguageEditor.EditorCompiler;
using Zallevia.TORNETOR.PlugInBase.Interfaces;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers
{
    public class EditorFacade
    {
        /// <summary>
        /// Combined in order, these give the editor folders. For example, a data directory "data"
        /// gives "data\controller_data\application\control\teachcontrol" for projects.
        /// </summary>
        public const string ControllerDataDirectoryName = "controller_data";
        public const string ProjectsDirectoryName = "application\\control\\teachcontrol";
        public const string SystemDirectoryName = "system\\teachcontrol";

        IEditorServiceProvider serviceProvider;

        IEditor editor;
        ICompiler compiler;
        bool shouldAbort;

        public void Initialize(IEditorServiceProvider serviceProvider, ICompiler compiler)
        {
            // Cleanup runs before the fields are replaced, so the language handler is removed from
            // the old provider's table, which is the one it was added to.
            Cleanup();

            this.serviceProvider = serviceProvider;
            this.compiler = compiler;

            GetEditor();
        }

        /// <summary>
        /// Reads and writes lock on this instance, so each access goes through the same lock.
        /// </summary>
        private bool ShouldAbort
        {
            get
            {
                lock (this)
                {
                    return shouldAbort;
                }
            }
            set
            {
                lock (this)
                {
                    shouldAbort = value;
                }
            }
        }

        /// <summary>
        /// Does nothing when no editor exists, so it can be called repeatedly; afterwards the next
        /// GetEditor builds a new editor.
        /// </summary>
        internal void Cleanup()
        {
            if (editor != null)
            {
                editor.OnStaticHelpRequest -= new Editor.StaticHelpHandler(Editor_OnStaticHelpRequest);
                editor.OnDynamicHelpRequest -= new Editor.DynamicHelpHandler(Editor_OnDynamicHelpRequest);
                serviceProvider.TransTable.LanguageChanged -= new EventHandler(TransTable_LanguageChanged);

                editor.Dispose();
                editor = null;
            }
        }

        private string TornetorDataDirectory
        {
            get
            {
                // Read on every access, so the editor folders follow the current value of
                // ComponentDataDirectory when GetEditor creates an editor.
                return VariableAccess.GetVariables(serviceProvider).Runtime.ComponentDataDirectory.Value;
            }
        }

        private string RootDirectory
        {
            get
            {
                return Path.Combine(TornetorDataDirectory, ControllerDataDirectoryName);
            }
        }

        private string ProjectsDirectory
        {
            get
            {
                return Path.Combine(RootDirectory, ProjectsDirectoryName);
            }
        }

        private string SystemDirectory
        {
            get
            {
                return Path.Combine(RootDirectory, SystemDirectoryName);
            }
        }

        /// <summary>
        /// Returns the same editor on later calls until Cleanup; the handlers are added only when
        /// an editor is created, so they are never attached twice to one editor. The service
        /// provider must already be set, because the folders and the language come from it.
        /// </summary>
        public IEditor GetEditor()
        {
            if (editor == null)
            {
                editor = EditorFactory.CreateEditorControl(ProjectsDirectory, SystemDirectory);

                editor.Control.Dock = DockStyle.Fill;
                editor.Compiler = compiler;
                editor.UpdateLanguage(serviceProvider.TransTable.CurrentLanguageName);

                editor.OnStaticHelpRequest += new Editor.StaticHelpHandler(Editor_OnStaticHelpRequest);
                editor.OnDynamicHelpRequest += new Editor.DynamicHelpHandler(Editor_OnDynamicHelpRequest);
                serviceProvider.TransTable.LanguageChanged += new EventHandler(TransTable_LanguageChanged);
            }
            return editor;
        }

        void Editor_OnStaticHelpRequest(object sender, Zallevia.Libraries.TeachLanguageEditor.Editor.HelpEventArgs e)
        {
            // Static help requests are sent as "HelpCommand" with empty arguments, whatever the
            // event data holds.
            serviceProvider.SendCommand("HelpCommand", CommandEventArgs.Empty);
        }

        void Editor_OnDynamicHelpRequest(object sender, Zallevia.Libraries.TeachLanguageEditor.Editor.HelpEventArgs e)
        {
            // Not supported
        }

        /// <summary>
        /// Applies the translation table's current language name; the handler is attached only
        /// while an editor exists.
        /// </summary>
        void TransTable_LanguageChanged(object sender, EventArgs e)
        {
            editor.UpdateLanguage(serviceProvider.TransTable.CurrentLanguageName);
        }
    }
}
