using System;
using System.IO;
using Zallevia.EditorSDK;
using Zallevia.Libraries.TeachLanguageEditor.Editor;
using Zallevia.Libraries.TeachLanguageEditor.EditorCompiler;
using Params = Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers
{
    /// <summary>
    /// Manages everything regarding the handling of the teach editor.
    /// </summary>
    public class EditorFacade
    {
	    #region Variables
        // Public constants.
        public const string ControllerDataDirectoryName = "controller_data";
        public const string ProjectsDirectoryName = @"application\control\teachcontrol";
        public const string SystemDirectoryName = @"system\teachcontrol";
        
        /// <summary>
		/// Editor specific support functions for the plugin.
		/// </summary>
        private IEditorServiceProvider serviceProvider = null;

        /// <summary>
        /// The editor.
        /// </summary>
        private IEditor editor = null;
		
		/// <summary>
		/// The compiler.
		/// </summary>
        private ICompiler compiler;

        /// <summary>
        /// The abort indicator.
        /// </summary>
        private bool shouldAbort = false;
        
        #endregion

        /// <summary>
        /// Initializes the state of the TORNETOR container.
        /// </summary>
        public void Initialize(IEditorServiceProvider serviceProvider, ICompiler compiler)
        {
            // Cleanup old state.
            Cleanup();

            // Get hold of the services of the TORNETOR.
            this.serviceProvider = serviceProvider;
            this.compiler = compiler;

            GetEditor();
        }

        /// <summary>
        /// Indicates if the waiting process should be aborted.
        /// </summary>
        private bool ShouldAbort
        {
            get
            {
                lock (this)
                {
                    return this.shouldAbort;
                }
            }

            set
            {
                lock (this)
                {
                    this.shouldAbort = value;
                }
            }
        }

        #region Cleanup

        /// <summary>
        /// Cleans up the state of the editor.
        /// </summary>
        internal void Cleanup()
        {
            // Unbind from the editor.
	        if (this.editor != null)
	        {
	            this.editor.OnStaticHelpRequest -= this.Editor_OnStaticHelpRequest;
                this.editor.OnDynamicHelpRequest -= this.Editor_OnDynamicHelpRequest;
                this.serviceProvider.TransTable.LanguageChanged -= this.TransTable_LanguageChanged;
                this.editor.Dispose();
	            this.editor = null;
	        }
        }

	    #endregion

        #region Editor

        /// <summary>
        /// The path to the TORNETOR directory.
        /// </summary>
        private string TornetorDataDirectory
        {
            get { return Params.System.DevicePath.GetValue(this.serviceProvider); }
        }
        
        /// <summary>
        /// The path to the root directory.
        /// </summary>
        private string RootDirectory
        {
            get { return Path.Combine(this.TornetorDataDirectory, ControllerDataDirectoryName); }
        }
        
        /// <summary>
        /// The path to the directory where the project files are stored.
        /// </summary>
        private string ProjectsDirectory
        {
            get { return Path.Combine(this.RootDirectory, ProjectsDirectoryName); }
        }
        
        /// <summary>
        /// The path to the directory where the system files are stored.
        /// </summary>
        private string SystemDirectory
        {
            get { return Path.Combine(this.RootDirectory, SystemDirectoryName); }
        }

        /// <summary>
        /// Gets an instance of the teach editor.
        /// </summary>
        /// <returns>An instance of the teach language editor.</returns>
		public IEditor GetEditor()
		{
		    if (this.editor == null)
		    {
				this.editor = EditorFactory.CreateEditorControl(this.ProjectsDirectory, this.SystemDirectory);
				this.editor.Control.Dock = System.Windows.Forms.DockStyle.Fill;
				this.editor.Compiler = this.compiler;

				// Update the language after initialization to get translations from
				// TORNETOR which are multi lingual correct
				this.editor.UpdateLanguage(this.serviceProvider.TransTable.CurrentLanguageName);

		        // Add event handler to static help event
		        this.editor.OnStaticHelpRequest += this.Editor_OnStaticHelpRequest;
		        this.editor.OnDynamicHelpRequest += this.Editor_OnDynamicHelpRequest;

		        // Add event handler for language updates
                this.serviceProvider.TransTable.LanguageChanged += this.TransTable_LanguageChanged;
		    }

		    return this.editor;
		}
		
		/// <summary>
		/// Calls the general help when the editor request a help page.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void Editor_OnStaticHelpRequest(object sender, HelpEventArgs e)
		{
		    this.serviceProvider.SendCommand("HelpCommand", CommandEventArgs.Empty);
		}
		
		/// <summary>
		/// Handles a dynamic help request of the editor.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void Editor_OnDynamicHelpRequest(object sender, HelpEventArgs e)
		{
		}

        #endregion

		#region Events

		/// <summary>
		/// Handler for language change.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void TransTable_LanguageChanged(object sender, EventArgs e)
		{
			this.editor.UpdateLanguage(this.serviceProvider.TransTable.CurrentLanguageName);
		}

		#endregion
    }
}
