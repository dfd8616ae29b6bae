/*
 * Shows the motor's brake lock and unlock delays as two value panels in one group box. The
 * overridden setup methods bind each panel to its brake-control variable and set its time unit,
 * translation key and help bookmark. The CommunicationAdapter property wraps the same two panels
 * for syncing through the upload and download brake-control commands.
 */
using System.Collections.Generic;
using Zallevia.Common.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages.MotorData
{
	public partial class BrakeControlPage : CmmoBaseMainPage
	{
		public BrakeControlPage()
		{
			// Creates the panels, so it must run before any override here dereferences them.
			InitializeComponent();
		}

		public override CommunicationAdapter CommunicationAdapter
		{
			get
			{
				// Every read of this property builds new synchronisation units and a new adapter
				// instance.
				List<SynchronisationUnit> aSynchronisationUnits = new List<SynchronisationUnit>()
				{
					new SynchronisationUnitCmmoBase(valuePanelLockDelay),
					new SynchronisationUnitCmmoBase(valuePanelUnlockDelay)
				};
				return new CommunicationAdapter(Translations.ParameterPageMotorData.ID, new string[] { "UploadBrakeControl" }, new string[] { "DownloadBrakeControl" }, aSynchronisationUnits.ToArray());
			}
		}

        public override bool IsValid()
        {
            // Validity is taken from the whole brake-control variable rather than from each delay
            // separately.
            return Params.CmmoBase.Data.Motor.BrakeControl.GetVar().Valid;
        }

        protected override void SetupDataBinding()
		{
            valuePanelLockDelay.LimitedValueVarLink = Params.CmmoBase.Data.Motor.BrakeControl.LockDelay;
            valuePanelUnlockDelay.LimitedValueVarLink = Params.CmmoBase.Data.Motor.BrakeControl.UnlockDelay;
		}

		protected override void SetupUnitTypes()
		{
			valuePanelLockDelay.UnitType = "Time";
			valuePanelUnlockDelay.UnitType = "Time";
		}

		protected override void SetupTranslations()
		{
			groupBoxBrakeTiming.TranslationKey = Translations.ParameterPageMotorDataBrakeControlBrakeTiming.ID;

			valuePanelLockDelay.LabelTranslationKey = Translations.ParameterPageMotorDataBrakeControlLockDelay.ID;
			valuePanelUnlockDelay.LabelTranslationKey = Translations.ParameterPageMotorDataBrakeControlUnlockDelay.ID;
		}

		protected override void SetupHelp()
		{
			HelpInfo.HelpFile = "BrakeControl";

			// Each panel's bookmark refers into the help file set just above.
			valuePanelLockDelay.Bookmark = "LockDelay";
			valuePanelUnlockDelay.Bookmark = "UnlockDelay";
		}
	}
}
