using System;
using System.ComponentModel;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs {
    /// <summary>
    /// This dialog will be shown when an PlugInView is undock.
    /// </summary>
    public class UndockDialog : CmmxBaseDialog {

        //---------------------------------------------------------------------
        /// <summary>
        ///   Constructor.</summary>
        /// <param name="serviceProvider">
        ///   the service provider</param>
        //---------------------------------------------------------------------
        public UndockDialog (IEditorServiceProvider serviceProvider) : 
            base (serviceProvider) {

            InitializeComponent ();
            // This assignment goes through the ServiceProvider setter, which is what runs InitSP.
            // That is where the LanguageChanged handler gets subscribed.
            ServiceProvider = serviceProvider;
        }



        //---------------------------------------------------------------------
        /// <summary>
        /// Gets and sets the translationKey for the title of the dialog.
        /// </summary>
        //---------------------------------------------------------------------
        public string TitleTranslationKey { get; set; }

        //---------------------------------------------------------------------
        /// <summary>
        /// gets and sets the boolVariable
        /// </summary>
        //--------------------------------------------------------------------- 
        public BoolVar UndockedVar { get; set; }



		#region ISimpleServices Members
		/// <summary>
		/// Initialize of the ServiceProvider.
		/// </summary>
        //---------------------------------------------------------------------
        /// <remarks><para>
        ///   This method is called when settings the <see cref="ServiceProvider"/> property.
        ///   </para>
        ///   <para>
        ///   This method could be overridden.
        ///   </para></remarks>
        //---------------------------------------------------------------------
		protected override void InitSP () {
			// The base must run first because the TransTable read below comes from the service
			// provider that the base sets up.
			base.InitSP();

            ((TranslationTable)ServiceProvider.TransTable).LanguageChanged += 
                new EventHandler(TransTableLanguageChanged);
		}

		/// <summary>
		/// Clean up of the ServiceProvider.
		/// </summary>
        //---------------------------------------------------------------------
        /// <remarks><para>
        ///   This method is called when settings the <see cref="ServiceProvider"/> property.
        ///   </para>
        ///   <para>
        ///   This method could be overriden.
        ///   </para></remarks>
        //---------------------------------------------------------------------
		protected override void CleanupSP () {
            ((TranslationTable)ServiceProvider.TransTable).LanguageChanged -=
                new EventHandler(TransTableLanguageChanged);
			// The handler is removed before the base cleanup, while ServiceProvider and its
			// TransTable can still be reached. Without this, the translation table would keep this
			// dialog alive and keep calling into it.
			base.CleanupSP ();
		}
		#endregion

        //---------------------------------------------------------------------
        /// <summary>
        /// This function is called when the "X" of the dialog is clicked.
        /// It toggles the value of <see cref="UndockedVar"/> and cancels the
        /// closing event. For the case that the user wants to close the dialog. 
        /// </summary>
        //---------------------------------------------------------------------
        protected override void OnClosing (CancelEventArgs e) {
            base.OnClosing(e);
            // Cancelling keeps this form alive, so the close button never disposes it. Only
            // flipping UndockedVar lets the view go back into the workspace, and whatever handles
            // that change decides what happens to the window. UndockedVar must be set before the
            // user can close the dialog, or this line throws.
            e.Cancel = true;
            // This is a toggle, not a set to false. If the close is requested while UndockedVar is
            // already false, the value turns true again.
            UndockedVar.Value= !UndockedVar.Value;
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// Handle the <c>Activated</c> event of the <c>UndockDialog</c> to
        /// set its title.
        /// </summary>
        //---------------------------------------------------------------------
        private void UndockDialogActivated (object sender, EventArgs e) {
            // The title is refreshed on every activation, so a TitleTranslationKey assigned after
            // construction still shows.
            UpdateDialogTitle ();
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// Handle changes in the translation table, e.g. when the user chooses
        /// another <see cref="Zallevia.Common.Translation.Language"/>.
        /// </summary>
        //---------------------------------------------------------------------
        /// <threadsafety static="true" instance="false"/>
        //---------------------------------------------------------------------
        private void TransTableLanguageChanged (object sender, EventArgs e) {
            // A language change retitles the window at once, even while it is open but inactive.
            UpdateDialogTitle ();
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// Updates the <c>Text</c> property of the dialog, i.e. its title
        /// and its entry in alt-tab-lists.
        /// </summary>
        //---------------------------------------------------------------------
        private void UpdateDialogTitle () {
            // While no key is set, the designer title "UndockDialog" stays. Setting the key later
            // takes effect on the next activation or language change.
            if (null != TitleTranslationKey) {
                Text = ((TranslationTable)Translations) [TitleTranslationKey].TranslatedMsg;
            }
        }

        #region Windows Form Designer generated code

        //---------------------------------------------------------------------
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        //---------------------------------------------------------------------
        protected override void Dispose (bool disposing) {
            base.Dispose (disposing);
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        //---------------------------------------------------------------------
        private void InitializeComponent () {
            this.SuspendLayout();
            // 
            // UndockDialog
            // 
            this.ClientSize = new System.Drawing.Size(194, 174);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UndockDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "UndockDialog";
            // TopMost together with FixedToolWindow and no taskbar entry keeps the detached view
            // floating above the workspace without cluttering the taskbar.
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.UndockDialogActivated);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
