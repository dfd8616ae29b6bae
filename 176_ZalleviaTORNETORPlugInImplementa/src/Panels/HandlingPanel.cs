/*
 * Shows and edits the handling settings of a kinematics: a name, a handling type, axis counts and
 * a tripod size, each panel bound by full name to a global variable, plus a picture for the chosen
 * type. The constructor only wires translation keys, linked variables and help bookmarks. InitSP
 * subscribes to the handling type variable's ValueChanged and then runs the three update methods
 * once, and CleanupSP removes that handler before the base cleanup. Every change of the handling
 * type reruns the same three updates: the picture, which axis counts are shown or editable, and
 * whether the tripod size is shown. Deployment validity is delegated to the handling parameter
 * group, and this page offers nothing for copy/paste.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
    /// <summary>
    /// This panel shows the handling type and the number of axes of the kinematics,
    /// together with a picture of the selected kinematics.
    /// </summary>
    public class HandlingPanel : DrivesMainPage
    {
        #region Embedded Types

        private GhostBox ghostBox1;
        private ValuePanel valuePanelHandlingName;
        private ComboPanel comboPanelHandlingType;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxAxesCountBox;
        private ValuePanel valuePanelWristAxes;
        private ValuePanel valuePanelMainAxes;
        private ComboPanel comboPanelTripodSize;
        private ValuePanel valuePanelAuxiliaryAxes;
        private ValuePanel valuePanelTotalAxes;
        private IndexedPictureBox indexedPictureBoxKinematics;
        private System.ComponentModel.IContainer components;

        #endregion

        #region Construction
        /// <summary>
        /// Initializes a new instance of the <see cref="HandlingPanel"/> class.
        /// </summary>
        public HandlingPanel()
        {
            // Must run first: every panel field used below is created inside InitializeComponent
            // and is null until then.
            InitializeComponent();

            // TP: Set translation keys
            valuePanelHandlingName.LabelTranslationKey = "HandlingType_HandlingName";
            comboPanelHandlingType.LabelTranslationKey = "HandlingType_HandlingType";
            groupBoxAxesCountBox.TransKey = "HandlingType_NumberOfAxes";
            valuePanelWristAxes.LabelTranslationKey = "HandlingType_WristAxes";
            valuePanelMainAxes.LabelTranslationKey = "HandlingType_KinematicAxes";
            comboPanelTripodSize.LabelTranslationKey = "HandlingType_TripodSize";
            valuePanelAuxiliaryAxes.LabelTranslationKey = "HandlingType_AuxiliaryAxes";
            valuePanelTotalAxes.LabelTranslationKey = "HandlingType_TotalAxes";

            // TP: Set linked variables
            valuePanelHandlingName.ValueVar = Constants.Params.Cmxr.Handling.HandlingName.Fullname;
            comboPanelHandlingType.ValueVar = Constants.Params.Cmxr.Handling.HandlingType.Fullname;
            valuePanelWristAxes.ValueVar = Constants.Params.Cmxr.Handling.WristAxesCount.Fullname;
            valuePanelMainAxes.ValueVar = Constants.Params.Cmxr.Handling.KinematicAxesCount.Fullname;
            comboPanelTripodSize.ValueVar = Constants.Params.Cmxr.Handling.TripodSize.Fullname;
            valuePanelAuxiliaryAxes.ValueVar = Constants.Params.Cmxr.Handling.AuxiliaryAxesCount.Fullname;
            valuePanelTotalAxes.ValueVar = Constants.Params.Cmxr.Handling.TotalAxesCount.Fullname;

            // TP: Set bookmarks
            this.valuePanelHandlingName.HelpInfo.Bookmark = "HandlingType_HandlingName";
            this.comboPanelHandlingType.HelpInfo.Bookmark = "HandlingType_HandlingType";
            this.valuePanelWristAxes.HelpInfo.Bookmark = "HandlingType_WristAxes";
            this.valuePanelMainAxes.HelpInfo.Bookmark = "HandlingType_KinematicAxes";
            this.comboPanelTripodSize.HelpInfo.Bookmark = "HandlingType_TripodSize";
            this.valuePanelAuxiliaryAxes.HelpInfo.Bookmark = "HandlingType_AuxiliaryAxes";
            this.valuePanelTotalAxes.HelpInfo.Bookmark = "HandlingType_TotalAxes";

            // The help file is the runtime type name, so a subclass of this panel would point to
            // its own help file.
            HelpInfo.HelpFile = this.GetType().Name;
        }
        #endregion

        protected override void InitSP()
        {
            base.InitSP();
            // The handler is attached to the global variable, which then holds a reference to this
            // panel; the matching removal in CleanupSP is what stops later calls into a cleaned-up
            // panel.
            ServiceProvider.GlobalVariables[Constants.Params.Cmxr.Handling.HandlingType.Fullname].ValueChanged += HandlingType_ValueChanged;
            // Brings the view in line with the current handling type; without these calls the
            // designer defaults (tripod size hidden, main axes read-only, axes group 144 pixels
            // high) would stay until the first change.
            UpdateKinematicsPicture();
            UpdateCounterBoxesVisibility();
            UpdateTripodSizeVisibility();
        }

        protected override void CleanupSP()
        {
            // Mirrors the subscription in InitSP and happens before base cleanup, while
            // ServiceProvider is still in use here.
            ServiceProvider.GlobalVariables[Constants.Params.Cmxr.Handling.HandlingType.Fullname].ValueChanged -= HandlingType_ValueChanged;
            base.CleanupSP();
        }

        protected override void Dispose(bool disposing)
        {
            // The container owns the group box and the picture box, which were created with it in
            // InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Called prior deploying to the controller. Can be used to check contents and present warnings or disable deployment by returning <c>false</c>.
        /// </summary>
        /// <returns><c>true</c> if the panel allowes deployment, <c>false</c> otherwise.</returns>
        public override bool IsValid() => Constants.Params.Cmxr.Handling.IsValid(ServiceProvider);

        #region Event Handlers
        /// <summary>
        /// Called when the HandlingType enum value has been changed.
        /// </summary>
        private void HandlingType_ValueChanged(object sender, EventArgs e)
        {
            // Same three updates, in the same order, as in InitSP.
            UpdateKinematicsPicture();
            UpdateCounterBoxesVisibility();
            UpdateTripodSizeVisibility();
        }
        #endregion

        #region Update methods
        /// <summary>
        /// Updates the picture in the kinematics group box.
        /// </summary>
        private void UpdateKinematicsPicture()
        {
            // The previous bitmap is disposed before a new one is loaded, so repeated type changes
            // do not leave old images for the finalizer.
            if (indexedPictureBoxKinematics.Image != null)
            {
                indexedPictureBoxKinematics.Image.Dispose();
                indexedPictureBoxKinematics.Image = null;
            }

            string pictureReferencePath;
            // Maps each handling type to an embedded bitmap; Interpolated and any value not listed
            // share the Interpolated picture.
            switch (Constants.Params.Cmxr.Handling.HandlingType.GetValue(ServiceProvider))
            {
                case Constants.Enums.HandlingType.TwoAxesPlaneXY:
                    pictureReferencePath = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Kinematics.XY.bmp";
                    break;
                case Constants.Enums.HandlingType.TwoAxesLinesXZ:
                    pictureReferencePath = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Kinematics.XZ.bmp";
                    break;
                case Constants.Enums.HandlingType.TwoAxesLinesYZ:
                    pictureReferencePath = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Kinematics.YZ.bmp";
                    break;
                case Constants.Enums.HandlingType.ThreeAxesCube:
                    pictureReferencePath = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Kinematics.XYZ.bmp";
                    break;
                case Constants.Enums.HandlingType.Tripod:
                    pictureReferencePath = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Kinematics.Tripod.bmp";
                    break;
                case Constants.Enums.HandlingType.Interpolated:
                default:
                    pictureReferencePath = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Kinematics.Interpolated.bmp";
                    break;
            }
            // The name must match an embedded resource of this assembly exactly, namespace prefix
            // included; otherwise GetManifestResourceStream returns null and no image can be
            // built.
            indexedPictureBoxKinematics.Image = Bitmap.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(pictureReferencePath));
        }
        private void UpdateTripodSizeVisibility()
        {
            // The tripod size selector is shown only for the Tripod type and hidden for every
            // other type.
            Constants.Enums.HandlingType handlingType = Constants.Params.Cmxr.Handling.HandlingType.GetValue(ServiceProvider);
            switch (handlingType)
            {
                case Constants.Enums.HandlingType.Tripod:
                    comboPanelTripodSize.Visible = true;
                    break;
                default:
                    comboPanelTripodSize.Visible = false;
                    break;
            }
        }
        private void UpdateCounterBoxesVisibility()
        {
            Constants.Enums.HandlingType handlingType = Constants.Params.Cmxr.Handling.HandlingType.GetValue(ServiceProvider);
            switch (handlingType)
            {
                //TV: Handling type 'Interpolated' allows to set the number of axes
                case Constants.Enums.HandlingType.Interpolated:
                    // Only the Interpolated type makes the main axes count editable; the wrist,
                    // auxiliary and total counts are hidden.
                    valuePanelMainAxes.Editable = true;
                    valuePanelWristAxes.Visible = false;
                    valuePanelAuxiliaryAxes.Visible = false;
                    valuePanelTotalAxes.Visible = false;
                    // Shrinks the group box to end 8 pixels below the main axes panel; with the
                    // designer layout that is 24 + 24 + 8 = 56.
                    groupBoxAxesCountBox.Height = valuePanelMainAxes.Location.Y + valuePanelMainAxes.Height + 8;
                    break;
                //TV: All other handling types don't allow to set the number of axes
                default:
                    // The main axes count is read-only here and the other three counts are visible
                    // again.
                    valuePanelMainAxes.Editable = false;
                    valuePanelWristAxes.Visible = true;
                    valuePanelAuxiliaryAxes.Visible = true;
                    valuePanelTotalAxes.Visible = true;
                    // Grows the group box back to 8 pixels below the total axes panel: 112 + 24 +
                    // 8 = 144, the designer height.
                    groupBoxAxesCountBox.Height = valuePanelTotalAxes.Location.Y + valuePanelTotalAxes.Height + 8;
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Gets all variables used on this page for copying.
        /// </summary>
        /// <returns>A list of all copiable variables.</returns>
        public override CopyPasteVariable[] GetCopyVariables() => null;

        /// <summary>
        /// Sets all variables passed which were copied right now.
        /// </summary>
        /// <param name="pastedVariables">The pasted variables.</param>
        public override void PasteVariables(CopyPasteVariable[] pastedVariables)
        {
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ghostBox1 = new Zallevia.EditorSDK.Forms.GhostBox();
            this.comboPanelTripodSize = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.comboPanelHandlingType = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.valuePanelHandlingName = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxAxesCountBox = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelTotalAxes = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelAuxiliaryAxes = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelWristAxes = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelMainAxes = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.indexedPictureBoxKinematics = new Zallevia.EditorSDK.Forms.IndexedPictureBox(this.components);
            this.ghostBox1.SuspendLayout();
            this.groupBoxAxesCountBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ghostBox1
            // 
            this.ghostBox1.ComponentsEnabled = true;
            this.ghostBox1.Controls.Add(this.comboPanelTripodSize);
            this.ghostBox1.Controls.Add(this.comboPanelHandlingType);
            this.ghostBox1.Controls.Add(this.valuePanelHandlingName);
            this.ghostBox1.Location = new System.Drawing.Point(8, 0);
            this.ghostBox1.Name = "ghostBox1";
            this.ghostBox1.Size = new System.Drawing.Size(408, 96);
            this.ghostBox1.TabIndex = 0;
            this.ghostBox1.TabStop = false;
            this.ghostBox1.Text = "ghostBox1";
            this.ghostBox1.TransKey = null;
            // 
            // comboPanelTripodSize
            // 
            this.comboPanelTripodSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelTripodSize.LabelText = "comboPanelTripodSize";
            this.comboPanelTripodSize.LabelWidth = 144;
            this.comboPanelTripodSize.LinkedVar = null;
            this.comboPanelTripodSize.Location = new System.Drawing.Point(8, 64);
            this.comboPanelTripodSize.Name = "comboPanelTripodSize";
            this.comboPanelTripodSize.SelectedIndex = -1;
            this.comboPanelTripodSize.SelectedItem = null;
            this.comboPanelTripodSize.SelectedValue = null;
            this.comboPanelTripodSize.Size = new System.Drawing.Size(400, 24);
            this.comboPanelTripodSize.TabIndex = 2;
            this.comboPanelTripodSize.ValueTranslate = false;
            this.comboPanelTripodSize.Visible = false;
            // 
            // comboPanelHandlingType
            // 
            this.comboPanelHandlingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelHandlingType.LabelText = "comboPanelHandlingType";
            this.comboPanelHandlingType.LabelWidth = 144;
            this.comboPanelHandlingType.LinkedVar = null;
            this.comboPanelHandlingType.Location = new System.Drawing.Point(8, 40);
            this.comboPanelHandlingType.Name = "comboPanelHandlingType";
            this.comboPanelHandlingType.SelectedIndex = -1;
            this.comboPanelHandlingType.SelectedItem = null;
            this.comboPanelHandlingType.SelectedValue = null;
            this.comboPanelHandlingType.Size = new System.Drawing.Size(400, 24);
            this.comboPanelHandlingType.TabIndex = 1;
            // 
            // valuePanelHandlingName
            // 
            this.valuePanelHandlingName.LabelText = "valuePanelHandlingName";
            this.valuePanelHandlingName.LabelWidth = 144;
            this.valuePanelHandlingName.LinkedVar = null;
            this.valuePanelHandlingName.Location = new System.Drawing.Point(8, 16);
            this.valuePanelHandlingName.MaxValue = 0;
            this.valuePanelHandlingName.MinValue = 0;
            this.valuePanelHandlingName.Name = "valuePanelHandlingName";
            this.valuePanelHandlingName.Size = new System.Drawing.Size(398, 24);
            this.valuePanelHandlingName.TabIndex = 0;
            this.valuePanelHandlingName.UnitWidth = 10;
            this.valuePanelHandlingName.ValueText = "";
            this.valuePanelHandlingName.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelHandlingName.ValueTranslate = false;
            // 
            // groupBoxAxesCountBox
            // 
            this.groupBoxAxesCountBox.ComponentsEnabled = true;
            this.groupBoxAxesCountBox.Controls.Add(this.valuePanelTotalAxes);
            this.groupBoxAxesCountBox.Controls.Add(this.valuePanelAuxiliaryAxes);
            this.groupBoxAxesCountBox.Controls.Add(this.valuePanelWristAxes);
            this.groupBoxAxesCountBox.Controls.Add(this.valuePanelMainAxes);
            this.groupBoxAxesCountBox.Location = new System.Drawing.Point(8, 72);
            this.groupBoxAxesCountBox.Name = "groupBoxAxesCountBox";
            this.groupBoxAxesCountBox.Size = new System.Drawing.Size(408, 144);
            this.groupBoxAxesCountBox.TabIndex = 1;
            this.groupBoxAxesCountBox.TabStop = false;
            this.groupBoxAxesCountBox.Text = "groupBoxAxesCountBox";
            this.groupBoxAxesCountBox.TransKey = null;
            // 
            // valuePanelTotalAxes
            // 
            this.valuePanelTotalAxes.Editable = false;
            this.valuePanelTotalAxes.LabelText = "valuePanelTotalAxes";
            this.valuePanelTotalAxes.LabelWidth = 144;
            this.valuePanelTotalAxes.LinkedVar = null;
            this.valuePanelTotalAxes.Location = new System.Drawing.Point(8, 112);
            this.valuePanelTotalAxes.MaxValue = 0;
            this.valuePanelTotalAxes.MinValue = 0;
            this.valuePanelTotalAxes.Name = "valuePanelTotalAxes";
            this.valuePanelTotalAxes.Size = new System.Drawing.Size(218, 24);
            this.valuePanelTotalAxes.TabIndex = 3;
            this.valuePanelTotalAxes.TabStop = false;
            this.valuePanelTotalAxes.UnitWidth = 10;
            this.valuePanelTotalAxes.ValueText = "";
            // 
            // valuePanelAuxiliaryAxes
            // 
            this.valuePanelAuxiliaryAxes.LabelText = "valuePanelAuxiliaryAxes";
            this.valuePanelAuxiliaryAxes.LabelWidth = 144;
            this.valuePanelAuxiliaryAxes.LinkedVar = null;
            this.valuePanelAuxiliaryAxes.Location = new System.Drawing.Point(8, 72);
            this.valuePanelAuxiliaryAxes.MaxValue = 0;
            this.valuePanelAuxiliaryAxes.MinValue = 0;
            this.valuePanelAuxiliaryAxes.Name = "valuePanelAuxiliaryAxes";
            this.valuePanelAuxiliaryAxes.Size = new System.Drawing.Size(218, 24);
            this.valuePanelAuxiliaryAxes.TabIndex = 2;
            this.valuePanelAuxiliaryAxes.UnitWidth = 10;
            this.valuePanelAuxiliaryAxes.ValueText = "";
            // 
            // valuePanelWristAxes
            // 
            this.valuePanelWristAxes.LabelText = "valuePanelWristAxes";
            this.valuePanelWristAxes.LabelWidth = 144;
            this.valuePanelWristAxes.LinkedVar = null;
            this.valuePanelWristAxes.Location = new System.Drawing.Point(8, 48);
            this.valuePanelWristAxes.MaxValue = 0;
            this.valuePanelWristAxes.MinValue = 0;
            this.valuePanelWristAxes.Name = "valuePanelWristAxes";
            this.valuePanelWristAxes.Size = new System.Drawing.Size(218, 24);
            this.valuePanelWristAxes.TabIndex = 1;
            this.valuePanelWristAxes.UnitWidth = 10;
            this.valuePanelWristAxes.ValueText = "";
            // 
            // valuePanelMainAxes
            // 
            this.valuePanelMainAxes.Editable = false;
            this.valuePanelMainAxes.LabelText = "valuePanelMainAxes";
            this.valuePanelMainAxes.LabelWidth = 144;
            this.valuePanelMainAxes.LinkedVar = null;
            this.valuePanelMainAxes.Location = new System.Drawing.Point(8, 24);
            this.valuePanelMainAxes.MaxValue = 0;
            this.valuePanelMainAxes.MinValue = 0;
            this.valuePanelMainAxes.Name = "valuePanelMainAxes";
            this.valuePanelMainAxes.Size = new System.Drawing.Size(218, 24);
            this.valuePanelMainAxes.TabIndex = 0;
            this.valuePanelMainAxes.TabStop = false;
            this.valuePanelMainAxes.UnitWidth = 10;
            this.valuePanelMainAxes.ValueText = "";
            // 
            // indexedPictureBoxKinematics
            // 
            this.indexedPictureBoxKinematics.BackColor = System.Drawing.SystemColors.Window;
            this.indexedPictureBoxKinematics.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.indexedPictureBoxKinematics.Location = new System.Drawing.Point(424, 16);
            this.indexedPictureBoxKinematics.Name = "indexedPictureBoxKinematics";
            this.indexedPictureBoxKinematics.Size = new System.Drawing.Size(250, 200);
            this.indexedPictureBoxKinematics.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.indexedPictureBoxKinematics.TabIndex = 2;
            this.indexedPictureBoxKinematics.TabStop = false;
            // 
            // HandlingPanel
            // 
            this.Controls.Add(this.indexedPictureBoxKinematics);
            this.Controls.Add(this.groupBoxAxesCountBox);
            this.Controls.Add(this.ghostBox1);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "HandlingPanel";
            this.Size = new System.Drawing.Size(1048, 612);
            this.ghostBox1.ResumeLayout(false);
            this.groupBoxAxesCountBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
