using Zallevia.Sys.Persistance;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan.Forms
{
    /// <summary>
    /// The base form of forms adding features like "remember last size".
    /// </summary>
    public class BaseForm : Form
    {
        #region Private Members
        private string additionalHeightParam;
        private string additionalWidthParam;
        #endregion

        #region Protected Members
        private string KeyHeight
        {
            get
            {
                // Key example for a form class ScanForm: "ScanForm.Height", or
                // "ScanForm.Height.Large" when AdditionalHeightParam is "Large".
                return AdditionalHeightParam == null ? GetCombinedKey("Height") : string.Format("{0}.{1}", GetCombinedKey("Height"), AdditionalHeightParam);
            }
        }
        private string KeyWidth
        {
			get
			{
				return AdditionalWidthParam == null ? GetCombinedKey("Width") : string.Format("{0}.{1}", GetCombinedKey("Width"), AdditionalWidthParam);
			}
        }
        /// <summary>
        /// Gets or sets the additional height parameter. The realtive path in the settings is given by {FormName}.{Height}.{AdditionalParameter}
        /// </summary>
		protected string AdditionalHeightParam
        {
			get { return additionalHeightParam; }
			set { additionalHeightParam = value; }
        }
        /// <summary>
        /// Gets or sets the additional width parameter. The realtive path in the settings is given by {FormName}.{Width}.{AdditionalParameter}
        /// </summary>
		protected string AdditionalWidthParam
        {
			get { return additionalWidthParam; }
			set { additionalWidthParam = value; }
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Recovers the window size from last run. Has to be called after InitializeComponent()!
        /// </summary>
        protected void RecoverWindowSize()
        {
            # region do not read new layout in case we are in design mode
            // Stored sizes are not applied while running inside the Visual Studio designer process
            // (devenv).
            var processName = Process.GetCurrentProcess().ProcessName;
            if (processName != "devenv")
            {
				// On the first run the current size becomes the default, so the reads below return
				// the designed size.
				if(!Settings.Contains(KeyHeight))
					Settings.Add(new Setting(KeyHeight, typeof(Int32)){DefaultValue = Height});
				if (!Settings.Contains(KeyWidth))
					Settings.Add(new Setting(KeyWidth, typeof(Int32)) { DefaultValue = Width });
                Height = Settings.Get(KeyHeight).GetIntValue();
                Width = Settings.Get(KeyWidth).GetIntValue();
            }
            #endregion
        }
        /// <summary>
        /// Gets the combined key.
        /// </summary>
        /// <param name="post">The post.</param>
        /// <returns></returns>
		protected string GetCombinedKey(string post)
        {
            // Uses the runtime type name, so each derived form gets its own keys. Forms with the
            // same class name in different namespaces share them.
            return string.Format("{0}.{1}", this.GetType().Name, post);
        }
        #endregion

        #region View members
        /// <summary>
        /// The service provider of the dialog (the dialogs that are views take it from their model or caller).
        /// </summary>
        public virtual IEditorServiceProvider ServiceProvider { get; set; }

        /// <summary>
        /// The model the dialog shows, when it is a view.
        /// </summary>
        public IModel Model { get; protected set; }

        public BaseForm()
        {
        }

        /// <summary>
        /// The form as the view of a model (the scan dialogs are created by the view factory with their model).
        /// </summary>
        public BaseForm(IModel model)
        {
            Model = model;
        }

        /// <summary>
        /// Shows the dialog modally over the owner window and gives its result as a view result.
        /// </summary>
        public DialogViewResult ShowDialog(object owner)
        {
            switch (base.ShowDialog(owner as IWin32Window))
            {
                case DialogResult.OK: return DialogViewResult.OK;
                case DialogResult.Yes: return DialogViewResult.Yes;
                case DialogResult.No: return DialogViewResult.No;
                case DialogResult.Abort: return DialogViewResult.Abort;
                case DialogResult.Retry: return DialogViewResult.Retry;
                case DialogResult.Ignore: return DialogViewResult.Ignore;
                case DialogResult.Cancel: return DialogViewResult.Cancel;
                default: return DialogViewResult.None;
            }
        }
        #endregion

        #region Overriden Standard Methods
        /// <summary>
		/// Raises the <see cref="E:Closing"/> event.
		/// </summary>
		/// <param name="e">The <see cref="T:System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
		protected override void OnClosing(CancelEventArgs e)
        {
			// The size is saved only if RecoverWindowSize created the settings. It is saved before
			// base.OnClosing raises Closing, so it is stored even if a handler cancels the close.
			if(Settings.Contains(KeyHeight))
				Settings.Get(KeyHeight).SetValue(Height);
			if (Settings.Contains(KeyWidth))
				Settings.Get(KeyWidth).SetValue(Width);
            base.OnClosing(e);
        }
        #endregion

    }
}
