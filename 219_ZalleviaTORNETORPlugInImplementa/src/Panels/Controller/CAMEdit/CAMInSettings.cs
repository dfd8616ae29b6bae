/*
 * Edits the three cam-in motion values (velocity, acceleration and deceleration) through value
 * panels in one group box. The Setup overrides bind each panel to a parameter variable by full
 * name and assign its unit type, translation key and help bookmark. The communication adapter and
 * the copy and paste members then reuse those bindings and keys. Validity comes from the cam-in
 * settings variable as a whole.
 */
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Forms;
using System.Collections;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Data.Collections;
using Zallevia.EditorSDK.Data.Serializer;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.CAMEdit
{
    public class CamInSettings : CmmpAsMainPage
    {
		private System.ComponentModel.IContainer components;

		public CamInSettings()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#region Designer generated code
		/// <summary>
		/// The three panels stack at y positions 24, 48 and 72 inside the 104-pixel-high group box,
		/// with tab order following that vertical order.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.gBCamInSettings = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.vpDeceleration = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.vpAcceleration = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.vpVelocity = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.gBCamInSettings.SuspendLayout();
			this.SuspendLayout();
			// 
			// gBCamInSettings
			// 
			this.gBCamInSettings.ComponentsEnabled = true;
			this.gBCamInSettings.Controls.Add(this.vpDeceleration);
			this.gBCamInSettings.Controls.Add(this.vpAcceleration);
			this.gBCamInSettings.Controls.Add(this.vpVelocity);
			this.gBCamInSettings.Location = new System.Drawing.Point(8, 8);
			this.gBCamInSettings.Name = "gBCamInSettings";
			this.gBCamInSettings.Size = new System.Drawing.Size(400, 104);
			this.gBCamInSettings.TabIndex = 21;
			this.gBCamInSettings.TabStop = false;
			this.gBCamInSettings.Text = "gBCamInSettings";
			//
			// vpDeceleration
			// 
			this.vpDeceleration.Command = null;
			this.vpDeceleration.LabelText = "vpDeceleration";
			this.vpDeceleration.LabelWidth = 144;
			this.vpDeceleration.LinkedVar = null;
			this.vpDeceleration.Location = new System.Drawing.Point(8, 72);
			this.vpDeceleration.MaxValue = 0;
			this.vpDeceleration.MinValue = 0;
			this.vpDeceleration.Name = "vpDeceleration";
			this.vpDeceleration.Size = new System.Drawing.Size(264, 24);
			this.vpDeceleration.TabIndex = 3;
			this.vpDeceleration.UnitWidth = 56;
			this.vpDeceleration.ValueText = "";
			// 
			// vpAcceleration
			// 
			this.vpAcceleration.Command = null;
			this.vpAcceleration.LabelText = "vpAcceleration";
			this.vpAcceleration.LabelWidth = 144;
			this.vpAcceleration.LinkedVar = null;
			this.vpAcceleration.Location = new System.Drawing.Point(8, 48);
			this.vpAcceleration.MaxValue = 0;
			this.vpAcceleration.MinValue = 0;
			this.vpAcceleration.Name = "vpAcceleration";
			this.vpAcceleration.Size = new System.Drawing.Size(264, 24);
			this.vpAcceleration.TabIndex = 2;
			this.vpAcceleration.UnitWidth = 56;
			this.vpAcceleration.ValueText = "";
			// 
			// vpVelocity
			// 
			this.vpVelocity.Command = null;
			this.vpVelocity.LabelText = "vpVelocity";
			this.vpVelocity.LabelWidth = 144;
			this.vpVelocity.LinkedVar = null;
			this.vpVelocity.Location = new System.Drawing.Point(8, 24);
			this.vpVelocity.MaxValue = 0;
			this.vpVelocity.MinValue = 0;
			this.vpVelocity.Name = "vpVelocity";
			this.vpVelocity.Size = new System.Drawing.Size(264, 24);
			this.vpVelocity.TabIndex = 1;
			this.vpVelocity.UnitWidth = 56;
			this.vpVelocity.ValueText = "";
			// 
			// CamInSettings
			// 
			this.Controls.Add(this.gBCamInSettings);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = null;
			this.Name = "CamInSettings";
			this.Size = new System.Drawing.Size(1098, 653);
			this.gBCamInSettings.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		protected override void SetupDataBinding()
        {
            // Bindings are full-name strings, and the copy and paste members below repeat the same
            // names, so a change to one binding must be made in both places.
            this.vpVelocity.ValueVar     = Params.CamMotionPlanData.CamInSettings.CamInVelocity.FullName;
            this.vpAcceleration.ValueVar = Params.CamMotionPlanData.CamInSettings.CamInAcceleration.FullName;
            this.vpDeceleration.ValueVar = Params.CamMotionPlanData.CamInSettings.CamInDeceleration.FullName;
        }

        protected override void SetupUnitTypes()
        {
            // Deceleration shares the Acceleration unit type, matching the unit strings given to
            // the synchronisation units in CommunicationAdapter.
            this.vpVelocity.UnitType     = "Velocity";
            this.vpAcceleration.UnitType = "Acceleration";
            this.vpDeceleration.UnitType = "Acceleration";
        }

        protected override void SetupTranslations()
        {
            this.gBCamInSettings.TranslationKey   = Translations.CamInParameter.ID;
            this.vpVelocity.LabelTranslationKey   = Translations.CamInVelocity.ID;
            this.vpAcceleration.LabelTranslationKey = Translations.CamInAcceleration.ID;
            this.vpDeceleration.LabelTranslationKey = Translations.CamInDeceleration.ID;
        }

        protected override void SetupHelp()
        {
            // The help file is named after the runtime type. Each panel's bookmark is copied from
            // its label key at call time, so it reflects whatever key was set before this method
            // runs.
            this.HelpInfo.HelpFile         = this.GetType().Name;
            this.vpVelocity.HelpInfo.Bookmark = this.vpVelocity.LabelTranslationKey;
            this.vpAcceleration.HelpInfo.Bookmark = this.vpAcceleration.LabelTranslationKey;
            this.vpDeceleration.HelpInfo.Bookmark = this.vpDeceleration.LabelTranslationKey;
        }

        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                // A new adapter is built on every read from the panels' current label keys and
                // bound variable names, so it reflects the state left by the data binding and
                // translation setup.
                ArrayList units = new ArrayList();

                units.Add(new SynchronisationUnit(vpVelocity.LabelTranslationKey, vpVelocity.ValueVar, "Velocity"));
                units.Add(new SynchronisationUnit(vpAcceleration.LabelTranslationKey, vpAcceleration.ValueVar, "Acceleration"));
                units.Add(new SynchronisationUnit(vpDeceleration.LabelTranslationKey, vpDeceleration.ValueVar, "Acceleration"));

                // The adapter is labelled with the cam-disc tree view key and names exactly one
                // upload page and one download page.
                return new CommunicationAdapter(Translations.TreeViewCamDisc.ID,
                    new string[] { "UploadPageCamInSettings" },
                    new string[] { "DownloadPageCamInSettings" },
                    (SynchronisationUnit[])units.ToArray(typeof(SynchronisationUnit)));
            }
        }

        public override bool IsValid()
        {
            // Validity is taken from the parent cam-in settings variable, not checked separately
            // for each of the three values.
            return Params.CamMotionPlanData.CamInSettings.GetVar().Valid;
        }

        //---------------------------Copy&Paste---------------------------
        //
        public override CopyPasteVariable[] GetCopyVariables()
        {
            ArrayList list = new ArrayList();

            // Each entry passes the same full name as both of its arguments.
            list.Add(new CopyPasteVariable(Params.CamMotionPlanData.CamInSettings.CamInVelocity.FullName, Params.CamMotionPlanData.CamInSettings.CamInVelocity.FullName));
            list.Add(new CopyPasteVariable(Params.CamMotionPlanData.CamInSettings.CamInAcceleration.FullName, Params.CamMotionPlanData.CamInSettings.CamInAcceleration.FullName));
            list.Add(new CopyPasteVariable(Params.CamMotionPlanData.CamInSettings.CamInDeceleration.FullName, Params.CamMotionPlanData.CamInSettings.CamInDeceleration.FullName));

            return (CopyPasteVariable[])list.ToArray(typeof( CopyPasteVariable ));
        }

        public override void PasteVariables(CopyPasteVariable[] pastedVariables)
        {
            // Nothing is pasted unless the base check accepts the pasted set. Otherwise the value
            // map is built first, and the three values are written in a fixed order.
            if (!IsPastePossible(pastedVariables))
            {
                return;
            }

            SetupCopyPasteValueMap(pastedVariables);
            PasteValueIntoVariable(Params.CamMotionPlanData.CamInSettings.CamInVelocity.FullName);
            PasteValueIntoVariable(Params.CamMotionPlanData.CamInSettings.CamInAcceleration.FullName);
            PasteValueIntoVariable(Params.CamMotionPlanData.CamInSettings.CamInDeceleration.FullName);
        }

        private Zallevia.EditorSDK.Forms.GroupBox gBCamInSettings;
        private Zallevia.EditorSDK.Forms.ValuePanel vpAcceleration;
        private Zallevia.EditorSDK.Forms.ValuePanel vpVelocity;
        private ValuePanel vpDeceleration;
    }
}
