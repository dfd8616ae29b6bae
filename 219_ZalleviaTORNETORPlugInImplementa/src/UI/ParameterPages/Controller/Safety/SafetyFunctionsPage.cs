/*
 * Shows the live state of seven drive safety functions as rows of a label and an LED, where each
 * row's text, colour and blinking follow one status parameter and the device's online flag.
 * Selecting the page subscribes handlers to the online flag and to every status parameter and then
 * paints each row once; deselection and cleanup remove those subscriptions. A status handler maps
 * the current status to a translation key and LED colour, and for the requested state attaches
 * that row's toggle handler to one shared 500 ms timer so the row blinks. The toggle handler flips
 * the LED on each tick while online and detaches itself once the device is offline.
 */
using System;
using System.Windows.Forms;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Data.Common;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.ParameterPages.Controller.Safety
{
	/// <summary>
	/// This class implements the safety functions parameter tab page.
	/// </summary>
	public partial class SafetyFunctionsPage : BaseSafetyPage
	{
		#region Constructor

		/// <summary>
		/// Initializes an instance of this class
		/// </summary>
		public SafetyFunctionsPage()
		{
			// The designer code declares ledStateControlTimer but never assigns it, so the timer
			// has to be created here before any handler can be attached to its Elapsed event.
			InitializeComponent();

			// Ticks every 500 ms and stays enabled for the page's lifetime. Blinking is controlled
			// only by which handlers are attached to Elapsed, never by starting or stopping the
			// timer. The page is the SynchronizingObject, so Elapsed is raised on the UI thread.
			this.ledStateControlTimer = new System.Timers.Timer(500);
			this.ledStateControlTimer.SynchronizingObject = this;
			// The timer runs from construction on, but while no row handler is attached, its ticks
			// call nothing on this page.
			this.ledStateControlTimer.Enabled = true;

			SafetyRelated = true;
		}

		#endregion

		#region Interface

		/// <summary>
		/// OnSelection event handler. Called when this node is selected.
		/// </summary>
		public override void OnSelection()
		{
			// Subscribing first means every later status change reaches a handler; the full
			// repaint then shows the values already present at selection time, which no change
			// event would report.
			RegisterEventHandlers();

			UpdateAllLedStateControls();
		}

		/// <summary>
		/// OnDeselection event handler. Called when this node change the focus to another node.
		/// </summary>
		public override void OnDeselection()
		{
			// Only the parameter subscriptions are removed here; any blink handler still attached
			// to the timer stays attached and keeps toggling its LED until a status update or
			// ToggleLed removes it.
			DeregisterEventHandlers();
		}

		#endregion

		#region Implementation of abstract methods

		/// <summary>
		/// Clean up the resources
		/// </summary>
		protected override void CleanupSP()
		{
			// Removing the subscriptions means the Params events no longer hold delegates that
			// point at this page. If the page was never selected, the removals find nothing to
			// remove and have no effect.
			DeregisterEventHandlers();

			base.CleanupSP();
		}

		/// <summary>
		/// Assembles dynamic translation keys
		/// </summary>
		protected override void SetupTranslations()
		{
			// groupBoxSafetyFunctions
			this.groupBoxSafetyFunctions.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.SafetyFunctionsPage.Text.StatesTitle";

			// labelStateSTO
			this.labelStateSTO.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.SafetyFunctionsPage.Text.States.STO";
			// ledStateControlStateSTO
			this.ledStateControlStateSTO.LabelTranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.SafetyFunctionsPage.Text.FunctionsStatus.Undefined";

			// labelStateSS1
			this.labelStateSS1.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.SafetyFunctionsPage.Text.States.SS1";
			// ledStateControlStateSS1
			this.ledStateControlStateSS1.LabelTranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.SafetyFunctionsPage.Text.FunctionsStatus.Undefined";

			// labelStateSS2
			this.labelStateSS2.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.SafetyFunctionsPage.Text.States.SS2";
			// ledStateControlStateSS2
			this.ledStateControlStateSS2.LabelTranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.SafetyFunctionsPage.Text.FunctionsStatus.Undefined";

			// labelStateSOS
			this.labelStateSOS.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.SafetyFunctionsPage.Text.States.SOS";
			// ledStateControlStateSOS
			this.ledStateControlStateSOS.LabelTranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.SafetyFunctionsPage.Text.FunctionsStatus.Undefined";

			// labelStateSSR
			this.labelStateSSR.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.SafetyFunctionsPage.Text.States.SSR";
			// ledStateControlStateSSR
			this.ledStateControlStateSSR.LabelTranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.SafetyFunctionsPage.Text.FunctionsStatus.Undefined";

			// labelStateSTM
			this.labelStateSTM.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.SafetyFunctionsPage.Text.States.STM";
			// ledStateControlStateSTM
			this.ledStateControlStateSTM.LabelTranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.SafetyFunctionsPage.Text.FunctionsStatus.Undefined";

			// labelStateSLI
			this.labelStateSLI.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.SafetyFunctionsPage.Text.States.SLI";
			// ledStateControlStateSLI
			this.ledStateControlStateSLI.LabelTranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.SafetyFunctionsPage.Text.FunctionsStatus.Undefined";
		}

		#endregion

		#region Design events

		/// <summary>
		/// Each status handler ignores sender and args and re-reads the current status value,
		/// because it is attached both to the online flag and to its own status parameter and
		/// either event needs the same repaint. It passes its own row's toggle handler, so only
		/// that row can be set blinking.
		/// </summary>
		private void StoStatus_ValueChanged(object sender, EventArgs e)
		{
			UpdateSafetyLedStateControl(ref this.ledStateControlStateSTO, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionStoStatus.Value, StoLed_ValueChanged, ref this.ledStateControlTimer);
		}

		private void Ss1Status_ValueChanged(object sender, EventArgs e)
		{
			UpdateSafetyLedStateControl(ref this.ledStateControlStateSS1, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionSs1Status.Value, Ss1Led_ValueChanged, ref this.ledStateControlTimer);
		}

		private void Ss2Status_ValueChanged(object sender, EventArgs e)
		{
			UpdateSafetyLedStateControl(ref this.ledStateControlStateSS2, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionSs2Status.Value, Ss2Led_ValueChanged, ref this.ledStateControlTimer);
		}

		private void SosStatus_ValueChanged(object sender, EventArgs e)
		{
			UpdateSafetyLedStateControl(ref this.ledStateControlStateSOS, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionSosStatus.Value, SosLed_ValueChanged, ref this.ledStateControlTimer);
		}

		private void SsrStatus_ValueChanged(object sender, EventArgs e)
		{
			UpdateSafetyLedStateControl(ref this.ledStateControlStateSSR, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionSsrStatus.Value, SsrLed_ValueChanged, ref this.ledStateControlTimer);
		}

		private void StmStatus_ValueChanged(object sender, EventArgs e)
		{
			UpdateSafetyLedStateControl(ref this.ledStateControlStateSTM, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionStmStatus.Value, StmLed_ValueChanged, ref this.ledStateControlTimer);
		}

		private void SliStatus_ValueChanged(object sender, EventArgs e)
		{
			UpdateSafetyLedStateControl(ref this.ledStateControlStateSLI, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionSliStatus.Value, SliLed_ValueChanged, ref this.ledStateControlTimer);
		}

		/// <summary>
		/// Each LED handler serves as an Elapsed handler on the shared timer (ElapsedEventArgs
		/// derives from EventArgs, so the method group converts to ElapsedEventHandler) and also as
		/// an online-flag handler. On an online change it runs before the matching status handler
		/// when the event invokes handlers in the order they were added, so the status handler sets
		/// the final LED state.
		/// </summary>
		private void StoLed_ValueChanged(object sender, EventArgs e)
		{
			ToggleLed(ref this.ledStateControlTimer, StoLed_ValueChanged, ref this.ledStateControlStateSTO);
		}

		private void Ss1Led_ValueChanged(object sender, EventArgs e)
		{
			ToggleLed(ref this.ledStateControlTimer, Ss1Led_ValueChanged, ref this.ledStateControlStateSS1);
		}

		private void Ss2Led_ValueChanged(object sender, EventArgs e)
		{
			ToggleLed(ref this.ledStateControlTimer, Ss2Led_ValueChanged, ref this.ledStateControlStateSS2);
		}

		private void SosLed_ValueChanged(object sender, EventArgs e)
		{
			ToggleLed(ref this.ledStateControlTimer, SosLed_ValueChanged, ref this.ledStateControlStateSOS);
		}

		private void SsrLed_ValueChanged(object sender, EventArgs e)
		{
			ToggleLed(ref this.ledStateControlTimer, SsrLed_ValueChanged, ref this.ledStateControlStateSSR);
		}

		private void StmLed_ValueChanged(object sender, EventArgs e)
		{
			ToggleLed(ref this.ledStateControlTimer, StmLed_ValueChanged, ref this.ledStateControlStateSTM);
		}

		private void SliLed_ValueChanged(object sender, EventArgs e)
		{
			ToggleLed(ref this.ledStateControlTimer, SliLed_ValueChanged, ref this.ledStateControlStateSLI);
		}
		#endregion

		#region Helpers

		/// <summary>
		/// The ref parameters alias the page's fields; the method only changes members of the
		/// objects and never reassigns the references. While online the status picks the label key
		/// and colour, and only FunctionRequested leaves the toggle handler attached. While offline
		/// the status value is ignored, so even FunctionViolated shows as Undefined.
		/// </summary>
		private void UpdateSafetyLedStateControl(ref LEDStateControl ledControl, CMMPASVarsT.SafetyFunctionStatusEnum controlState, System.Timers.ElapsedEventHandler ledEventHandler, ref System.Timers.Timer ledTimer)
		{
			if (Params.Drives.Device.Status.Online.Value)
			{
				switch (controlState)
				{
					// Steady green-style success colour. Detaching the toggle handler ends any
					// blinking left over from an earlier FunctionRequested state.
					case CMMPASVarsT.SafetyFunctionStatusEnum.NormalOperation:
						ledControl.LabelTranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.SafetyFunctionsPage.Text.FunctionsStatus.Normal";
						// Switching the LED off, setting the colour and switching it on again
						// leaves the LED lit in the new colour, whatever phase a previous blink
						// had left it in.
						ledControl.LEDOnOff = false;
						ledControl.LEDColor = LedColorType.SuccessAndOn;
						ledControl.LEDOnOff = true;
						ledTimer.Elapsed -= ledEventHandler;
						break;
					case CMMPASVarsT.SafetyFunctionStatusEnum.FunctionRequested:
						ledControl.LabelTranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.SafetyFunctionsPage.Text.FunctionsStatus.Requested";
						ledControl.LEDOnOff = false;
						ledControl.LEDColor = LedColorType.WarningAndOn;
						ledControl.LEDOnOff = true;
						ledTimer.Elapsed -= ledEventHandler;
						// Removing before adding keeps at most one copy of the handler on Elapsed,
						// since removing a delegate that is not attached does nothing. Two copies
						// would flip the LED twice per tick and cancel the blink. With one copy,
						// the LED stays on or off for 500 ms after each tick, one full blink per
						// second.
						ledTimer.Elapsed += ledEventHandler;
						break;
					// Same warning colour as FunctionRequested but steady, so blinking is the only
					// visible difference between the two states.
					case CMMPASVarsT.SafetyFunctionStatusEnum.FunctionReached:
						ledControl.LabelTranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.SafetyFunctionsPage.Text.FunctionsStatus.Reached";
						ledControl.LEDOnOff = false;
						ledControl.LEDColor = LedColorType.WarningAndOn;
						ledControl.LEDOnOff = true;
						ledTimer.Elapsed -= ledEventHandler;
						break;
					case CMMPASVarsT.SafetyFunctionStatusEnum.FunctionViolated:
						ledControl.LabelTranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.SafetyFunctionsPage.Text.FunctionsStatus.Violated";
						ledControl.LEDOnOff = false;
						ledControl.LEDColor = LedColorType.ErrorAndOn;
						ledControl.LEDOnOff = true;
						ledTimer.Elapsed -= ledEventHandler;
						break;
					// Any other value, including one outside the named members, shows the
					// Undefined text with the invisible colour.
					default:
						ledControl.LabelTranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.SafetyFunctionsPage.Text.FunctionsStatus.Undefined";
						ledControl.LEDOnOff = false;
						ledControl.LEDColor = LedColorType.InvisibleAndOn;
						ledControl.LEDOnOff = true;
						ledTimer.Elapsed -= ledEventHandler;
						break;
				}
			}
			else
			{
				// The offline state leaves the row unlit, with the invisible colour and the
				// Undefined text that SetupTranslations also assigns at start.
				ledTimer.Elapsed -= ledEventHandler;
				ledControl.LEDColor = LedColorType.InvisibleAndOn;
				ledControl.LEDOnOff = false;
				ledControl.LabelTranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.SafetyFunctionsPage.Text.FunctionsStatus.Undefined";
			}
		}

		/// <summary>
		/// Called on each timer tick and on each online-flag change. While online it flips the LED;
		/// while offline it switches the LED off and removes its own handler from Elapsed, so the
		/// timer stops calling it.
		/// </summary>
		private void ToggleLed(ref System.Timers.Timer ledTimer, System.Timers.ElapsedEventHandler ledEventHandler, ref LEDStateControl ledControl)
		{
			if (Params.Drives.Device.Status.Online.Value)
			{
				// On an online change this flip is overwritten straight after, since the matching
				// status handler then sets LEDOnOff explicitly.
				if (ledControl.LEDOnOff) ledControl.LEDOnOff = false;
				else ledControl.LEDOnOff = true;
			}
			else
			{
				ledControl.LEDOnOff = false;
				ledTimer.Elapsed -= ledEventHandler;
			}
		}

		/// <summary>
		/// Makes the same call as each of the seven status handlers, in top-to-bottom row order, so
		/// every row shows the values current at this moment.
		/// </summary>
		private void UpdateAllLedStateControls()
		{
			UpdateSafetyLedStateControl(ref this.ledStateControlStateSTO, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionStoStatus.Value, StoLed_ValueChanged, ref this.ledStateControlTimer);
			UpdateSafetyLedStateControl(ref this.ledStateControlStateSS1, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionSs1Status.Value, Ss1Led_ValueChanged, ref this.ledStateControlTimer);
			UpdateSafetyLedStateControl(ref this.ledStateControlStateSS2, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionSs2Status.Value, Ss2Led_ValueChanged, ref this.ledStateControlTimer);
			UpdateSafetyLedStateControl(ref this.ledStateControlStateSOS, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionSosStatus.Value, SosLed_ValueChanged, ref this.ledStateControlTimer);
			UpdateSafetyLedStateControl(ref this.ledStateControlStateSSR, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionSsrStatus.Value, SsrLed_ValueChanged, ref this.ledStateControlTimer);
			UpdateSafetyLedStateControl(ref this.ledStateControlStateSTM, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionStmStatus.Value, StmLed_ValueChanged, ref this.ledStateControlTimer);
			UpdateSafetyLedStateControl(ref this.ledStateControlStateSLI, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionSliStatus.Value, SliLed_ValueChanged, ref this.ledStateControlTimer);
		}

		#endregion

		#region Event handling

		/// <summary>
		/// Each function gets three subscriptions: its LED and status handlers on the online flag
		/// and its status handler on its own status parameter, so the online flag carries fourteen
		/// handlers. The LED handler is added before the status handler of the same row so that the
		/// status handler, running later, decides the final state.
		/// </summary>
		private void RegisterEventHandlers()
		{
			Params.Drives.Device.Status.Online.ValueChanged += StoLed_ValueChanged;
			Params.Drives.Device.Status.Online.ValueChanged += StoStatus_ValueChanged;
			Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionStoStatus.ValueChanged += StoStatus_ValueChanged;

			Params.Drives.Device.Status.Online.ValueChanged += Ss1Led_ValueChanged;
			Params.Drives.Device.Status.Online.ValueChanged += Ss1Status_ValueChanged;
			Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionSs1Status.ValueChanged += Ss1Status_ValueChanged;

			Params.Drives.Device.Status.Online.ValueChanged += Ss2Led_ValueChanged;
			Params.Drives.Device.Status.Online.ValueChanged += Ss2Status_ValueChanged;
			Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionSs2Status.ValueChanged += Ss2Status_ValueChanged;

			Params.Drives.Device.Status.Online.ValueChanged += SosLed_ValueChanged;
			Params.Drives.Device.Status.Online.ValueChanged += SosStatus_ValueChanged;
			Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionSosStatus.ValueChanged += SosStatus_ValueChanged;

			Params.Drives.Device.Status.Online.ValueChanged += SsrLed_ValueChanged;
			Params.Drives.Device.Status.Online.ValueChanged += SsrStatus_ValueChanged;
			Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionSsrStatus.ValueChanged += SsrStatus_ValueChanged;

			Params.Drives.Device.Status.Online.ValueChanged += StmLed_ValueChanged;
			Params.Drives.Device.Status.Online.ValueChanged += StmStatus_ValueChanged;
			Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionStmStatus.ValueChanged += StmStatus_ValueChanged;

			Params.Drives.Device.Status.Online.ValueChanged += SliLed_ValueChanged;
			Params.Drives.Device.Status.Online.ValueChanged += SliStatus_ValueChanged;
			Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionSliStatus.ValueChanged += SliStatus_ValueChanged;
		}

		/// <summary>
		/// Mirrors RegisterEventHandlers one for one; a subscription added there without a matching
		/// removal here would keep the page attached to the Params events after deselection and
		/// cleanup.
		/// </summary>
		private void DeregisterEventHandlers()
		{
			Params.Drives.Device.Status.Online.ValueChanged -= StoLed_ValueChanged;
			Params.Drives.Device.Status.Online.ValueChanged -= StoStatus_ValueChanged;
			Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionStoStatus.ValueChanged -= StoStatus_ValueChanged;

			Params.Drives.Device.Status.Online.ValueChanged -= Ss1Led_ValueChanged;
			Params.Drives.Device.Status.Online.ValueChanged -= Ss1Status_ValueChanged;
			Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionSs1Status.ValueChanged -= Ss1Status_ValueChanged;

			Params.Drives.Device.Status.Online.ValueChanged -= Ss2Led_ValueChanged;
			Params.Drives.Device.Status.Online.ValueChanged -= Ss2Status_ValueChanged;
			Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionSs2Status.ValueChanged -= Ss2Status_ValueChanged;

			Params.Drives.Device.Status.Online.ValueChanged -= SosLed_ValueChanged;
			Params.Drives.Device.Status.Online.ValueChanged -= SosStatus_ValueChanged;
			Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionSosStatus.ValueChanged -= SosStatus_ValueChanged;

			Params.Drives.Device.Status.Online.ValueChanged -= SsrLed_ValueChanged;
			Params.Drives.Device.Status.Online.ValueChanged -= SsrStatus_ValueChanged;
			Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionSsrStatus.ValueChanged -= SsrStatus_ValueChanged;

			Params.Drives.Device.Status.Online.ValueChanged -= StmLed_ValueChanged;
			Params.Drives.Device.Status.Online.ValueChanged -= StmStatus_ValueChanged;
			Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionStmStatus.ValueChanged -= StmStatus_ValueChanged;

			Params.Drives.Device.Status.Online.ValueChanged -= SliLed_ValueChanged;
			Params.Drives.Device.Status.Online.ValueChanged -= SliStatus_ValueChanged;
			Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionSliStatus.ValueChanged -= SliStatus_ValueChanged;
		}
		#endregion
	}
}
