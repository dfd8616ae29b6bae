using System;
using System.Collections;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.Forms.Grid.ColumnStyles;
using Zallevia.EditorSDK.Forms.Grid.Models;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.SyncUnits;
using SourceGrid2;
using SourceGrid2.Cells;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller
{
	public class DModel : DModelRadioButton
	{
		/// <include file='Include/DModelRadioButton.xml' path='DModelRadioButton/Class[@name="DModelRadioButton"]/Constructor[@name="DModelRadioButton"]/*'/>
		public DModel(Type type)
			: base(type)
		{
		}

		/// <summary>
		/// Determines if the cell's content is to be editable or not.
		/// </summary>
		/// <param name="cell">The cell, to which the event occured.</param>
		/// <param name="position">The event cells position within the grid.</param>
		/// <returns>True if editable, false otherwise.</returns>
		public override bool IsEditable(ICellVirtual cell, Position position)
		{
			if (cell == null)
				throw new ArgumentNullException("cell");
			DrivesTable dataGrid = cell.Grid as DrivesTable;
			if (dataGrid != null)
			{
				ICMMXBaseVarsT vars = (ICMMXBaseVarsT)dataGrid.ServiceProvider.GlobalVariables;
				// Grid row 0 is the header, so grid row r maps to list entry r - 1. A LinkId of 0
				// or more marks a message that follows another message's reaction, and such a row
				// is never editable.
				bool linked = (vars.Cmmx.Axis.Controller.Messages.List[position.Row - 1].LinkId.Value >= 0);
				if (!linked)
				{
					bool warnable = vars.Cmmx.Axis.Controller.Messages.List[position.Row - 1].WarningAllowed.Value;
					bool ignorable = vars.Cmmx.Axis.Controller.Messages.List[position.Row - 1].IgnoreAllowed.Value;
					RadioButtonColumnStyle radioButtonColumnStyle = dataGrid.GetColStyle(position.Column) as RadioButtonColumnStyle;
					if (radioButtonColumnStyle != null)
					{
						// GroupIndex is cast to the reaction enum, so the group indices set in
						// InitSP (0 to 3) must match the enum values.
						switch ((CMMXBaseVarsT.ErrorMessageReactionEnum)radioButtonColumnStyle.GroupIndex)
						{
							case CMMXBaseVarsT.ErrorMessageReactionEnum.ShowWarning:
								return warnable;
							case CMMXBaseVarsT.ErrorMessageReactionEnum.Ignore:
								return ignorable;
						}
					}
					// Reactions other than warning and ignore, and columns that are not radio
					// buttons, are always editable for unlinked messages.
					return true;
				}
			}
			// Linked messages, and grids that are not a DrivesTable, are read-only.
			return false;
		}

		/// <summary>
		/// Sets the value at the given cell if it value is valid.
		/// </summary>
		/// <param name="pCell">The cell, to which the event occured.</param>
		/// <param name="pPosition">The event cells position within the grid.</param>
		/// <param name="pNewValue">The new value to be set at the given cell.</param>
		/// <returns>true if the new value was accepted, false otherwise.</returns>
		/// <remarks>All linked messages should be set to the same reaction.</remarks>
		public override bool SetCellValue(ICellVirtual pCell, Position pPosition, object pNewValue)
		{
			if (pCell == null)
				throw new ArgumentNullException("pCell");

			// Linked rows are only updated when the base accepts the new value.
			bool Ret = base.SetCellValue(pCell, pPosition, pNewValue);

			if (Ret)		// only if cell could be set
			{
				DrivesTable dataGrid = pCell.Grid as DrivesTable;
				if (dataGrid != null)
				{
					ICMMXBaseVarsT vars = (ICMMXBaseVarsT)dataGrid.ServiceProvider.GlobalVariables;
					int count = vars.Cmmx.Axis.Controller.Messages.List.GetCount();
					int id = vars.Cmmx.Axis.Controller.Messages.List[pPosition.Row - 1].Id.Value;
					// iterate over list set all linked messages to the new reaction
					for (int i = 0; i < count; ++i)
					{
						// Every message whose LinkId equals the edited message's Id is given the
						// same reaction. Linked rows cannot be edited themselves, so their
						// reaction comes only from this copy.
						if (vars.Cmmx.Axis.Controller.Messages.List[i].LinkId.Value == id)
						{
							vars.Cmmx.Axis.Controller.Messages.List[i].Reaction.Value = vars.Cmmx.Axis.Controller.Messages.List[pPosition.Row - 1].Reaction.Value;
						}
					}
				}
			}
			return Ret;
		}
	}

	public partial class ErrorManagementPanel : AxisPage
	{
		public ErrorManagementPanel()
		{
			InitializeComponent();
		}

		public ErrorManagementPanel(AxisPageConfiguration configuration)
			: base(configuration)
		{
			InitializeComponent();
			SetTranslationKeys();
			SetBookmarks();
		}

		/// <summary>
		/// Converts the page's gui contents into a CommunicationAdapter for the gui to be 
		/// uploaded and downloaded by the Communication Manager.
		/// </summary>
		public override CommunicationAdapter CommunicationAdapter
		{
			get
			{
				ArrayList syncUnitList = new ArrayList();

				//
				// Add Message gui elements
				//
				int count = Params.Cmmx.Axis.Controller.Messages.List.GetCount();
				for (int row = 0; row < count; row++)
				{
					// Every message sync unit uses ActionDown.
					SyncAction sync = SyncAction.ActionDown;
					// These error codes get no sync unit, so their reactions are never uploaded or
					// downloaded. The row index is still passed unchanged, so later units keep
					// their list positions.
					switch (Params.Cmmx.Axis.Controller.Messages.List[row].ErrorCode.Value)
					{
						case 401:       // positive overtravel
						case 402:       // negative overtravel
						case 403:       // target position exceeds lower limit of software position limit
						case 431:       // no active motion task available
						case 439:       // configuration invalid
							continue;
					}
					syncUnitList.Add(new SyncUnitMessage(ServiceProvider, row, sync));
				}
				return new AxisCommunicationAdapter(AxisIndex, Translations.TreeViewMessages.ID, new string[] { CommunicationMethodsManager.GetMethodUploadPageMessages(AxisIndex) }, new string[] { CommunicationMethodsManager.GetMethodDownloadPageMessages(AxisIndex) }, (SynchronisationUnit[])syncUnitList.ToArray(typeof(SynchronisationUnit)));
			}
		}

		protected override void InitSP()
		{
			base.InitSP();
			AutoScroll = false;
			messagesList.SelectionMode = GridSelectionMode.Row;

			messagesList.HighlightSelColHeader = false;
			messagesList.HighlightSelRowHeader = false;

			// These indices are cast to ErrorMessageReactionEnum in DModel.IsEditable, so they
			// must stay in step with that enum.
			radioButtonColumnStyleErrorImmediate.GroupIndex = 0;
			radioButtonColumnStyleErrorControled.GroupIndex = 1;
			radioButtonColumnStyleWarning.GroupIndex = 2;
			radioButtonColumnStyleIgnore.GroupIndex = 3;

			// defines the message list as data source
			messagesList.DataSource = Params.Cmmx.Axis.Controller.Messages.List.GetVar().FullName;

			VModel vmodel = new VModel();
			// One data model and one visual model are shared by every reaction cell.
			DModel dmodel = new DModel(typeof(object));

			// The loop starts at 1 to skip the header row. Columns 3 to 6 are the four reaction
			// radio-button columns.
			for (int i = 1; i < messagesList.RowsCount; i++)
			{
				messagesList[i, 3].DataModel = dmodel;
				messagesList[i, 3].VisualModel = vmodel;
				messagesList[i, 4].DataModel = dmodel;
				messagesList[i, 4].VisualModel = vmodel;
				messagesList[i, 5].DataModel = dmodel;
				messagesList[i, 5].VisualModel = vmodel;
				messagesList[i, 6].DataModel = dmodel;
				messagesList[i, 6].VisualModel = vmodel;
			}
		}

		#region Translation & Bookmarks
		protected void SetTranslationKeys()
		{
			labelColumnStyleNumber.Caption = Translations.ControllerMessagesNumber.ID;
			labelColumnStyleError.Caption = Translations.ControllerMessagesError.ID;
			labelColumnStyleReaction.Caption = Translations.ControllerMessagesReaction.ID;
			radioButtonColumnStyleErrorImmediate.Caption = Translations.ControllerMessagesStopImmediate.ID;
			radioButtonColumnStyleErrorControled.Caption = Translations.ControllerMessagesStopControlled.ID;
			radioButtonColumnStyleWarning.Caption = Translations.ControllerMessagesWarning.ID;
			radioButtonColumnStyleIgnore.Caption = Translations.ControllerMessagesIgnore.ID;
		}

		/// <summary>
		/// Set bookmarks for online help.
		/// </summary>
		protected void SetBookmarks()
		{

			HelpInfo.HelpFile = GetType().Name;

			messagesList.HelpInfo.Bookmark = "MessagesList";
		}

		#endregion
	}
}
