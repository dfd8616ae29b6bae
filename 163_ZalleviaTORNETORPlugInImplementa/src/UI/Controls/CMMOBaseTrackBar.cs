using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.HelpSupport;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls
{
    /// <summary>
    /// Common base class for all track bar controls
    /// </summary>
    public class CmmoBaseTrackBar : TrackBar, IHelpSupport, IEditorService
    {
        /// <summary>
        /// <b>Private</b> Field <see cref="HelpInfo"/> <br></br>
        /// Must be assigned lazily - in order not to break the Visual Inheritance-mechanism!
        /// </summary>
        private HelpInfo _helpInfo;

        /// <summary>
        /// Access to help information for this control
        /// </summary>
        public HelpInfo HelpInfo
        {
            get
            {
                // Created on first read only, so merely checking HelpInfoAvail never builds a
                // HelpInfo; the existing comment ties this laziness to visual inheritance.
                if (_helpInfo == null)
                {
                    _helpInfo = new HelpInfo(this, DesignMode);
                }

                return _helpInfo;
            }
        }

        /// <summary>
        /// If this property returns <b>True</b>, it is safe to call <see cref="HelpInfo"/>
        /// for this component, otherwise don't
        /// </summary>
        public bool HelpInfoAvail
        {
            // True only once HelpInfo has been read at least once; it does not say whether a
            // bookmark is set.
            get { return (_helpInfo != null); }
        }

        /// <summary>
        /// <see cref="IEditorService.ServiceProvider"/>
        /// </summary>
        private IEditorServiceProvider _serviceProvider;
        public IEditorServiceProvider ServiceProvider
        {
            get { return _serviceProvider; }
            set
            {
                // Assigning the same provider again is a no-op, so help support is not removed and
                // re-added needlessly.
                if (value != _serviceProvider)
                {
                    // Help support is detached from the old provider before the field changes, so
                    // the removal goes to the provider it was registered with.
                    EditorHelp.RemoveHelpSupport(this, _serviceProvider);
                    _serviceProvider = value;
                    // Don't do it if no help for this object is available
                    if (HelpInfoAvail && (!string.IsNullOrEmpty(_helpInfo.Bookmark)))
                    {
                        // Registration happens only when help info already exists and has a
                        // bookmark; a bookmark set after the provider is assigned is not
                        // registered here.
                        EditorHelp.AddHelpSupport(this, _serviceProvider);
                    }
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required for Visual Studio Windows Forms support.
        /// Do not use the code editor to modify the contents of this method.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Never assigned outside InitializeComponent, so Dispose skips it while it stays null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
