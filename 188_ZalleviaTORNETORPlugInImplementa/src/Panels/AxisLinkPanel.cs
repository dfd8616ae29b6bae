/*
 * Shows one axis-link table and the handling-type value, bound to variables handed in through a
 * configuration object. The constructor copies the table variable and counter-offset variable from
 * the configuration. It also switches the table to auxiliary-axes mode when the configuration is
 * the auxiliary subclass. The variables are bound to the controls only in InitSP, and the table's
 * data source is cleared again in CleanupSP. Validity follows the table variable's Valid flag, and
 * the panel offers no copy-paste variables.
 */
using System.Windows.Forms;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
	public partial class AxisLinkPanel : CmxrMainPage
	{
		private EditorSDK.Data.Variable dataSource;
		private EditorSDK.Data.Variable counterOffsetVar;

		/// <summary>
		/// ctor.
		/// </summary>
		public AxisLinkPanel(AxisLinkPanelConfiguration configuration)
		{
			InitializeComponent();
			dataSource = configuration.DataSource;
			counterOffsetVar = configuration.CounterOffsetVar;
			// The subclass type alone selects auxiliary mode; it carries no extra data.
			if (configuration is AuxiliaryAxisLinkPanelConfiguration)
			{
				axisLinkTable.IsAuxiliaryAxesTable = true;
			}
			HelpInfo.HelpFile = GetType().Name;
		}

		public override bool IsValid()
		{
			return dataSource.Valid;
		}

		protected override void InitSP()
		{
			base.InitSP();
			valuePanelHandlingType.ValueVarLink = Params.Cmxr.Handling.HandlingType;
			valuePanelHandlingType.LabelTranslationKey = Translations.AxisLinkHandlingType.ID;
			valuePanelHandlingType.HelpInfo.Bookmark = Translations.AxisLinkHandlingType.ID;
			axisLinkTable.HelpInfo.Bookmark = axisLinkTable.Name;
			axisLinkTable.CounterOffsetVar = counterOffsetVar;
			axisLinkTable.DataSource = dataSource;
		}

		protected override void CleanupSP()
		{
			// Only the data source is cleared here; the counter-offset variable stays assigned to
			// the table.
			axisLinkTable.DataSource = null;
			base.CleanupSP();
		}

		public override CopyPasteVariable[] GetCopyVariables()
		{
			return null;
		}

		public override void PasteVariables(CopyPasteVariable[] pastedVariables)
		{
		}
	}

	public class AxisLinkPanelConfiguration : Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesMainPageConfiguration
	{
		private EditorSDK.Data.Variable dataSource;
		private EditorSDK.Data.Variable counterOffsetVar;

		public AxisLinkPanelConfiguration(EditorSDK.Data.Variable dataSource, EditorSDK.Data.Variable counterOffsetVar)
		{
			this.dataSource = dataSource;
			this.counterOffsetVar = counterOffsetVar;
		}

		public EditorSDK.Data.Variable DataSource { get { return dataSource; } }
		public EditorSDK.Data.Variable CounterOffsetVar { get { return counterOffsetVar; } }
	}

	public class AuxiliaryAxisLinkPanelConfiguration : AxisLinkPanelConfiguration
	{
		public AuxiliaryAxisLinkPanelConfiguration(EditorSDK.Data.Variable dataSource, EditorSDK.Data.Variable counterOffsetVar)
			: base(dataSource, counterOffsetVar)
		{
		}
	}
}
