/*
 * A grid cell bound either to a DataRow and DataColumn pair, to a Variable that a VarDataTable
 * holds for that pair, or directly to a Variable. Value reads the variable first, then the row,
 * then the base cell, and SetValue writes to the same target and raises OnValueChanged.
 * UpdateVariable re-resolves the variable whenever the row, column or mapping name changes, and
 * keeps this cell's handler on the variable's ValidChanged event, plus ValueChanged for a direct
 * link; Dispose and Clone must remove and add the same pair. Locked swaps out the data model,
 * visual model and behaviors and restores them on unlock. Tooltips show validation errors first
 * and can be translated through a Translator built on first use.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using SourcerLib = SourceGrid2;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Translation;

 

namespace Zallevia.EditorSDK.Forms.Grid
{
	public partial class DataCell : SourcerLib.Cells.Real.Cell, Zallevia.EditorSDK.Forms.Grid.IDataCell, IDisposable, ICloneable
	{
		// Flags
		private const int flagIsResizing = 1;
		private const int flagLocked    = 2;
		private const int flagDirectVarLink = 0x04;


		/// <summary>
		/// Holds IsResizing, Locked and DirectVarLink as the single-bit masks 1, 2 and 4, so each
		/// indexer call reads or writes one bit.
		/// </summary>
		private BitVector32		flags = new BitVector32();

		// Visual Model

		private class VModelLocked : SourcerLib.VisualModels.Common
		{
			/// <summary>
			/// Visual model used while the cell is Locked: the cell is read-only, the background is
			/// filled silver and no image or text is drawn, so the value is hidden.
			/// </summary>
			public VModelLocked() : base()
			{
				m_bIsReadOnly = true;
			}
		
			protected override void DrawCell_Background(SourcerLib.Cells.ICellVirtual p_Cell, SourcerLib.Position p_CellPosition, System.Windows.Forms.PaintEventArgs e, System.Drawing.Rectangle p_ClientRectangle)
			{
				e.Graphics.FillRectangle(System.Drawing.Brushes.Silver, p_ClientRectangle);

			}
		
			protected override void DrawCell_ImageAndText(SourcerLib.Cells.ICellVirtual p_Cell, SourcerLib.Position p_CellPosition, System.Windows.Forms.PaintEventArgs e, System.Drawing.Rectangle p_ClientRectangle)
			{				
			}

			/// <summary>
			/// One instance is shared by all locked cells, so it must not hold per-cell state.
			/// </summary>
			public static readonly VModelLocked Default = new VModelLocked();
		}

		#region fields
		private DataRow     row;
		private DataColumn  column;
		private string		varMappingName;
		private Variable	variable;
		
		/// <summary>
		/// Set only by the mapping constructor; DisplayEnable reads this column as a boolean or,
		/// when displayEnableVarName is set, reads that named member of the ComplexVar stored in
		/// this column.
		/// </summary>
		private DataColumn displayEnableColumn;
		private string displayEnableVarName;
		/// <summary>
		/// These three hold what Locked removes from the cell; they are non-null only while the
		/// cell is locked.
		/// </summary>
		private SourcerLib.DataModels.IDataModel lockedDataModel;
		private SourcerLib.VisualModels.IVisualModel lockedVisualModel;
		private SourcerLib.BehaviorModels.BehaviorModelCollection	lockedBehaviors;

		// Translation
		private Translator toolTipTranslator;
		/// <summary>
		/// Written by toolTipTranslator through the TranslatedToolTipText property, which the
		/// translator is given by name.
		/// </summary>
		private string translatedToolTipText;
		#endregion

		#region constructors
		/// <summary>
		/// UpdateVariable then looks up a Variable only if the column belongs to a VarDataTable;
		/// otherwise the cell reads and writes the row directly.
		/// </summary>
		public DataCell(DataRow row, DataColumn column)
		{
			this.row = row;
			this.column = column;
			UpdateVariable();
		}

		/// <summary>
		/// The mapping must not be null. A DisplayEnableMapping such as "Flags.Visible" splits at
		/// the first dot into column "Flags" and member "Visible"; a name with no dot, or with its
		/// dot first or last, is used whole as a column name with no member.
		/// </summary>
		public DataCell(System.Data.DataRow row, System.Data.DataColumn column, IMapping mapping)
		{
			this.row = row;
			this.column = column;

			varMappingName = mapping.VarMappingName;

			if((mapping.DisplayEnableMapping != null) && (row != null) && (column != null))
			{
				displayEnableColumn = this.row.Table.Columns[mapping.DisplayEnableMapping];

				int ind = mapping.DisplayEnableMapping.IndexOf('.');
				if((ind > 0) && ((ind < mapping.DisplayEnableMapping.Length-1)))
				{
					displayEnableColumn = this.row.Table.Columns[mapping.DisplayEnableMapping.Substring(0, ind)];
					displayEnableVarName = mapping.DisplayEnableMapping.Substring(ind+1, mapping.DisplayEnableMapping.Length-(ind+1));
				}		
				else
				{
					displayEnableColumn = this.row.Table.Columns[mapping.DisplayEnableMapping];
					displayEnableVarName = null;
				}
			}

			UpdateVariable();
		}

		/// <summary>
		/// Shares the base cell's row, column and variable instead of resolving them again, and
		/// subscribes this cell's own handler. ValueChanged is also hooked when row or column is
		/// missing, which is the direct-link case.
		/// </summary>
		public DataCell(DataCell baseCell)
		{
			this.row = baseCell.row;
			this.column = baseCell.column;
			this.varMappingName = baseCell.varMappingName;
			this.variable = baseCell.variable;
			this.DirectVarLink = baseCell.DirectVarLink;
			this.displayEnableColumn = baseCell.displayEnableColumn;
			this.displayEnableVarName = baseCell.displayEnableVarName;
			if(variable != null)
			{
				variable.ValidChanged += new EventHandler(this.Variable_ValidOrValueChanged);
				if((row == null) || (column == null))
					variable.ValueChanged += new EventHandler(this.Variable_ValidOrValueChanged);
			}
		}

		/// <summary>
		/// Binds straight to a variable with no row or column; DirectVarLink stops UpdateVariable
		/// from dropping this binding until both row and column are set. A null var throws at the
		/// first subscription.
		/// </summary>
		public DataCell(Variable var)
		{
			this.variable = var;
			this.variable.ValidChanged += new EventHandler(this.Variable_ValidOrValueChanged);
			this.variable.ValueChanged += new EventHandler(this.Variable_ValidOrValueChanged);
			this.DirectVarLink = true;
		}
		#endregion

		#region properties
		public DataRow DataRow 
		{
			get					{ return row; }
			// Setting DataRow or DataColumn re-resolves the variable, which replaces a direct link
			// once both are set.
			set 
			{ 
				row = value; 
				UpdateVariable();
			}
		}

		public DataColumn DataColumn 
		{
			get					{ return column; }
			set 
			{ 
				column = value;
				UpdateVariable();
			}
		}

		public string VarMappingName
		{
			get					{ return varMappingName; }
			set
			{ 
				varMappingName = value; 
				// A directly linked variable keeps its binding; only row and column bindings
				// re-resolve on a new member name.
				if(!DirectVarLink)
					UpdateVariable();
			}
		}

		public Variable Variable 
		{
			get					{ return variable; }
		}

		/// <summary>
		/// A cell with no variable has nothing to validate and counts as valid.
		/// </summary>
		public bool Valid		{ get { if(variable != null) return variable.Valid; else return true; } }

		private bool DirectVarLink
		{
			get 				{ return flags[flagDirectVarLink]; }	
			set					{ flags[flagDirectVarLink] = value; }
		}
		#endregion

		#region private methods
		/// <summary>
		/// A direct link survives while row or column is still missing. Otherwise the old
		/// variable's handlers are removed first (ValueChanged only for a direct link, which also
		/// ends the link), so no stale subscription is left behind. No row, no column or a table
		/// that is not a VarDataTable leaves variable null, and Value falls back to the row or the
		/// base cell.
		/// </summary>
		private void UpdateVariable()
		{
			if((DirectVarLink) && ((row == null) || (column == null)))
				return;

			if(variable != null)
			{
				variable.ValidChanged -= new EventHandler(this.Variable_ValidOrValueChanged);
				if(DirectVarLink)
				{
					variable.ValueChanged -= new EventHandler(this.Variable_ValidOrValueChanged);
					DirectVarLink = false;
				}
			}
			
			if((column == null)||(row == null))
			{
				variable = null;
				return;
			}

			VarDataTable table = column.Table as VarDataTable;
			if(table == null)
			{
				variable = null;
				return;
			}

			variable = table.GetVariable(row, column);
			// A non-empty mapping name picks a member out of the row's variable, which is cast to
			// ComplexVar, so a variable of another type throws InvalidCastException.
			if((varMappingName != null) && (varMappingName.Length > 0))
				variable = ((ComplexVar)variable)[varMappingName];

			// Only ValidChanged is watched here, matching UpdateVariable's own unsubscribe and
			// Dispose, which remove ValueChanged only for a direct link.
			if(variable != null)
				variable.ValidChanged += new EventHandler(this.Variable_ValidOrValueChanged);
		}

		#endregion

		#region translation 

		/// <summary>
		/// GetToolTipText reads this right after assigning TranslationKey, relying on the
		/// translator to have written the new text by then.
		/// </summary>
		protected string TranslatedToolTipText
		{
			get
			{
				return translatedToolTipText;
			}
			set
			{
				translatedToolTipText = value;
			}
		}

		/// <summary>
		/// A failed validation wins: its error message is returned, translated when the grid's
		/// Translate is on, with no TransTable check. Otherwise the base tooltip is translated only
		/// when it is non-empty and the grid has a TransTable and Translate on.
		/// </summary>
		public override string GetToolTipText(SourceGrid2.Position position)
		{
			SDataGrid dataGrid = Grid as SDataGrid;

			if((variable != null) && (!variable.Valid))
			{
				string 	valErr = variable.ValidationErrorMsg;
				if((dataGrid != null) && (dataGrid.Translate == true))
				{
					CreateToolTipTranslator(dataGrid);
					toolTipTranslator.TranslationKey = valErr;
					return TranslatedToolTipText;
				}
				else
					return valErr;				
			}

			string tip = base.GetToolTipText(position);

			if((tip != null) && (tip != String.Empty) && (dataGrid != null) &&
			   (dataGrid.TransTable != null) && (dataGrid.Translate == true))
			{
				CreateToolTipTranslator(dataGrid);
				toolTipTranslator.TranslationKey = tip;
				return TranslatedToolTipText;
			}
			else
				return tip;
		}


		/// <summary>
		/// The translator is built once and kept until UnBindToGrid or Dispose, so the TransTable
		/// and context variable it was given at first use stay in place.
		/// </summary>
		private void CreateToolTipTranslator(SDataGrid dataGrid)
		{
			if(toolTipTranslator == null)
			{
				toolTipTranslator = new Translator(this, "TranslatedToolTipText");
				toolTipTranslator.BeginInit();
				toolTipTranslator.TransTable = dataGrid.TransTable;
				toolTipTranslator.ContextVar = variable;
				toolTipTranslator.EndInit();
			}
		}
		#endregion translation

		#region overloads

		/// <summary>
		/// Hidden cells show empty text. A SimpleVar with enum entries, a string value or a bool
		/// value returns its text, translated when the grid and the column style both allow it:
		/// enum values use the translated entry for the integer value, and plain text is translated
		/// only when the table contains it. Everything else goes through the display format.
		/// </summary>
		public override string GetDisplayText(SourceGrid2.Position position)
		{
			if(!DisplayEnable)
				return String.Empty;

			SimpleVar var = variable as SimpleVar;
			if(var != null)
			{
				if(var.EnumEntries != null || var.Value.IsString || var.Value.IsBool)
				{
					SDataGrid dataGrid = Grid as SDataGrid;
					ColumnStyle cs = (dataGrid != null) ? dataGrid.GetColStyle(base.Column) : null;
					if((dataGrid != null) && dataGrid.Translate == true && (cs == null || cs.Translate))
					{
						Zallevia.Common.Translation.TranslationTable transTable = Zallevia.Common.Translation.TranslationTable.GetTranslationTable(
							dataGrid.ServiceProvider);

						if(var.EnumEntries != null)
						{
							if(transTable != null)
							{
								string enumText = var.EnumEntries.GetTranslatedText(Convert.ToInt32(var.Value), transTable);
								if(enumText != null)
									return enumText;
							}
						}
						else
						{
							if((transTable != null) && transTable.Contains(var.TextValue))
								return transTable.Translate(var.TextValue);
						}
					}
					return var.TextValue; 
				}
			}

			// The display format is passed as the format provider for a single {0} placeholder.
			return String.Format(GetDisplayFormat(), "{0}", GetValue(position));
		}

		protected internal virtual VariantFormat GetDisplayFormat()
		{
			VModelText textVisualModel = VisualModel as VModelText;
			if(textVisualModel != null)
				return textVisualModel.DisplayFormat;
			else
				return VariantFormat.DefaultFormat;
		}

		protected internal virtual VariantFormat GetEditFormat()
		{
			VModelText textVisualModel = VisualModel as VModelText;
			if(textVisualModel != null)
				return textVisualModel.DisplayFormat;
			else
				return VariantFormat.DefaultFormat;
		}
		
		/// <summary>
		/// The position is ignored; the cell's own Value is returned.
		/// </summary>
		public override object GetValue(SourcerLib.Position position)
		{
			return Value;
		}	

		

		/// <summary>
		/// Before repainting, compares the runtime type of the value with the data model's
		/// ValueType. On a mismatch, for example an int value becoming a string, a model for the
		/// new type is built when the column has a style, and OnValueTypeChanged runs either way.
		/// </summary>
		public override void Invalidate()
		{
			SourcerLib.DataModels.IDataModel dataModel = DataModel;
			object varValue = Value;
			
			if((dataModel != null) && (varValue != null))
			{	
				SDataGrid dataGrid = Grid as SDataGrid;
				
				if(dataGrid != null)
				{
					Type valueType = varValue.GetType();
					if(dataModel.ValueType != valueType)
					{
						ColumnStyle colStyle = dataGrid.GetColStyle(base.Column);
						if(colStyle != null)
							DataModel = GetDataModel(dataModel.GetType(), valueType, colStyle);
						OnValueTypeChanged();
					}
				}
			}		
			base.Invalidate();
		}

		/// <summary>
		/// Is called when the underlying variable type has changed and may require data model replacement.
		/// </summary>
		protected virtual void OnValueTypeChanged()
		{}

		/// <summary>
		/// Asks the column style for a model of the same kind as the current one but for the new
		/// value type; subclasses may build it another way.
		/// </summary>
		protected virtual SourcerLib.DataModels.IDataModel GetDataModel(Type modelType, Type valueType, ColumnStyle colStyle)
		{
			return colStyle.GetDataModel(modelType, valueType);
		}

		/// <summary>
		/// True unless a display-enable source is set. A plain column is passed to
		/// Convert.ToBoolean. A named member is looked up in the grid's VarDataTable and must be a
		/// SimpleVar inside a ComplexVar, or VarException is thrown; if the grid is not an
		/// SDataGrid or its table is not a VarDataTable, the cell is shown.
		/// </summary>
		public bool DisplayEnable
		{
			get
			{				
				if(row != null && displayEnableColumn != null)		
				{
					if(displayEnableVarName == null)
						return Convert.ToBoolean(row[displayEnableColumn]);
					else
					{
						SDataGrid dataGrid = Grid as SDataGrid;
						if(dataGrid != null)
						{
							VarDataTable table = dataGrid.DataTable as VarDataTable;
							if(table != null)
							{
								ComplexVar var = table.GetVariable(row, displayEnableColumn) as ComplexVar;
								if(var == null || !var.Contains(displayEnableVarName))
									throw new VarException("Unable to bind to display enable variable '" + displayEnableVarName + "'");
					
								SimpleVar simpleVar = var[displayEnableVarName] as SimpleVar;
								if(simpleVar == null)
									throw new VarException("Unable to bind to display enable variable '" + displayEnableVarName + "' - not a simple variable!");

								return simpleVar.Value.BoolValue;
							}
						}
					}
				}
				
				return true;
			}
		}

		public override object Value
		{
			get
			{				
				if(variable != null)
					return variable.Value.Value;
				else if((row != null) && (column != null))
					return row[column];
				else
					return base.Value;
			}			
		}

		public bool Locked			
		{
			get 
			{
				return flags[flagLocked];
			}
			set 
			{
				// Acting only on a real state change means locking twice cannot overwrite the
				// stored models with the locked ones.
				if((value == true)&&(flags[flagLocked] == false))
				{
					flags[flagLocked] = value;
					this.lockedDataModel = base.DataModel;
					this.lockedVisualModel = this.VisualModel;
					base.DataModel = null;
					this.VisualModel = VModelLocked.Default;
					// The behaviors are copied before Clear so that unlocking can put them back.
					lockedBehaviors = new SourcerLib.BehaviorModels.BehaviorModelCollection(Behaviors);
					Behaviors.Clear();
					Behaviors.Add(SourcerLib.BehaviorModels.Unselectable.Default); 
				}
				else if((value == false)&&(flags[flagLocked] == true))
				{
					flags[flagLocked] = value;
					base.DataModel = lockedDataModel;
					this.VisualModel = lockedVisualModel;
					lockedVisualModel = null;
					lockedDataModel = null;
					Behaviors.Clear();
					Behaviors.AddRange(lockedBehaviors);
					lockedBehaviors = null;
				}
			}
		}

		/// <summary>
		/// BModelCheckBox checks this flag to ignore clicks while it is set.
		/// </summary>
		public bool IsResizing 
		{
			get				{ return flags[ flagIsResizing]; }
			set				{ flags[ flagIsResizing] = value;}
		}

		/// <summary>
		/// Writes to the same target Value reads from, in the same order: variable, then row, then
		/// base. OnValueChanged is raised for the first two. A null written to a variable becomes a
		/// Variant that the factory builds from the current Variant's runtime type.
		/// </summary>
		public override void SetValue(SourcerLib.Position position, object value)
		{
			// Reference comparison only, no check on value equality
			if(Value != value)
			{
				if(variable != null)	// data binding to variable
				{
					if(value == null) {
						variable.Value = Variant.Factory.Create(variable.Value.GetType());
					}
					else {
						variable.Value = Variant.Factory.Create(value);
					}
					this.OnValueChanged(new SourcerLib.PositionEventArgs(position, this));
				}
				else if((row != null) && (column != null))	// databinding to DataRow
				{
					row[column] = value;
					this.OnValueChanged(new SourcerLib.PositionEventArgs(position, this));
				}
				else
					base.SetValue (position, value);
			}		
		}

		/// <summary>
		/// Dropping the translator here means a later rebind builds a new one against the new
		/// grid's TransTable.
		/// </summary>
		public override void UnBindToGrid()
		{
			if(toolTipTranslator != null)
			{
				toolTipTranslator.Dispose();
				toolTipTranslator = null;
			}
			base.UnBindToGrid ();
		}
		#endregion

		#region IDisposable Member

		/// <summary>
		/// Removes exactly the handlers the constructors and UpdateVariable added; the variable
		/// itself stays bound.
		/// </summary>
		public void Dispose()
		{
			if(toolTipTranslator != null)
			{
				toolTipTranslator.Dispose();
				toolTipTranslator = null;
			}

			if(variable != null)
			{
				variable.ValidChanged -= new EventHandler(this.Variable_ValidOrValueChanged);
				if(DirectVarLink)
					variable.ValueChanged -= new EventHandler(this.Variable_ValidOrValueChanged);
			}
		}

		#endregion
		#region ICloneable Member

		public object Clone()
		{
			// MemberwiseClone shares the row, column, variable, mapping fields and stored locked
			// models with the original, and copies the flags struct.
			DataCell clone = (DataCell) MemberwiseClone();
			// the cloned cell creates its own tooltip translator when needed
			clone.toolTipTranslator = null;
			// add event handlers for cloned cell
			if (variable != null)
			{
				variable.ValidChanged += new EventHandler(clone.Variable_ValidOrValueChanged);
				if (DirectVarLink)
					variable.ValueChanged += new EventHandler(clone.Variable_ValidOrValueChanged);
			}

			return clone;
		}
		#endregion
	}
}
