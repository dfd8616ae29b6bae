using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Resources;
using Zallevia.TORNETOR.Interfaces.PlugInInterface;
using Zallevia.TORNETOR.Interfaces.Gui;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Label = System.Windows.Forms.Label;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Exceptions;
using Zallevia.TORNETOR.PlugInBase.Communication.CMMPPARProtocol;
using Zallevia.TORNETOR.PlugInBase.Drives.Parameters;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Exceptions;
using Zallevia.Common.Translation;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Controls
{
    public class DockableDiagnosisControl : CmmpAsUserControl
    {
        #region ---- DataMembers --------------------------------------

        #region ---- Components ----

        private System.ComponentModel.IContainer components;
        private ToolTipProvider toolTipProvider;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxDiagnosis;
        private Zallevia.EditorSDK.Forms.TabControl tabCtrlDiagnosis;
        private Crownwood.DotNetMagic.Controls.TabPage tabPageTrans;
        private Crownwood.DotNetMagic.Controls.TabPage tabPagePers;
        private Label labelDocking;
        private readonly Image imageDock;
        private readonly Image imageUndock;
        private readonly System.IO.Stream streamDock;
        private readonly System.IO.Stream streamUndock;
        private PersDataDiagControl persDataDiagControl1;
        private TransDataDiagControl transDataDiagControl1;

        #endregion

        #region ---- Variables ----

        private bool undockable = false;
        private Zallevia.EditorSDK.Data.BoolVar undockedVar;

        #endregion

        #endregion

        #region ---- Init Dispose ------------------------------------

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelDocking = new System.Windows.Forms.Label();
            this.toolTipProvider = new Zallevia.EditorSDK.Forms.ToolTipProvider(this.components);
            this.groupBoxDiagnosis = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.tabCtrlDiagnosis = new Zallevia.EditorSDK.Forms.TabControl();
            this.tabPageTrans = new Crownwood.DotNetMagic.Controls.TabPage();
            this.transDataDiagControl1 = new TransDataDiagControl();
            this.tabPagePers = new Crownwood.DotNetMagic.Controls.TabPage();
            this.persDataDiagControl1 = new PersDataDiagControl();
            this.groupBoxDiagnosis.SuspendLayout();
            this.tabCtrlDiagnosis.SuspendLayout();
            this.tabPageTrans.SuspendLayout();
            this.tabPagePers.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelDocking
            // 
            this.labelDocking.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDocking.BackColor = System.Drawing.SystemColors.Control;
            this.labelDocking.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelDocking.Location = new System.Drawing.Point(593, 3);
            this.labelDocking.Name = "labelDocking";
            this.labelDocking.Size = new System.Drawing.Size(12, 12);
            this.labelDocking.TabIndex = 2;
            this.labelDocking.Visible = false;
            this.labelDocking.Click += new System.EventHandler(this.labelDocking_Click);
            // 
            // groupBoxDiagnosis
            // 
            this.groupBoxDiagnosis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.groupBoxDiagnosis.ComponentsEnabled = true;
            this.groupBoxDiagnosis.Controls.Add(this.tabCtrlDiagnosis);
            this.groupBoxDiagnosis.Location = new System.Drawing.Point(0, 0);
            this.groupBoxDiagnosis.Name = "groupBoxDiagnosis";
            this.groupBoxDiagnosis.Size = new System.Drawing.Size(608, 216);
            this.groupBoxDiagnosis.TabIndex = 3;
            this.groupBoxDiagnosis.TabStop = false;
            this.groupBoxDiagnosis.Text = "Diagnosespeicher";
            this.groupBoxDiagnosis.TranslationKey = null;
            // 
            // tabCtrlDiagnosis
            // 
            this.tabCtrlDiagnosis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tabCtrlDiagnosis.Command = null;
            this.tabCtrlDiagnosis.ContinueCommand = null;
            this.tabCtrlDiagnosis.Location = new System.Drawing.Point(6, 19);
            this.tabCtrlDiagnosis.Name = "tabCtrlDiagnosis";
            this.tabCtrlDiagnosis.OfficeDockSides = false;
            this.tabCtrlDiagnosis.OfficeHeaderBorder = true;
            this.tabCtrlDiagnosis.OfficePixelBorder = false;
            this.tabCtrlDiagnosis.OfficeStyle = Crownwood.DotNetMagic.Controls.OfficeStyle.Professional2003;
            this.tabCtrlDiagnosis.PositionTop = true;
            this.tabCtrlDiagnosis.SelectedIndex = 0;
            this.tabCtrlDiagnosis.Size = new System.Drawing.Size(596, 191);
            this.tabCtrlDiagnosis.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE;
            this.tabCtrlDiagnosis.TabIndex = 0;
            this.tabCtrlDiagnosis.TabPages.AddRange(new Crownwood.DotNetMagic.Controls.TabPage[] {
            this.tabPageTrans,
            this.tabPagePers});
            this.tabCtrlDiagnosis.TextTips = true;
            this.tabCtrlDiagnosis.Translate = false;
            // 
            // tabPageTrans
            // 
            this.tabPageTrans.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tabPageTrans.Controls.Add(this.transDataDiagControl1);
            this.tabPageTrans.InactiveBackColor = System.Drawing.Color.Empty;
            this.tabPageTrans.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tabPageTrans.InactiveTextColor = System.Drawing.Color.Empty;
            this.tabPageTrans.Location = new System.Drawing.Point(6, 30);
            this.tabPageTrans.Name = "tabPageTrans";
            this.tabPageTrans.SelectBackColor = System.Drawing.Color.Empty;
            this.tabPageTrans.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tabPageTrans.SelectTextColor = System.Drawing.Color.Empty;
            this.tabPageTrans.Size = new System.Drawing.Size(585, 156);
            this.tabPageTrans.TabIndex = 3;
            this.tabPageTrans.Title = "Transient";
            this.tabPageTrans.ToolTip = "Page";
            this.tabPageTrans.Visible = false;
            // 
            // transDataDiagControl1
            // 
            this.transDataDiagControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.transDataDiagControl1.Command = null;
            this.transDataDiagControl1.LinkedVar = null;
            this.transDataDiagControl1.Location = new System.Drawing.Point(0, 0);
            this.transDataDiagControl1.Name = "transDataDiagControl1";
            this.transDataDiagControl1.Size = new System.Drawing.Size(585, 154);
            this.transDataDiagControl1.TabIndex = 0;
            // 
            // tabPagePers
            // 
            this.tabPagePers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tabPagePers.Controls.Add(this.persDataDiagControl1);
            this.tabPagePers.InactiveBackColor = System.Drawing.Color.Empty;
            this.tabPagePers.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tabPagePers.InactiveTextColor = System.Drawing.Color.Empty;
            this.tabPagePers.Location = new System.Drawing.Point(6, 30);
            this.tabPagePers.Name = "tabPagePers";
            this.tabPagePers.SelectBackColor = System.Drawing.Color.Empty;
            this.tabPagePers.Selected = false;
            this.tabPagePers.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tabPagePers.SelectTextColor = System.Drawing.Color.Empty;
            this.tabPagePers.Size = new System.Drawing.Size(585, 156);
            this.tabPagePers.TabIndex = 4;
            this.tabPagePers.Title = "Persistent";
            this.tabPagePers.ToolTip = "Page";
            this.tabPagePers.Visible = false;
            // 
            // persDataDiagControl1
            // 
            this.persDataDiagControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.persDataDiagControl1.Command = null;
            this.persDataDiagControl1.LinkedVar = null;
            this.persDataDiagControl1.Location = new System.Drawing.Point(0, 0);
            this.persDataDiagControl1.Name = "persDataDiagControl1";
            this.persDataDiagControl1.Size = new System.Drawing.Size(585, 154);
            this.persDataDiagControl1.TabIndex = 0;
            // 
            // DockableDiagnosisControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.groupBoxDiagnosis);
            this.Controls.Add(this.labelDocking);
            this.Name = "DockableDiagnosisControl";
            this.Size = new System.Drawing.Size(608, 216);
            this.groupBoxDiagnosis.ResumeLayout(false);
            this.tabCtrlDiagnosis.ResumeLayout(false);
            this.tabPageTrans.ResumeLayout(false);
            this.tabPagePers.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
                labelDocking.Image = null;
                if (imageDock != null) imageDock.Dispose();
                if (imageUndock != null) imageUndock.Dispose();
                if (streamDock != null) streamDock.Dispose();
                if (streamUndock != null) streamUndock.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region ---- Properties ---------------------------------------

        #region ---- req

        /// <summary>
        /// Die UndockedVar ist die zu verändernde Variable, wenn man das Steuerelement
        /// andocken will.
        /// </summary>
        public Zallevia.EditorSDK.Data.BoolVar UndockedVar
        {
            set
            {
                if (undockedVar != null)
                {
                    undockedVar.ValueChanged -= new EventHandler(undockedVar_ValueChanged);
                    undockable = false;
                }

                undockedVar = value;

                if (undockedVar != null)
                {
                    undockedVar.ValueChanged += new EventHandler(undockedVar_ValueChanged);
                    undockable = true;

                    UpdateLabelDocking();
                }

                UpdateLabelDockingVisible();
            }
            get
            {
                return undockedVar;
            }
        }

        #endregion

        #endregion

        #region ---- Methods ------------------------------------------

        #region ---- public

        public DockableDiagnosisControl()
        {
            InitializeComponent();

            // read in dock image
            streamDock = typeof(DrivesMainPage).Assembly.GetManifestResourceStream("Zallevia.TORNETOR.PlugInBase.Drives.EmbeddedResources.Drives.UI.Icons.Dock.png");
            Image img = Image.FromStream(streamDock);
            imageDock = img;

            // read in undock image
            streamUndock = typeof(DrivesMainPage).Assembly.GetManifestResourceStream("Zallevia.TORNETOR.PlugInBase.Drives.EmbeddedResources.Drives.UI.Icons.Undock.png");
            img = Image.FromStream(streamUndock);
            imageUndock = img;
        }

        /// <summary>
        /// Wird aufgerufen, wenn das Control initialisiert wird
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            // register events
            this.Params.System.CurrentLanguage.ValueChanged += new EventHandler(CurrentLanguage_ValueChanged);

            //initially determine which controls to activate
            DetermineActiveDiagControls();
        }

        /// <summary>
        /// Wird aufgerufen, wenn die Control-Gruppe geschlossen wird.
        /// Hier das Control soweit runterfahren, bis es wieder von vorne 
        /// initialisiert werden kann.
        /// </summary>
        protected override void CleanupSP()
        {
            this.Params.System.CurrentLanguage.ValueChanged -= new EventHandler(CurrentLanguage_ValueChanged);

            base.CleanupSP();
        }

        protected override void SetupTranslations()
        {
            base.SetupTranslations();
            this.groupBoxDiagnosis.TranslationKey = "DrivesDiagnosisMemory";
            tabPageTrans.Title = ServiceProvider.TransTable["CmmpAs.UI.Controls.DockableDiagnosisControl.Temporary"].TranslatedMsg;
            tabPagePers.Title = ServiceProvider.TransTable["CmmpAs.UI.Controls.DockableDiagnosisControl.Permanent"].TranslatedMsg;
        }

        private void CurrentLanguage_ValueChanged(object sender, EventArgs e)
        {
            tabPageTrans.Title = ServiceProvider.TransTable["CmmpAs.UI.Controls.DockableDiagnosisControl.Temporary"].TranslatedMsg;
            tabPagePers.Title = ServiceProvider.TransTable["CmmpAs.UI.Controls.DockableDiagnosisControl.Permanent"].TranslatedMsg;
        }



        private void labelDocking_Click(object sender, EventArgs e)
        {
            if (undockedVar != null)
            {
                undockedVar.Value = !undockedVar.Value;
            }
        }

        private void ControllerType_ValueChanged(object sender, EventArgs e)
        {
            DetermineActiveDiagControls();
        }


        private void undockedVar_ValueChanged(object sender, EventArgs e)
        {
            UpdateLabelDocking();
        }

        private void UpdateLabelDockingVisible()
        {
            labelDocking.Location = new Point(Width - 15, 3);
            labelDocking.Visible = undockable;
            labelDocking.BringToFront();
        }

        private void UpdateLabelDocking()
        {
            if (undockedVar.Value)
            {
                labelDocking.Image = imageDock;
                toolTipProvider.SetToolTip(labelDocking, "CmmpAs.UI.Controls.UndockableControl.Hint.Dock");
            }
            else
            {
                labelDocking.Image = imageUndock;
                toolTipProvider.SetToolTip(labelDocking, "CmmpAs.UI.Controls.UndockableControl.Hint.Undock");
            }
        }

        public void OnSelection()
        {
            this.Params.CmmpAs.Configuration.Controller.Description.ValueChanged += new EventHandler(ControllerType_ValueChanged);
            
            DetermineActiveDiagControls();
            transDataDiagControl1.OnSelection();
            persDataDiagControl1.OnSelection();
        }

        public void OnDeselection()
        {
            this.Params.CmmpAs.Configuration.Controller.Description.ValueChanged -= new EventHandler(ControllerType_ValueChanged);

            DetermineActiveDiagControls();
            transDataDiagControl1.OnDeselection();
            persDataDiagControl1.OnDeselection();
        }

        #endregion

        #region ---- private

        private void DetermineActiveDiagControls()
        {
            bool persistentActive = CmmpAsLogic.IsM3OrM0Controller(Params.CmmpAs.Configuration.Controller.Description.Value);

            tabPageTrans.Enabled = true; //Always on
            tabPagePers.Enabled = persistentActive;
        }

        #endregion

        #endregion
    }
}
