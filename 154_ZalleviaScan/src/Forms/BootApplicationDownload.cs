/*
 * A docked dialog for downloading a boot file, hosting a download panel and a log panel in a dock
 * panel. The constructor builds both panels and restores their saved layout, or places them in a
 * default layout if none loads. The public properties and methods pass their work to the panels,
 * and the download panel's Download event is raised again from this form. When the form is
 * disposed, the current layout is saved to the same file the constructor reads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;

using Zallevia.Data;
using Zallevia.EditorSDK;

using WeifenLuo.WinFormsUI.Docking;

namespace Zallevia.Scan.Forms
{
    public class BootApplicationDownload : BaseForm, IBootFileDownloadGui
    {
        /// <summary>
        /// The same file name is read by LoadLayout in Initialize and written by SaveLayout in
        /// Dispose, so a layout changed in one session is restored in the next.
        /// </summary>
        private const string LayoutFile = "bootAppDownloadLayout.xml";

        protected readonly IEditorServiceProvider serviceProvider;

        #region Fields
        private DockPanelBase dockPanelBase;
        private LogPanel logPanel;
        private BootApplicationDownloadPanel _downloadPanel;
        
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor
        public BootApplicationDownload(IEditorServiceProvider serviceProvider)
        {
            InitializeComponent();
            this.RecoverWindowSize();
            this.serviceProvider = serviceProvider;

            Initialize(serviceProvider);
        }

        void Initialize(IEditorServiceProvider serviceProvider)
        {
            _downloadPanel = new BootApplicationDownloadPanel(serviceProvider);
            logPanel = new LogPanel();
            
            // The callback maps each persisted type string to one of the two panel instances
            // already built here, so the loaded layout reuses them. Unknown strings yield null. If
            // loading reports false, both panels are docked in the default layout.
            if (!dockPanelBase.LoadLayout(LayoutFile, persistString =>
            {
                if (persistString == typeof(LogPanel).ToString())
                {
                    return logPanel;
                }
                else if (persistString == typeof(BootApplicationDownloadPanel).ToString())
                {
                    return _downloadPanel;
                }
                else
                    return null;
            }))
            {
                logPanel.Show(dockPanelBase, DockState.DockBottomAutoHide);
                _downloadPanel.Show(dockPanelBase, DockState.Document);
            }

            // A layout can load successfully yet leave the log panel hidden, so it is shown again
            // to keep log output visible.
            if (logPanel.IsHidden)
                logPanel.Show(dockPanelBase, DockState.DockBottomAutoHide);
            
            // Re-raises the panel's Download event from this form with the panel's original sender
            // and args. With no subscribers, nothing happens.
            _downloadPanel.Download += (sender, args) => { if (Download != null) Download(sender, args); };
        
            if (serviceProvider != null)
            {
                Zallevia.EditorSDK.Forms.UserControl.SetServiceProvider(this, serviceProvider);
            }
        }
        #endregion Constructor

        #region Public Properties

        public event EventHandler<EventArgs> Download;
        
        /// <summary>
        /// This and the following properties read and write the download panel directly. They rely
        /// on Initialize having created that panel.
        /// </summary>
        public string BootFile 
        { 
            get { return _downloadPanel.BootFile;  }
            set { _downloadPanel.BootFile = value; }
        }

        public string User 
        {
            get { return _downloadPanel.User;  }
            set { _downloadPanel.User = value; }
        }

        public string Password
        {
            get { return _downloadPanel.Password;  }
            set { _downloadPanel.Password = value; }
        }

        public string BootFileFilter 
        { 
            get { return _downloadPanel.BootFileFilter;  }
            set { _downloadPanel.BootFileFilter = value; }
        }
        #endregion

        #region Public Methods
        public ShowMessageBoxDialogResult ShowMessageBox(string title, string message, ShowMessageBoxButton messageBoxButton, ShowMessageBoxIcon messageBoxIcon)
        {
            DialogResult result = DialogResult.OK;
            // When called from a non-UI thread, Invoke runs the message box on the form's thread
            // and waits until it closes. The closure then carries the user's choice back in
            // result.
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker) delegate()
                {
                    result = MessageBox.Show(this, message, title,
                                             MessageBoxEnumerationWrapper.GetWindowsFormsMessageBoxButton(
                                                 messageBoxButton),
                                             MessageBoxEnumerationWrapper.GetWindowsFormsMessageBoxIcon(
                                                 messageBoxIcon));;
                });
            }
            else
            {
                result = MessageBox.Show(this, message, title,
                                         MessageBoxEnumerationWrapper.GetWindowsFormsMessageBoxButton(messageBoxButton),
                                         MessageBoxEnumerationWrapper.GetWindowsFormsMessageBoxIcon(messageBoxIcon));

            }

            return MessageBoxEnumerationWrapper.GetShowMessageBoxDialogResult(result);
        }

        /// <summary>
        /// owner must implement IWin32Window, or the cast throws. The DialogResult of the modal
        /// session is returned as its integer value.
        /// </summary>
        public int ShowDialog(object owner)
        {
            // modal
            return (int)this.ShowDialog((IWin32Window)owner);
        }


        public void SetTitle(string title)
        {
            this.Text = title;
            // The title is set on both the form and the download panel so that the dock tab shows
            // the same text.
            _downloadPanel.Text = title;
        }

        public void SetProgressStatusText(string text)
        {
            _downloadPanel.SetProgressStatusText(text);
        }

        public void AddLogMessage(string text)
        {
            logPanel.AddLogMessage(text);
        }

        public void UpdateProgressBars(double progress, double subProgress)
        {
            _downloadPanel.UpdateProgressBars(progress, subProgress);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The layout is saved before base.Dispose disposes the child controls, while the dock
            // panel still holds its panes.
            dockPanelBase.SaveLayout(LayoutFile);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
           base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            WeifenLuo.WinFormsUI.Docking.DockPanelSkin dockPanelSkin3 = new WeifenLuo.WinFormsUI.Docking.DockPanelSkin();
            WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin autoHideStripSkin3 = new WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient5 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient9 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin dockPaneStripSkin3 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient dockPaneStripGradient3 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient10 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient6 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient11 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient dockPaneStripToolWindowGradient3 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient12 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient13 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient7 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient14 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient15 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BootApplicationDownload));
            this.dockPanelBase = new Zallevia.Scan.Forms.DockPanelBase();
            this.SuspendLayout();
            // 
            // dockPanelBase
            // 
            this.dockPanelBase.ActiveAutoHideContent = null;
            this.dockPanelBase.Dock = DockStyle.Fill;
            this.dockPanelBase.DockBackColor = System.Drawing.SystemColors.Control;
            this.dockPanelBase.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingWindow;
            this.dockPanelBase.Location = new System.Drawing.Point(10, 10);
            this.dockPanelBase.Name = "dockPanelBase";
            this.dockPanelBase.ServiceProvider = null;
            this.dockPanelBase.Size = new System.Drawing.Size(556, 305);
            dockPanelGradient5.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient5.StartColor = System.Drawing.SystemColors.ControlLight;
            autoHideStripSkin3.DockStripGradient = dockPanelGradient5;
            tabGradient9.EndColor = System.Drawing.SystemColors.Control;
            tabGradient9.StartColor = System.Drawing.SystemColors.Control;
            tabGradient9.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            autoHideStripSkin3.TabGradient = tabGradient9;
            autoHideStripSkin3.TextFont = new System.Drawing.Font("Segoe UI", 9F);
            dockPanelSkin3.AutoHideStripSkin = autoHideStripSkin3;
            tabGradient10.EndColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient10.StartColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient10.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient3.ActiveTabGradient = tabGradient10;
            dockPanelGradient6.EndColor = System.Drawing.SystemColors.Control;
            dockPanelGradient6.StartColor = System.Drawing.SystemColors.Control;
            dockPaneStripGradient3.DockStripGradient = dockPanelGradient6;
            tabGradient11.EndColor = System.Drawing.SystemColors.ControlLight;
            tabGradient11.StartColor = System.Drawing.SystemColors.ControlLight;
            tabGradient11.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient3.InactiveTabGradient = tabGradient11;
            dockPaneStripSkin3.DocumentGradient = dockPaneStripGradient3;
            dockPaneStripSkin3.TextFont = new System.Drawing.Font("Segoe UI", 9F);
            tabGradient12.EndColor = System.Drawing.SystemColors.ActiveCaption;
            tabGradient12.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient12.StartColor = System.Drawing.SystemColors.GradientActiveCaption;
            tabGradient12.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
            dockPaneStripToolWindowGradient3.ActiveCaptionGradient = tabGradient12;
            tabGradient13.EndColor = System.Drawing.SystemColors.Control;
            tabGradient13.StartColor = System.Drawing.SystemColors.Control;
            tabGradient13.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripToolWindowGradient3.ActiveTabGradient = tabGradient13;
            dockPanelGradient7.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient7.StartColor = System.Drawing.SystemColors.ControlLight;
            dockPaneStripToolWindowGradient3.DockStripGradient = dockPanelGradient7;
            tabGradient14.EndColor = System.Drawing.SystemColors.InactiveCaption;
            tabGradient14.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient14.StartColor = System.Drawing.SystemColors.GradientInactiveCaption;
            tabGradient14.TextColor = System.Drawing.SystemColors.InactiveCaptionText;
            dockPaneStripToolWindowGradient3.InactiveCaptionGradient = tabGradient14;
            tabGradient15.EndColor = System.Drawing.Color.Transparent;
            tabGradient15.StartColor = System.Drawing.Color.Transparent;
            tabGradient15.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            dockPaneStripToolWindowGradient3.InactiveTabGradient = tabGradient15;
            dockPaneStripSkin3.ToolWindowGradient = dockPaneStripToolWindowGradient3;
            dockPanelSkin3.DockPaneStripSkin = dockPaneStripSkin3;
            this.dockPanelBase.Skin = dockPanelSkin3;
            this.dockPanelBase.TabIndex = 10;
            // 
            // BootApplicationDownload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(576, 325);
            this.Controls.Add(this.dockPanelBase);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(585, 300);
            this.Name = "BootApplicationDownload";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "BootApplicationDownload";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
