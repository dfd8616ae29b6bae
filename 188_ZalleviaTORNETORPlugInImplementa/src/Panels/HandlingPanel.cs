/*
 * Binds the controls of a handling setup page to the Cmxr handling parameters and keeps the page's
 * layout in step with the chosen handling type. InitSP binds each control by assigning a
 * parameter's FullName to its ValueVar, sets the translation keys and help bookmarks, subscribes
 * to changes of the handling type and the orientation, and then runs the update sequence.
 * HandlingType_ValueChanged runs the same sequence again each time the type changes. Each update
 * method switches on HandlingType to pick the kinematic-size variable and filter, which of the
 * overlapping controls are shown, the picture and the layout of the axis counters. Orientation
 * passes both ways between the horizontal radio button and a boolean parameter, and CleanupSP
 * removes both subscriptions.
 */
using System;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMXR;
using CMXRC2CMXRC2T = Zallevia.TORNETOR.PlugInImplementation.CMXR.CMXRC2VarsT;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Dialogs;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using System.Reflection;
using System.Drawing;
using Zallevia.EditorSDK.CodeGeneration;
using System.CodeDom;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels {
  public partial class HandlingPanel : CmxrMainPage {
    public HandlingPanel() {
      // The help file is named after the runtime type, so this page looks up help under the name
      // "HandlingPanel".
      InitializeComponent();
      //s1 Help Editor
      // 1.17.0.1
      HelpInfo.HelpFile = this.GetType().Name;
    }

    #region Ereignisbehandlung für das Initialisieren und das Beenden des Main-Page
    
    protected override void InitSP() {
      base.InitSP();

      this.valuePanelHandlingName.ValueVar = this.Params.Cmxr.Handling.HandlingName.FullName;
      this.comboPanelHandlingType.ValueVar = this.Params.Cmxr.Handling.HandlingType.FullName;

      this.valuePanelWristAxes.ValueVar = this.Params.Cmxr.Handling.WristAxesCount.FullName;
      this.valuePanelMainAxes.ValueVar = this.Params.Cmxr.Handling.KinematicAxesCount.FullName;

      this.comboPanelTripodSize.ValueVar = this.Params.Cmxr.Handling.TripodSize.FullName;

      this.valuePanelAuxiliaryAxes.ValueVar = this.Params.Cmxr.Handling.AuxiliaryAxesCount.FullName;
      this.valuePanelTotalAxes.ValueVar = this.Params.Cmxr.Handling.TotalAxesCount.FullName;

      // This first binds the kinematic size to the Exch variable for every type; UpdateBinding at
      // the end of InitSP rebinds it to the Exct variable when the type is Tgantry.
      this.comboPanelKinematicSize.ValueVar = this.Params.Cmxr.Handling.KinematicSizeExch.FullName;

      // Both buttons are set from one boolean, so exactly one is checked. Setting the horizontal
      // button fires its CheckedChanged handler, which writes back only when the values differ, so
      // no loop occurs.
      this.radioBtnKinematicOrientationHorizontal.Checked = this.Params.Cmxr.Handling.KinematicOrientationIsHorizontal.Value;
      this.radioBtnKinematicOrientationVertical.Checked = !this.Params.Cmxr.Handling.KinematicOrientationIsHorizontal.Value;

      #region Übersetzung der Steuerelemente des Main-Page-Panels 

      this.valuePanelHandlingName.LabelTranslationKey  = Translations.HandlingTypeHandlingName.ID;
      this.comboPanelHandlingType.LabelTranslationKey  = Translations.HandlingTypeHandlingType.ID;
      this.groupBoxAxesCountBox.TranslationKey         = Translations.HandlingTypeNumberOfAxes.ID;
      this.valuePanelWristAxes.LabelTranslationKey     = Translations.HandlingTypeWristAxes.ID;
      this.valuePanelMainAxes.LabelTranslationKey      = Translations.HandlingTypeKinematicAxes.ID;
      this.comboPanelTripodSize.LabelTranslationKey    = Translations.HandlingTypeTripodSize.ID;
      this.valuePanelAuxiliaryAxes.LabelTranslationKey = Translations.HandlingTypeAuxiliaryAxes.ID;
      this.valuePanelTotalAxes.LabelTranslationKey     = Translations.HandlingTypeTotalAxes.ID;

      this.comboPanelKinematicSize.LabelTranslationKey = Translations.HandlingTypeKinematicSize.ID;

      this.radioBtnKinematicOrientationHorizontal.TranslationKey = Translations.HandlingTypeKinematicOrientationHorizontal.ID;
      this.radioBtnKinematicOrientationVertical.TranslationKey = Translations.HandlingTypeKinematicOrientationVertical.ID;

      //s1 Help Editor
      // 1.17.0.1
      this.valuePanelHandlingName.HelpInfo.Bookmark = Translations.HandlingTypeHandlingName.ID;
      this.comboPanelHandlingType.HelpInfo.Bookmark = Translations.HandlingTypeHandlingType.ID;
      this.valuePanelWristAxes.HelpInfo.Bookmark = Translations.HandlingTypeWristAxes.ID;
      this.valuePanelMainAxes.HelpInfo.Bookmark = Translations.HandlingTypeKinematicAxes.ID;
      this.comboPanelTripodSize.HelpInfo.Bookmark = Translations.HandlingTypeTripodSize.ID;
      this.valuePanelAuxiliaryAxes.HelpInfo.Bookmark = Translations.HandlingTypeAuxiliaryAxes.ID;
      this.valuePanelTotalAxes.HelpInfo.Bookmark = Translations.HandlingTypeTotalAxes.ID;
      this.comboPanelKinematicSize.HelpInfo.Bookmark = Translations.HandlingTypeKinematicSize.ID;
      this.radioBtnKinematicOrientationHorizontal.HelpInfo.Bookmark = Translations.HandlingTypeKinematicOrientationHorizontal.ID;
      this.radioBtnKinematicOrientationVertical.HelpInfo.Bookmark = Translations.HandlingTypeKinematicOrientationVertical.ID;
      
      #endregion

      // Each subscription must be matched by a removal in CleanupSP; otherwise the parameter
      // events would still call into this page after cleanup.
      this.Params.Cmxr.Handling.HandlingType.ValueChanged += 
        new EventHandler(this.HandlingType_ValueChanged);

      this.Params.Cmxr.Handling.KinematicOrientationIsHorizontal.ValueChanged += 
        new EventHandler(this.Orientation_ValueChanged);

      // This is the same sequence that HandlingType_ValueChanged runs, so a freshly opened page
      // matches the state a type change would produce.
      this.UpdateBinding();
      this.UpdateTripodSizeVisibility();
      this.UpdateKinematicSizeVisibility();
      this.UpdateKinematicSizeRadioBtnVisibility();
      this.UpdateGantryControlVisibility();
      this.UpdateKinematicsPicture();
      this.UpdateCounterBoxesVisibility();
    }

    /*m2------------------------------------------------------------------*/
    private void Orientation_ValueChanged(object sender, EventArgs e) {
      // The radios and the picture are resynced from the parameter whatever changed it. Only the
      // H-gantry pictures depend on orientation.
      this.radioBtnKinematicOrientationHorizontal.Checked = this.Params.Cmxr.Handling.KinematicOrientationIsHorizontal.Value;
      this.radioBtnKinematicOrientationVertical.Checked = !this.Params.Cmxr.Handling.KinematicOrientationIsHorizontal.Value;
      this.UpdateKinematicsPicture();
    }

    protected override void CleanupSP() {
      // A new delegate with the same target and method compares equal to the one added in InitSP,
      // so this removes that subscription.
      this.Params.Cmxr.Handling.HandlingType.ValueChanged -=
        new EventHandler(this.HandlingType_ValueChanged);

      this.Params.Cmxr.Handling.KinematicOrientationIsHorizontal.ValueChanged -=
        new EventHandler(this.Orientation_ValueChanged);

      base.CleanupSP();
    }
    #endregion

    #region öffentliche Methoden

    /*m2------------------------------------------------------------------*/
    public override bool IsValid() {
      // Validity is taken from the whole Handling variable's Valid flag, not from the individual
      // controls.
      return this.Params.Cmxr.Handling.GetVar().Valid;
    }
  
    /*m2------------------------------------------------------------------*/
    public override void OnSelection() {
      base.OnSelection();

      // UpdateGantryControlVisibility leaves at most one gantry control visible, so each time the
      // page is selected only the control on screen recalculates its parameters. When the type is
      // not a gantry, neither control recalculates.
      if (this.tGantryUserControl1.Visible) {
        this.tGantryUserControl1.CalculateTGantryParameters(this, EventArgs.Empty);
      }
      else if (this.hGantryControl1.Visible) {
        this.hGantryControl1.CalculateHGantryParameters(this, EventArgs.Empty);
      }
    }
    #endregion

    /*m2------------------------------------------------------------------*/
    private void HandlingType_ValueChanged(object sender, EventArgs e) {
      // Every part of the page depends on the type, so the full refresh runs here rather than only
      // the pieces that changed.
      this.UpdateBinding();
      this.UpdateTripodSizeVisibility();
      this.UpdateKinematicSizeVisibility();
      this.UpdateKinematicSizeRadioBtnVisibility();
      this.UpdateGantryControlVisibility();
      this.UpdateKinematicsPicture();
      this.UpdateCounterBoxesVisibility();
    }
 
    /*m1------------------------------------------------------------------*/
    private void UpdateBinding() {
      // The kinematic-size combo is shared between gantry kinds. For example, Tgantry binds it to
      // KinematicSizeExct with the Exct filter, while both H-gantry types and every other type use
      // KinematicSizeExch. A new filter instance is created on each call.
      switch (this.Params.Cmxr.Handling.HandlingType.Value) {
        case CMXRC2CMXRC2T.HandlingTypeEnum.HgantryWithoutZAxis:
        case CMXRC2CMXRC2T.HandlingTypeEnum.HgantryWithZAxis:
          this.comboPanelKinematicSize.ValueVar = this.Params.Cmxr.Handling.KinematicSizeExch.FullName;
          this.comboPanelKinematicSize.ComboBoxFilter = new KinematicSizeExchComboBoxFilter();
          break;

        case CMXRC2CMXRC2T.HandlingTypeEnum.Tgantry:
          this.comboPanelKinematicSize.ValueVar = this.Params.Cmxr.Handling.KinematicSizeExct.FullName;
          this.comboPanelKinematicSize.ComboBoxFilter = new KinematicSizeExctComboBoxFilter();
          break;

        default:
          this.comboPanelKinematicSize.ValueVar = this.Params.Cmxr.Handling.KinematicSizeExch.FullName;
          this.comboPanelKinematicSize.ComboBoxFilter = new KinematicSizeExchComboBoxFilter();
          break;
      }
    }

    /*m1------------------------------------------------------------------*/
    private void UpdateKinematicsPicture() {
      // The previous bitmap is disposed before it is replaced, so repeated type or orientation
      // changes do not pile up undisposed images.
      if (this.indexedPictureBoxKinematics.Image != null) {
        this.indexedPictureBoxKinematics.Image.Dispose();
        this.indexedPictureBoxKinematics.Image = null;
      }

      // Lade Grafik:
      String resourceFileName = null;

      switch (this.Params.Cmxr.Handling.HandlingType.Value) {
        case CMXRC2CMXRC2T.HandlingTypeEnum.TwoAxesPlaneXY:
          resourceFileName = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Kinematics.XY.bmp";
          break;

        case CMXRC2CMXRC2T.HandlingTypeEnum.TwoAxesLinesXZ:
          resourceFileName = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Kinematics.XZ.bmp";
          break;

        case CMXRC2CMXRC2T.HandlingTypeEnum.TwoAxesLinesYZ:
          resourceFileName = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Kinematics.YZ.bmp";
          break;

        case CMXRC2CMXRC2T.HandlingTypeEnum.ThreeAxesCube:
          resourceFileName = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Kinematics.XYZ.bmp";
          break;

        case CMXRC2CMXRC2T.HandlingTypeEnum.HgantryWithoutZAxis:
          // For the H-gantry types the orientation flag chooses between the horizontal and the
          // vertical picture; the other types ignore orientation.
          if (this.Params.Cmxr.Handling.KinematicOrientationIsHorizontal.Value) {
            resourceFileName = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Kinematics.EXCH_hort_HPortalWithoutZAxis.BMP";
          }
          else if (!this.Params.Cmxr.Handling.KinematicOrientationIsHorizontal.Value) {
            resourceFileName = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Kinematics.EXCH_vert_HPortalWithout_ZAxis.BMP";
          }
          break;

        case CMXRC2CMXRC2T.HandlingTypeEnum.HgantryWithZAxis:
          if (this.Params.Cmxr.Handling.KinematicOrientationIsHorizontal.Value) {
            resourceFileName = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Kinematics.EXCH_hort_HPortalWith_ZAxis.BMP";
          }
          else if (!this.Params.Cmxr.Handling.KinematicOrientationIsHorizontal.Value) {
            resourceFileName = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Kinematics.EXCH_vert_HPortalWithZAxis.BMP";
          }
          break;

        case CMXRC2CMXRC2T.HandlingTypeEnum.Tgantry:
          resourceFileName = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Kinematics.EXCT_TPortal.BMP";
          break;

        case CMXRC2CMXRC2T.HandlingTypeEnum.Tripod:
          resourceFileName = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Kinematics.Tripod.bmp";
          break;

        // Interpolated and any type not listed above share this picture.
        default:
          resourceFileName = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Kinematics.Interpolated.bmp";
          break;
      }

      // The names are manifest resource names of this assembly. If a name has no match,
      // GetManifestResourceStream returns null and Image.FromStream throws, so any renamed
      // resource must be renamed here as well.
      this.indexedPictureBoxKinematics.Image = Image.FromStream(
        Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceFileName));
    }

    /*m1------------------------------------------------------------------*/
    private void UpdateTripodSizeVisibility() {
      // The tripod combo sits at the same location as the kinematic-size combo. Together with
      // UpdateKinematicSizeVisibility this makes sure at most one of them is visible: Tripod shows
      // only this combo, and the gantry types show only the kinematic-size combo.
      switch (this.Params.Cmxr.Handling.HandlingType.Value) {
        case CMXRC2CMXRC2T.HandlingTypeEnum.Tripod:
          this.comboPanelTripodSize.Visible = true;
          break;

        default:
          this.comboPanelTripodSize.Visible = false;
          break;
      }
    }

    /*m1------------------------------------------------------------------*/
    private void UpdateKinematicSizeVisibility() {
      // Only the three gantry types show the kinematic-size combo, which matches the variables
      // that UpdateBinding assigns for them.
      switch (this.Params.Cmxr.Handling.HandlingType.Value) {
        case CMXRC2CMXRC2T.HandlingTypeEnum.HgantryWithoutZAxis:
        case CMXRC2CMXRC2T.HandlingTypeEnum.HgantryWithZAxis:
        case CMXRC2CMXRC2T.HandlingTypeEnum.Tgantry:
          this.comboPanelKinematicSize.Visible = true;
          break;

        default:
          this.comboPanelKinematicSize.Visible = false;
          break;
      }
    }

    /*m1------------------------------------------------------------------*/
    private void UpdateKinematicSizeRadioBtnVisibility() {
      // The orientation buttons are shown only for the two H-gantry types, the same types whose
      // picture depends on orientation.
      switch (this.Params.Cmxr.Handling.HandlingType.Value) {
        case CMXRC2CMXRC2T.HandlingTypeEnum.HgantryWithoutZAxis:
        case CMXRC2CMXRC2T.HandlingTypeEnum.HgantryWithZAxis:
          this.radioBtnKinematicOrientationHorizontal.Visible = true;
          this.radioBtnKinematicOrientationVertical.Visible = true;
          break;

        default:
          this.radioBtnKinematicOrientationHorizontal.Visible = false;
          this.radioBtnKinematicOrientationVertical.Visible = false;
          break;
      }
    }

    /*m1------------------------------------------------------------------*/
    private void UpdateGantryControlVisibility() {
      // Both gantry controls occupy the same spot at (8, 259), so this switch shows exactly one of
      // them for a gantry type and neither for any other type.
      switch (this.Params.Cmxr.Handling.HandlingType.Value) {
        case CMXRC2CMXRC2T.HandlingTypeEnum.HgantryWithoutZAxis:
        case CMXRC2CMXRC2T.HandlingTypeEnum.HgantryWithZAxis:
          this.hGantryControl1.Visible = true;
          this.tGantryUserControl1.Visible = false;
          break;

        case CMXRC2CMXRC2T.HandlingTypeEnum.Tgantry:
          this.tGantryUserControl1.Visible = true;
          this.hGantryControl1.Visible = false;
          break;

        default:
          this.hGantryControl1.Visible = false;
          this.tGantryUserControl1.Visible = false;
          break;
      }
    }

    /*m1------------------------------------------------------------------*/
    private void UpdateCounterBoxesVisibility() {
      switch (this.Params.Cmxr.Handling.HandlingType.Value) {
        case CMXRC2CMXRC2T.HandlingTypeEnum.Interpolated:
          // For Interpolated the user types the main axis count directly. The other three counters
          // are hidden, and the box shrinks to just below the main panel: 24 + 24 + 8 = 56.
          this.valuePanelMainAxes.Editable = true;
          this.valuePanelWristAxes.Visible = false;
          this.valuePanelAuxiliaryAxes.Visible = false;
          this.valuePanelTotalAxes.Visible = false;

          this.groupBoxAxesCountBox.Height =
            this.valuePanelMainAxes.Location.Y + 
            this.valuePanelMainAxes.Height + 8;
          break;

        default:
          // For every other type the main count is read-only and all four counters show. The box
          // height becomes the bottom of the total panel plus a margin: 110 + 24 + 8 = 142.
          this.valuePanelMainAxes.Editable = false;
          this.valuePanelWristAxes.Visible = true;
          this.valuePanelAuxiliaryAxes.Visible = true;
          this.valuePanelTotalAxes.Visible = true;

          this.groupBoxAxesCountBox.Height =
            this.valuePanelTotalAxes.Location.Y + 
            this.valuePanelTotalAxes.Height + 8;
          break;
      }
    }

    #region Ereignisbehandlung für Copy und Paste
    
    /*m2------------------------------------------------------------------*/
    public override CopyPasteVariable[] GetCopyVariables() {
      // This page offers no variables to copy, so callers receive null rather than an array.
      return null;
    }
    
    /*m2------------------------------------------------------------------*/
    public override void PasteVariables(CopyPasteVariable[] pastedVariables) {

    }
    #endregion

    /*m2------------------------------------------------------------------*/
    private void radioBtnKinematicOrientationHorizontal_CheckedChanged(object sender, EventArgs e) {
      // Only the horizontal button has this handler, and checking the vertical button unchecks the
      // horizontal one, so both user choices arrive here. For example, with the parameter true, a
      // click on vertical gives Checked false, which differs from the parameter, so the parameter
      // becomes false. Orientation_ValueChanged then resyncs both buttons, and because the values
      // now match, nothing more is written.
      if (((Zallevia.EditorSDK.Forms.RadioButton)sender).Checked !=
          this.Params.Cmxr.Handling.KinematicOrientationIsHorizontal.Value) {
        this.Params.Cmxr.Handling.KinematicOrientationIsHorizontal.Value =
          !this.Params.Cmxr.Handling.KinematicOrientationIsHorizontal.Value;
      }
    }
  } // Class HandlingPanel
} // Namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
