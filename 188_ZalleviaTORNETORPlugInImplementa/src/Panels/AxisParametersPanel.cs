/*
 * Builds a tabbed page with kinematic, wrist and auxiliary axis-link tabs. Each tab is an
 * AxisLinkPanel fed its own table variable, and the wrist and auxiliary tabs also get a runtime
 * offset variable. InitSP adds the tabs and subscribes to changes of the three axis counts and the
 * handling type, so tab visibility is recomputed on any change. CleanupSP removes the same
 * handlers before base cleanup. Params is filled by the base InitSP, so that call must come first.
 */
using System;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;
using Zallevia.TORNETOR.PlugInInterface.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
	public partial class AxisParametersPanel : TabableCmxrMainPage
	{
		TabablePage mainAxesPage;
		TabablePage wristAxesPage;
		TabablePage auxiliaryAxesPage;

		public AxisParametersPanel()
		{
			InitializeComponent();
		}

		protected override void InitSP()
		{
			base.InitSP();

			// The kinematic tab gets no counter-offset variable, and only the auxiliary tab uses
			// the auxiliary configuration subclass.
			mainAxesPage = AddTabPage(Translations.AxisLinkKinematicAxes.ID, typeof(AxisLinkPanel), new AxisLinkPanelConfiguration(Params.Cmxr.AxisLink.MainAxes.GetVar(), null));
			wristAxesPage = AddTabPage(Translations.AxisLinkWristAxes.ID, typeof(AxisLinkPanel), new AxisLinkPanelConfiguration(Params.Cmxr.AxisLink.WristAxes.GetVar(), Params.Runtime.Gui.WristAxisOffset));
			auxiliaryAxesPage = AddTabPage(Translations.AxisLinkAuxiliaryAxes.ID, typeof(AxisLinkPanel), new AuxiliaryAxisLinkPanelConfiguration(Params.Cmxr.AxisLink.AuxiliaryAxes.GetVar(), Params.Runtime.Gui.AuxiliaryAxisOffset));

			Params.Cmxr.Handling.KinematicAxesCount.ValueChanged += AxesCount_ValueChanged;
			Params.Cmxr.Handling.WristAxesCount.ValueChanged += AxesCount_ValueChanged;
			Params.Cmxr.Handling.AuxiliaryAxesCount.ValueChanged += AxesCount_ValueChanged;
			Params.Cmxr.Handling.HandlingType.ValueChanged += HandlingType_ValueChanged;
			
			// Applies visibility once for the current values, since the handlers fire only on
			// later changes.
			UpdateTabsVisibility();
		}

		protected override void CleanupSP()
		{
			Params.Cmxr.Handling.KinematicAxesCount.ValueChanged -= AxesCount_ValueChanged;
			Params.Cmxr.Handling.WristAxesCount.ValueChanged -= AxesCount_ValueChanged;
			Params.Cmxr.Handling.AuxiliaryAxesCount.ValueChanged -= AxesCount_ValueChanged;
			Params.Cmxr.Handling.HandlingType.ValueChanged -= HandlingType_ValueChanged;
			
			base.CleanupSP();
		}

		private void UpdateTabsVisibility()
		{
			CMXRC2VarsT.HandlingTypeEnum ht = Params.Cmxr.Handling.HandlingType.Value;
			var isNonInterpolatingHandling = ht != CMXRC2VarsT.HandlingTypeEnum.Interpolated;

			mainAxesPage.Visible = Params.Cmxr.Handling.KinematicAxesCount.Value != 0;
			// A count of 3 wrist axes with Interpolated handling still hides this tab; the
			// kinematic tab depends on its count alone.
			wristAxesPage.Visible = (Params.Cmxr.Handling.WristAxesCount.Value > 0) && isNonInterpolatingHandling;
			auxiliaryAxesPage.Visible = (Params.Cmxr.Handling.AuxiliaryAxesCount.Value > 0) && isNonInterpolatingHandling;
		}

		private void AxesCount_ValueChanged(object sender, EventArgs e)
		{
			UpdateTabsVisibility();
		}

		private void HandlingType_ValueChanged(object sender, EventArgs e)
		{
			UpdateTabsVisibility();
		}
	}
}
