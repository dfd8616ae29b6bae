/*
 * Configures the transposed grid for an axis array: one grid column per array element, plus one
 * trailing column that shows the unit of each row. The base constructor call reserves that extra
 * column. The four Get methods supply texts and widths whose lengths must match the grid the base
 * class builds. AfterBindGrid then locks the unit column and some data rows once the base has
 * placed the data cells.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls {
	public class AxisLinkTable : Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls.TwistedTable {
		/// <summary>
		/// When set, its integer value is added to the numbers in the column headers. It is read
		/// only when headers are built or the language changes, so a later change of its value
		/// shows only after the next rebind or language change.
		/// </summary>
		Zallevia.EditorSDK.Data.Variable counterOffsetVar = null;
		/// <summary>
		/// Chooses the auxiliary-axis header text instead of the axis text. It does not affect
		/// which rows AfterBindGrid locks, because that method compares DataSource instead.
		/// </summary>
		bool isAuxiliaryAxesTable = false;

		public Zallevia.EditorSDK.Data.Variable CounterOffsetVar {
			get { return counterOffsetVar; }
			set { counterOffsetVar = value; }
		}

		public bool IsAuxiliaryAxesTable {
			get { return isAuxiliaryAxesTable; }
			set { isAuxiliaryAxesTable = value; }
		}

		/// <summary>
		/// Reserves one additional column for the units and uses no offsets, so data field f of
		/// element e lands at grid row f+1, column e+1.
		/// </summary>
		public AxisLinkTable()
			: base(1, 0, 0, 0) {
		}

		/// <summary>
		/// Thirteen labels, one per grid row below the header. The base writes headers[i-1] into
		/// row i, so this order must match the field order of the data table and the order of
		/// GetUnitTranslations.
		/// </summary>
		protected override string[] GetRowHeaders() {
			return new string[] { 
				Translations.AxisLinkTableAxisName.TranslatedMsg, 
			    Translations.AxisLinkTableBusId.TranslatedMsg,
			    Translations.AxisLinkTableJointType.TranslatedMsg, 
			    Translations.AxisLinkTableSimulated.TranslatedMsg, 
			    Translations.AxisLinkTableControllerType.TranslatedMsg, 
			    Translations.AxisLinkTableMinimalPosition.TranslatedMsg, 
			    Translations.AxisLinkTableMaximumPosition.TranslatedMsg, 
			    Translations.AxisLinkTableMaximumVelocity.TranslatedMsg, 
			    Translations.AxisLinkTableMaximumAcceleration.TranslatedMsg, 
			    Translations.AxisLinkTableMaximumJerk.TranslatedMsg, 
			    Translations.AxisLinkTableFeedConstant.TranslatedMsg, 
			    Translations.AxisLinkTableGearRatio.TranslatedMsg, 
			    Translations.AxisLinkTableReducedVelocity.TranslatedMsg
			};
		}

		protected override string[] GetColumnHeaders() {
			Zallevia.EditorSDK.Data.ArrayVar arrayVar = (Zallevia.EditorSDK.Data.ArrayVar)DataSource;

			System.Collections.ArrayList list = new System.Collections.ArrayList(arrayVar.Count + 1);

			int counterOffset = 0;
			if (counterOffsetVar != null) {
				counterOffset = counterOffsetVar.Value.IntValue;
			}

			// Columns are numbered from 1 plus the offset: with an offset of 6, the first element
			// is labelled 7 and the second 8.
			for (int i = 0; i < arrayVar.Count; i++) {
				string legendItem = ServiceProvider.TransTable.Translate(isAuxiliaryAxesTable ? Translations.AxisLinkTableAuxiliaryAxisIdentifier.ID : Translations.AxisLinkTableAxisIdentifier.ID, new object[] { i + 1 + counterOffset });
				list.Add(legendItem);
			}

			// Empty header over the unit column. SetColumnHeaders reads one entry per grid column
			// after the first, so the list needs element count plus one entries.
			list.Add(string.Empty);

			return (string[])list.ToArray(typeof(string));
		}

		/// <summary>
		/// Runs parallel to GetRowHeaders: indexes 5 and 6 are the two position limits, and index
		/// 11, the gear ratio, gets no unit.
		/// </summary>
		protected override string[] GetUnitTranslations() {
			return new string[] { 
				string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, 
			    this.Translations.UnitTypePosition.TranslatedMsg, 
			    this.Translations.UnitTypePosition.TranslatedMsg, 
			    this.Translations.UnitTypeVelocity.TranslatedMsg,
			    this.Translations.UnitTypeAcceleration.TranslatedMsg,
			    this.Translations.UnitTypeJerk.TranslatedMsg,
			    this.Translations.UnitTypeFeedConstant.TranslatedMsg,
			    string.Empty,
			    this.Translations.UnitTypeVelocity.TranslatedMsg,
			};
		}

		/// <summary>
		/// Every data column and the unit column is 80 pixels wide; column 0 is sized later by the
		/// base's CalculateSize.
		/// </summary>
		protected override int[] GetColumnsWidth() {
			Zallevia.EditorSDK.Data.ArrayVar arrayVar = (Zallevia.EditorSDK.Data.ArrayVar)DataSource;
			System.Collections.ArrayList list = new System.Collections.ArrayList(arrayVar.Count + 1);

			for (int i = 0; i < arrayVar.Count; i++) {
				list.Add(80);
			}
			list.Add(80);

			return (int[])list.ToArray(typeof(int));
		}

		protected override void AfterBindGrid() {
			base.AfterBindGrid();

			int lastCol = this.ColumnsCount - 1;

			Zallevia.EditorSDK.Forms.Grid.VModelText viewModel = new Zallevia.EditorSDK.Forms.Grid.VModelText();
			viewModel.ForeColor = System.Drawing.SystemColors.GrayText;

			SourceGrid2.Cells.ICell cell;
			// Replaces the unit column below row 0 with grey, unselectable cells that have no data
			// model. BindGrid calls SetUnitTranslations after this method, so the unit texts land
			// in these cells.
			for (int row = 1; row < this.RowsCount; row++) {
				cell = new SourceGrid2.Cells.Real.Cell();
				cell.DataModel = null;
				cell.VisualModel = viewModel;
				cell.Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default);

				this[row, lastCol] = cell;
			}

			// Row 2 shows headers[1], the bus id. Its data model is removed in every data column,
			// which keeps the unit column out of the loop.
			for (int col = 1; col < this.ColumnsCount - 1; col++) {
				this[2, col].DataModel = null;
			}

			// Row 3, the joint type, keeps its data model only when the handling type is
			// interpolated or the table shows the auxiliary axes variable; in every other case it
			// is cleared like row 2.
			if (Params.Cmxr.Handling.HandlingType.Value != CMXRC2VarsT.HandlingTypeEnum.Interpolated &&
			    this.DataSource != Params.Cmxr.AxisLink.AuxiliaryAxes.GetVar()) {
				for (int col = 1; col < this.ColumnsCount - 1; col++) {
					this[3, col].DataModel = null;
				}
			}
		}
	}
}
