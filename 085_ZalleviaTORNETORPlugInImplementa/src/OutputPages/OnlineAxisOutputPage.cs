/*
 * Base page for axis outputs. It stores the configuration given to its public constructor and
 * exposes two empty virtual hooks. InitSP calls LinkOnlineAxisIndex after base initialisation, and
 * CleanupSP calls UnlinkOnlineAxisIndex before base cleanup. ResetPanelDocking lets a derived page
 * shrink a panel to fit its visible children.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.OutputPages
{
    public class OnlineAxisOutputPage : CmmxBaseUserControl
    {
        /// <summary>
        /// This constructor leaves PageConfiguration null, and only the configuration constructor
        /// is public.
        /// </summary>
        private OnlineAxisOutputPage()
        {
            InitializeComponent();
        }

        protected AxisOutputTabPageConfiguration PageConfiguration { get; private set; }

        protected void ResetPanelDocking(Panel panelDockable)
        {
            // Switching Dock to Fill and then None clears any earlier docking, so the position and
            // size set below are not overridden by docking.
            panelDockable.Dock = DockStyle.Fill;
            panelDockable.Dock = DockStyle.None;
            panelDockable.Left = 8;
            int panelWidth = 0;
            // The width becomes the largest right edge among visible children. For example,
            // children ending at 120 and 200 give 200, and no visible child gives 0.
            foreach (Control ctrl in panelDockable.Controls)
            {
                if (ctrl.Visible)
                {
                    int rightBound = ctrl.Left + ctrl.Width;
                    panelWidth = rightBound > panelWidth
                                     ? rightBound
                                     : panelWidth;
                }
            }
            panelDockable.Width = panelWidth;
            // The height comes from MinimumSize. Parent must be non-null here, or ResumeLayout
            // throws.
            panelDockable.Height = panelDockable.MinimumSize.Height;
            panelDockable.Parent.ResumeLayout(true);
        }

        protected override void InitSP()
        {
            base.InitSP();
            LinkOnlineAxisIndex();
        }

        protected override void CleanupSP()
        {
            // Unlinking runs before base cleanup, the reverse of the order in InitSP.
            UnlinkOnlineAxisIndex();
            base.CleanupSP();
        }

        protected virtual void LinkOnlineAxisIndex()
        {
        }

        protected virtual void UnlinkOnlineAxisIndex()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private Zallevia.EditorSDK.Forms.Panel panel;
        private IContainer components = null;

        private void InitializeComponent()
        {
            this.panel = new Zallevia.EditorSDK.Forms.Panel();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(40, 0);
            this.panel.Margin = new System.Windows.Forms.Padding(4);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(232, 232);
            this.panel.TabIndex = 5;
            // 
            // OnlineAxisOutputPage
            // 
            this.Controls.Add(this.panel);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "OnlineAxisOutputPage";
            this.ResumeLayout(false);

        }

        #endregion

        public OnlineAxisOutputPage(AxisOutputTabPageConfiguration configuration)
        {
            InitializeComponent();
            PageConfiguration = configuration;
        }

    }
}
