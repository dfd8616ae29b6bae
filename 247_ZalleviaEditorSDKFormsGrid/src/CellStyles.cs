/*
 * Defines the grid cell styles the editor uses to build SourceGrid2 cells for a data table: each
 * style holds a shared visual model, a list of behaviors derived from its resize and sort flags,
 * and a tooltip, and its CreateCell builds a cell for one DataRow and DataColumn. Setting a flag
 * rebuilds the behavior list through UpdateBehavior and the overridable AddBehaviors, and
 * SetBehaviors then copies that list onto each new cell. Visual changes, whether the model itself
 * is replaced or only changed, are raised as VisualModelChanged so that listeners can redraw. The
 * subclasses cover column headers, check boxes, combo boxes, formatted data cells with unit-driven
 * formats, and a generic style that picks a data model per cell from the cell's variable type.
 */
using System;

using SourceGrid2;
using SourceGrid2.Cells;
using SourceGrid2.Cells.Real;
using SourceGrid2.Cells.Virtual;
using SourceGrid2.DataModels;
using SourceGrid2.VisualModels;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using SourceGrid2.BehaviorModels;
using System.Data;


namespace Zallevia.EditorSDK.Forms.Grid
{
	#region CellStyle

	#region base type

	/// <summary>
	/// Abstract base for every cell style; it acts as a designer component (Site, Disposed) and as
	/// an IEditorService whose ServiceProvider subclasses may use to look up services. Direct calls
	/// to the four-argument CreateCell fail unless a subclass overrides it.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.Designer(typeof(CellStyleDesigner))]
	public abstract class CellStyle : System.ComponentModel.IComponent, IDisposable, IEditorService, ICloneable
	{
		#region fields

		private System.ComponentModel.ISite site = null;

		private SourceGrid2.VisualModels.Common visualModel;
		private Type dataModelType;
		/// <summary>
		/// The style's own behavior list, which UpdateBehavior rebuilds and SetBehaviors appends to
		/// each cell it builds; it never holds nothing after a rebuild, because Unselectable is
		/// added as a fallback.
		/// </summary>
		private SourceGrid2.BehaviorModels.BehaviorModelCollection behaviors = new SourceGrid2.BehaviorModels.BehaviorModelCollection();
		/// <summary>
		/// The three border fields only reach the visual model when one of the BorderColor,
		/// BorderWidth or RightBorderVisible setters runs UpdateBorder; the constructors do not
		/// push them.
		/// </summary>
		private System.Drawing.Color borderColor = System.Drawing.Color.LightGray;
		private int borderWidth = 1;
		private bool rightBorderVisible = true;

		private bool allowResizeHeight;
		private bool allowResizeWidth;
		private string toolTipText;
		private IEditorServiceProvider serviceProvider;

		#endregion

		/// <summary>
		/// Uses a plain Common visual model and DataModelBase as the data model type.
		/// </summary>
		public CellStyle()
			: this(new SourceGrid2.VisualModels.Common(), typeof(DataModelBase))
		{
		}

		#region construct

		/// <summary>
		/// Copy constructor: clones the source's visual model so the copy can be restyled on its
		/// own, and copies the data model type, resize flags and tooltip.
		/// </summary>
		public CellStyle(CellStyle source)
		{
			// Starts from an empty list; the list is refilled by the resize setters below rather
			// than copied from the source.
			this.behaviors = new SourceGrid2.BehaviorModels.BehaviorModelCollection();
			this.SetVisualModel((SourceGrid2.VisualModels.Common)((VisualModelBase)source.visualModel).Clone());
			this.SetDataModelType(source.dataModelType);

			// Each setter runs UpdateBehavior, which calls the virtual AddBehaviors, so in a
			// subclass the override runs here before the subclass constructor body has copied its
			// own fields; for the column header, AllowSort is still false at this point and is
			// rebuilt again when the subclass sets it.
			this.AllowResizeHeight = source.allowResizeHeight;
			this.AllowResizeWidth = source.allowResizeWidth;
			this.toolTipText = source.toolTipText;
		}

		/// <summary>
		/// The visual model must be non-null (SetVisualModel throws otherwise); the data model type
		/// may be null, as the check box and generic styles pass.
		/// </summary>
		public CellStyle(SourceGrid2.VisualModels.Common visualModel, Type dataModelType)
		{
			this.SetVisualModel(visualModel);
			this.SetDataModelType(dataModelType);
		}

		#endregion

		#region properties

		[System.ComponentModel.Category("Editor")]
		[System.ComponentModel.DefaultValue("")]
		public virtual string ToolTipText
		{
			get { return this.toolTipText; }
			set { this.toolTipText = value; }
		}



		/// <summary>
		/// Changing either resize flag rebuilds the whole behavior list and raises
		/// BehaviorModelChanged.
		/// </summary>
		[System.ComponentModel.Category("Behavior")]
		[System.ComponentModel.DefaultValue(false)]
		public virtual bool AllowResizeWidth
		{
			get { return allowResizeWidth; }
			set
			{
				allowResizeWidth = value;
				this.UpdateBehavior();
			}
		}

		[System.ComponentModel.Category("Behavior")]
		[System.ComponentModel.DefaultValue(false)]
		public virtual bool AllowResizeHeight
		{
			get { return allowResizeHeight; }
			set
			{
				allowResizeHeight = value;
				this.UpdateBehavior();
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public SourceGrid2.VisualModels.Common VisualModel
		{
			get { return visualModel; }
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public SourceGrid2.BehaviorModels.BehaviorModelCollection Behaviors
		{
			get { return behaviors; }
		}
		#endregion

		#region operations

		/// <summary>
		/// With replaceAll false, the cell keeps what its constructor installed (for example the
		/// slot-0 editing behavior set by the subclasses), and only the style's behaviors it does
		/// not already hold are appended, so nothing appears twice.
		/// </summary>
		/// <summary>Adds the style's behaviors to the cell (keeping those it has).</summary>
		public void SetBehaviors(SourceGrid2.Cells.Real.Cell cell)
		{
			SetBehaviors(cell, false);
		}

		/// <summary>
		/// With replaceAll true, the cell's existing behaviors are dropped and replaced by the
		/// style's list; either way a cell left with no behaviors gets Unselectable, so it is never
		/// without one.
		/// </summary>
		public void SetBehaviors(SourceGrid2.Cells.Real.Cell cell, bool replaceAll)
		{
			if (replaceAll)
				cell.Behaviors.Clear();

			if (cell != null)
			{
				foreach (IBehaviorModel behavior in this.Behaviors)
				{
					// Contains keeps a behavior that the cell already holds from being added a
					// second time.
					if (!cell.Behaviors.Contains(behavior))
					    cell.Behaviors.Add(behavior);
				}
			}

			// Example: a style with no resize flags still holds Unselectable from UpdateBehavior,
			// so this fallback only fires when the style's list was emptied by other means.
			if (cell.Behaviors.Count == 0)
				cell.Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default);
		}

		/// <summary>
		/// Creates a new cell using a dataRow and a dataColumn.
		/// </summary>
		/// <param name="dataRow">the data row using for cell creation.</param>
		/// <param name="dataColumn">the data column using for cell creation.</param>
		/// <param name="colStyle">the column style using for cell creation.</param>
		/// <returns></returns>
		public SourceGrid2.Cells.Real.Cell CreateCell(DataRow dataRow, DataColumn dataColumn, 
			ColumnStyle colStyle)
		{
			// Passes a null data model; the virtual overload decides which model and cell type to
			// use, and the tooltip is then set again here for every subclass.
			SourceGrid2.Cells.Real.Cell cell = CreateCell(
				dataRow, dataColumn, (IDataModel)null, colStyle);

			cell.ToolTipText = this.toolTipText;

			return cell;
		}

		/// <summary>
		/// Builds a cell with no row, column or data model; unlike the overload above, it sets no
		/// tooltip itself, so only subclasses that set it in their override give the cell one.
		/// </summary>
		public SourceGrid2.Cells.Real.Cell CreateCell(ColumnStyle colStyle)
		{
			return CreateCell(null, null, (IDataModel)null, colStyle);
		}


		/// <summary>
		/// Overridden by each concrete style; the exception names the runtime type, so a style that
		/// lacks an override is easy to identify.
		/// </summary>
		public virtual SourceGrid2.Cells.Real.Cell CreateCell(DataRow dataRow, DataColumn dataColumn,
			IDataModel dataModel, ColumnStyle colStyle)
		{
			throw new SourceGrid2.SourceGridException(
				"CellStyle.CreateCell(dataRow, dataColumn, dataModel, colStyle) not supported by type '" + this.GetType() + "'");
		}

		/// <summary>
		/// Rebuild order matters: the list is cleared, subclasses add theirs through AddBehaviors,
		/// the Unselectable fallback is applied, and only then are listeners told.
		/// </summary>
		protected void UpdateBehavior()
		{
			Behaviors.Clear();
			AddBehaviors();
			
			if (Behaviors.Count == 0)
				this.Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default);

			OnBehaviorModelChanged();
		}

		/// <summary>
		/// Adds at most one resize behavior: both flags give ResizeBoth, a single flag gives the
		/// matching one, and no flags add nothing.
		/// </summary>
		protected virtual void AddBehaviors()
		{
			if (allowResizeWidth && allowResizeHeight)
				Behaviors.Add(BModelResize.ResizeBoth);
			else if (allowResizeWidth)
				Behaviors.Add(BModelResize.ResizeWidth);
			else if (allowResizeHeight)
				Behaviors.Add(BModelResize.ResizeHeight);
		}

		#endregion

		#region data/visual model


		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public System.Type DataModelType
		{
			get { return dataModelType; }
		}

		/// <summary>
		/// Only stores the type; nothing in this file reads it back except the DataModelType
		/// getter.
		/// </summary>
		protected void SetDataModelType(Type dataModelType)
		{
			this.dataModelType = dataModelType;
		}

		/// <summary>
		/// Moves the Change subscription from the old model to the new one, so a replaced model no
		/// longer raises events on this style, then reports old and new models.
		/// </summary>
		protected void SetVisualModel(SourceGrid2.VisualModels.Common visualModel)
		{
			if (visualModel == null)
				throw new ArgumentNullException("visualModel");

			if (this.visualModel != null)
				this.visualModel.Change -= new EventHandler(VisualModel_Change);

			SourceGrid2.VisualModels.Common oldModel = this.visualModel;
			this.visualModel = visualModel;

			this.visualModel.Change += new EventHandler(VisualModel_Change);
			// On the first call from a constructor the old model is null, and listeners get a null
			// OldValue.
			OnVisualModelChanged(oldModel, visualModel);
		}

		#endregion


		#region events
		/// <summary>
		/// Handler type for VisualModelChanged, whose arguments carry the old and new models; for
		/// in-place changes both are the same object.
		/// </summary>
		public delegate void ChangedEventHandler(object sender, ChangedEventArgs e);

		public event ChangedEventHandler VisualModelChanged;
		public event EventHandler BehaviorModelChanged;

		public event EventHandler Disposed;

		public class ChangedEventArgs : EventArgs
		{
			private object oldValue;
			private object newValue;

			public ChangedEventArgs(object oldValue, object newValue)
			{
				this.oldValue = oldValue;
				this.newValue = newValue;
			}

			public object OldValue
			{
				get { return oldValue; }
			}

			public object NewValue
			{
				get { return newValue; }
			}
		}

		
		#endregion

		#region System.ComponentModel.IComponent Membri di

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public System.ComponentModel.ISite Site
		{
			get { return site; }
			set { site = value; }
		}

		#endregion

		#region visual model's properties

		[System.ComponentModel.Category("Appearance")]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "LightGray")]
		public System.Drawing.Color BorderColor
		{
			get { return borderColor; }
			set
			{
				borderColor = value;
				UpdateBorder(this.VisualModel);
			}
		}

		[System.ComponentModel.Category("Appearance")]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.DefaultValue(1)]
		public int BorderWidth
		{
			get { return borderWidth; }
			set
			{
				borderWidth = value;
				UpdateBorder(this.VisualModel);
			}
		}

		[System.ComponentModel.Category("Appearance")]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.DefaultValue(true)]
		public bool RightBorderVisible
		{
			get { return rightBorderVisible; }
			set
			{
				rightBorderVisible = value;
				UpdateBorder(VisualModel);
			}
		}

		/// <summary>
		/// Example: BorderWidth 2 with RightBorderVisible false gives a first border of width 0 and
		/// a second of width 2; when it is true, both borders are 2 wide in BorderColor.
		/// </summary>
		protected virtual void UpdateBorder(SourceGrid2.VisualModels.Common visualModel)
		{
			if (this.RightBorderVisible == true)
				visualModel.Border = new RectangleBorder(
					new Border(BorderColor, BorderWidth), 
					new Border(BorderColor, BorderWidth));
			else
				visualModel.Border = new RectangleBorder(
					new Border(BorderColor, 0), 
					new Border(BorderColor, BorderWidth));
		}

		/// <summary>
		/// Font, BackColor, ForeColor, WordWrap and TextAlignment are not stored here; they read
		/// and write the current visual model, so replacing the model changes what they return.
		/// </summary>
		[System.ComponentModel.DefaultValue(null)]
		[System.ComponentModel.Category("Appearance")]
		public System.Drawing.Font Font
		{
			get { return this.VisualModel.Font; }
			set { this.VisualModel.Font = value; }
		}

		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Window")]
		[System.ComponentModel.Category("Appearance")]
		public System.Drawing.Color BackColor
		{
			get { return this.VisualModel.BackColor; }
			set { this.VisualModel.BackColor = value; }
		}

		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "WindowText")]
		[System.ComponentModel.Category("Appearance")]
		public System.Drawing.Color ForeColor
		{
			get { return this.VisualModel.ForeColor; }
			set { this.VisualModel.ForeColor = value; }
		}

		[System.ComponentModel.DefaultValue(false)]
		[System.ComponentModel.Category("Appearance")]
		public bool WordWrap
		{
			get { return this.VisualModel.WordWrap; }
			set { this.VisualModel.WordWrap = value; }
		}


		[System.ComponentModel.DefaultValue(SourceLibrary.Drawing.ContentAlignment.MiddleLeft)]
		[System.ComponentModel.Category("Appearance")]
		public SourceLibrary.Drawing.ContentAlignment TextAlignment
		{
			get { return this.VisualModel.TextAlignment; }
			set { this.VisualModel.TextAlignment = value; }
		}


		#endregion
		
		#region IDisposable Membri di

		/// <summary>
		/// Runs the overridable cleanup first and then raises Disposed, so listeners see a style
		/// that has already released its resources.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			OnDisposed();
		}

		/// <summary>
		/// Empty hook for subclasses; the base holds nothing to release.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
		}

		#endregion


		#region event trigger

		protected void OnVisualModelChanged(SourceGrid2.VisualModels.Common oldModel, SourceGrid2.VisualModels.Common newModel)
		{
			if (this.VisualModelChanged != null)
				this.VisualModelChanged(this, new ChangedEventArgs(oldModel, newModel));
		}

		protected void OnBehaviorModelChanged()
		{
			if (this.BehaviorModelChanged != null)
				this.BehaviorModelChanged(this, EventArgs.Empty);
		}

		protected void OnDisposed()
		{
			if (this.Disposed != null)
				this.Disposed(this, EventArgs.Empty);
		}

		/// <summary>
		/// Forwards an in-place change of the visual model as VisualModelChanged, passing the same
		/// model as old and new value.
		/// </summary>
		private void VisualModel_Change(object sender, EventArgs e)
		{
			OnVisualModelChanged(this.visualModel, this.visualModel);
		}

		#endregion


		#region IEditorService Members

		/// <summary>
		/// Virtual so that DataCellStyle can relink its unit type when the provider changes.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual IEditorServiceProvider ServiceProvider
		{
			get { return serviceProvider; }
			set { serviceProvider = value; }
		}

		#endregion

		/// <summary>
		/// MemberwiseClone is a shallow copy, so the clone shares this style's visual model,
		/// behavior list and service provider; ColHeader, ComboBox, Data and Generic styles
		/// override this with their copy constructors, while CheckBoxCellStyle inherits it.
		/// </summary>
		public virtual object Clone()
		{
			return (CellStyle)this.MemberwiseClone();
		}
	}

	#endregion

	/// <summary>
	/// Designer attached through the attribute on CellStyle; it watches the design surface so that
	/// deleting the style component disposes it.
	/// </summary>
	internal class CellStyleDesigner : System.ComponentModel.Design.ComponentDesigner
	{
		private CellStyle cellStyle;

		/// <summary>
		/// Subscribes to ComponentRemoving on the host's change service; Dispose below
		/// unsubscribes, so the two must stay paired.
		/// </summary>
		public override void Initialize(System.ComponentModel.IComponent component)
		{
			base.Initialize (component);
			
			cellStyle = (CellStyle)component;

			System.ComponentModel.Design.IComponentChangeService service = (System.ComponentModel.Design.IComponentChangeService)
				this.GetService(typeof(System.ComponentModel.Design.IComponentChangeService));

			service.ComponentRemoving += new System.ComponentModel.Design.ComponentEventHandler(Component_Removing);
		}

		/// <summary>
		/// Removing this style from the design surface disposes it; other components are ignored.
		/// </summary>
		private void Component_Removing(object sender, System.ComponentModel.Design.ComponentEventArgs e)
		{
			if (e.Component == cellStyle)
				cellStyle.Dispose();
		}

		/// <summary>
		/// Looks the service up again and only unsubscribes when it is still available, as it may
		/// be gone while the designer host shuts down.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			System.ComponentModel.Design.IComponentChangeService service = (System.ComponentModel.Design.IComponentChangeService)
				this.GetService(typeof(System.ComponentModel.Design.IComponentChangeService));
			if (service != null)
				service.ComponentRemoving -= new System.ComponentModel.Design.ComponentEventHandler(Component_Removing);

			base.Dispose(disposing);
		}
	}


	#region CellStyle Types

	#region ColHeader / RowHeader

	/// <summary>
	/// Column header style that can add sorting on top of the resize behaviors; the header cell
	/// itself is built in the CreateCell override below.
	/// </summary>
	public class ColHeaderCellStyle : HeaderCellStyle
	{
		private bool allowSort;

		/// <summary>
		/// Column header behaviors built once in the static constructor, each joining a resize
		/// behavior with the default button behavior.
		/// </summary>
		public static readonly SourceGrid2.BehaviorModels.ColumnHeader SortResizeHeightHeader;
		public static readonly SourceGrid2.BehaviorModels.ColumnHeader SortResizeBothHeader;

		static ColHeaderCellStyle()
		{
			SortResizeHeightHeader = new SourceGrid2.BehaviorModels.ColumnHeader(true, null, null,
				SourceGrid2.BehaviorModels.Resize.ResizeHeight, SourceGrid2.BehaviorModels.Button.Default);
			SortResizeBothHeader = new SourceGrid2.BehaviorModels.ColumnHeader(true, null, null,
				SourceGrid2.BehaviorModels.Resize.ResizeBoth, SourceGrid2.BehaviorModels.Button.Default);
		}

		public ColHeaderCellStyle()
		{
		}

		/// <summary>
		/// The base copy constructor rebuilds the behaviors with AllowSort still false; setting
		/// AllowSort here rebuilds them again with the source's sort setting.
		/// </summary>
		public ColHeaderCellStyle(ColHeaderCellStyle source) : base(source)
		{
			AllowSort = source.allowSort;
		}


		/// <summary>
		/// <para>headerText might be the original text or the mapped text !</para>
		/// </summary>
		/// <param name="headerText"></param>
		/// <returns></returns>
		public override SourceGrid2.Cells.Real.Cell CreateCell(string headerText)
		{
			// Unselectable is passed only to construct the header; SetBehaviors with replaceAll
			// true clears it and installs the style's list, and the fallback adds Unselectable
			// back only if that list is empty.
			SourceGrid2.Cells.Real.Cell cell = new SourceGrid2.Cells.Real.ColumnHeader(
				headerText, VisualModel, SourceGrid2.BehaviorModels.Unselectable.Default);

			this.SetBehaviors(cell, true);

			return cell;
		}


		[System.ComponentModel.Category("Behavior")]
		[System.ComponentModel.DefaultValue(false)]
		public bool AllowSort
		{
			get { return allowSort; }
			set
			{
				allowSort = value;
				UpdateBehavior();
			}
		}

		/// <summary>
		/// Sorting replaces the plain resize behavior with one combined header behavior chosen by
		/// the resize flags, for example width only gives SortResizeHeader and both give
		/// SortResizeBothHeader; without sorting the base resize behavior is kept and Unselectable
		/// is always added.
		/// </summary>
		protected override void AddBehaviors()
		{
			if (this.AllowSort)
			{
				if (AllowResizeWidth && !AllowResizeHeight)
					Behaviors.Add(BModelColumnHeader.SortResizeHeader);
				else if (!AllowResizeWidth && AllowResizeHeight)
					Behaviors.Add(BModelColumnHeader.SortResizeHeightHeader);
				else if (AllowResizeWidth && AllowResizeHeight)
					Behaviors.Add(BModelColumnHeader.SortResizeBothHeader);
				else
					Behaviors.Add(BModelColumnHeader.SortHeader);
			}
			else
			{
				// not allowed to sort:
				// add resize behaviors
				base.AddBehaviors();

				// add unselectable
				Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default);
			}
		}

		public override object Clone()
		{
			return new ColHeaderCellStyle(this);
		}
	}

	#endregion

	#region CheckBoxCellStyle

	/// <summary>
	/// Check box style: it uses a check box visual model and no data model type, since the cell
	/// builds its own.
	/// </summary>
	public class CheckBoxCellStyle : CellStyle
	{
		public CheckBoxCellStyle()
			: base(new VModelCheckBox(), null)
		{
		}

		public CheckBoxCellStyle(CheckBoxCellStyle source)
			: base(source)
		{
		}

		/// <summary>
		/// Ignores the dataModel argument, and colStyle must be non-null because its Editable flag
		/// is read; this override does not call SetBehaviors, so the style's resize behaviors are
		/// not added to the cell.
		/// </summary>
		public override SourceGrid2.Cells.Real.Cell CreateCell(DataRow dataRow, DataColumn dataColumn, IDataModel dataModel,
			ColumnStyle colStyle)
		{
			SourceGrid2.Cells.Real.Cell cell = new CheckBoxCell(dataRow, dataColumn, colStyle);
			cell.ToolTipText = this.ToolTipText;

			// Editing is switched on or off per column, taken from the column style at the moment
			// the cell is created.
			cell.DataModel.EnableEdit = colStyle.Editable;
			// The cell is given the style's own visual model object, so every cell built by this
			// style shares it and style changes reach them all.
			cell.VisualModel = VisualModel;

			return cell;
		}
	}

	#endregion

	#region ComboBoxCellStyle

	/// <summary>
	/// Combo box style: the Mode setting decides whether the first behavior slot gets the data-cell
	/// editing behavior or the common one.
	/// </summary>
	public class ComboBoxCellStyle : CellStyle
	{
		/// <summary>
		/// Aliases share the values of Default and SingleClickEdit, so CreateCell sees only those
		/// two cases and an alias behaves exactly like its target.
		/// </summary>
		public enum Behavior
		{
			Default,
			SingleClickEdit,
			// the name the drive plug-ins use: a list to choose from, opened with one click
			DropDownList = SingleClickEdit,
			/// <summary>The plain behaviour (Default) under the name the drive plug-ins' grids use.</summary>
			Simple = Default,
			/// <summary>Edited as a combo box: a click opens the list (the drive plug-ins' name for SingleClickEdit).</summary>
			ComboBox = SingleClickEdit,
			/// <summary>Chosen from the list as the data cells are edited (the drive plug-ins' name for Default).</summary>
			List = Default,
			/// <summary>Edited as the data cells are (the CMMP-AS pages' name for Default).</summary>
			Edit = Default
		};

		private Behavior mode;

		public ComboBoxCellStyle()
			: base(new VModelComboBox(), typeof(DModelComboBox))
		{
		}

		public ComboBoxCellStyle(ComboBoxCellStyle source)
			: base(source)
		{
			this.mode = source.mode;
		}

		#region overrides


		/// <summary>
		/// The column style is used for its DropDownStyle only when it is a ComboBoxColumnStyle;
		/// otherwise the cell keeps its own drop-down style.
		/// </summary>
		public override SourceGrid2.Cells.Real.Cell CreateCell(DataRow dataRow, DataColumn dataColumn, 
			IDataModel dataModel, ColumnStyle colStyle)
		{
			ComboBoxColumnStyle comboStyle = colStyle as ComboBoxColumnStyle;

			ComboBoxCell cell = new ComboBoxCell(dataRow, dataColumn, colStyle);
			cell.DataModel = dataModel;
			cell.VisualModel = VisualModel;

			cell.ToolTipText = this.ToolTipText;

			if (comboStyle != null)
				cell.DropDownStyle = comboStyle.DropDownStyle;

			// Slot 0 must already exist, filled by the ComboBoxCell constructor; it is replaced
			// rather than appended so the cell has one editing behavior. Example: Mode set to
			// DropDownList equals SingleClickEdit and takes the else branch.
			if (this.mode == Behavior.Default)
				cell.Behaviors[0] = BModelDataCommon.Default;
			else
				cell.Behaviors[0] = BModelCommon.Default;

			// Appends the style's resize behaviors after slot 0 without removing what the cell
			// already holds.
			this.SetBehaviors(cell, false);

			return cell;
		}

		public override object Clone()
		{
			return new ComboBoxCellStyle(this);
		}

		#endregion overrides


		/// <summary>
		/// Casts the visual model to VModelComboBox, which is the model the constructors of this
		/// class install.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		[System.ComponentModel.Category("Appearance")]
		public bool DrawComboBox
		{
			get { return ((VModelComboBox)VisualModel).DrawComboBox; }
			set { ((VModelComboBox)VisualModel).DrawComboBox = value; }
		}

		[System.ComponentModel.DefaultValue(Behavior.Default)]
		[System.ComponentModel.Category("Behavior")]
		public Behavior Mode
		{
			get { return mode; }
			set { mode = value; }
		}
	}

	#endregion

	#region DataCellStyle

	/// <summary>
	/// Text data cell style; besides the display and edit formats, it can follow a named unit type
	/// so that the formats change when the unit changes.
	/// </summary>
	public class DataCellStyle : CellStyle
	{
		/// <summary>
		/// unitType is the entry found in the provider's unit table and unitTypeName is the name
		/// used to look it up; the name is kept even when no matching entry is found.
		/// </summary>
		private Zallevia.EditorSDK.Unit.UnitType unitType;
		private string unitTypeName;

		public DataCellStyle()
			: base(new VModelText(), typeof(DModelTextBox))
		{
		}

		public DataCellStyle(DataCellStyle source) : base(source)
		{
			this.unitType = source.unitType;
			this.unitTypeName = source.unitTypeName;
		}



		#region overrides

		/// <summary>
		/// Unlike the generic style, the passed data model is used as given, which may be null when
		/// called through the three-argument overload.
		/// </summary>
		public override SourceGrid2.Cells.Real.Cell CreateCell(DataRow dataRow, DataColumn dataColumn, 
			IDataModel dataModel, ColumnStyle colStyle)
		{
			SourceGrid2.Cells.Real.Cell cell = new DataCell(dataRow, dataColumn, colStyle);
			cell.ToolTipText = this.ToolTipText;

			cell.DataModel = dataModel;
			cell.VisualModel = VisualModel;

			// Overwrites the cell's first behavior with the data-cell editing behavior before
			// SetBehaviors appends the style's own list.
			cell.Behaviors[0] = BModelDataCommon.Default;

			this.SetBehaviors(cell, false);

			return cell;
		}

		#endregion overrides


		#region VisualModel.*ualFormat

		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
		[System.ComponentModel.TypeConverter(typeof(EditorSDK.Data.VariantFormatConverter))]
		public EditorSDK.Data.VariantFormat DisplayFormat
		{
			// Both formats live on the VModelText; when a unit type is linked, UpdateUnit
			// overwrites them whenever the unit changes.
			get { return ((VModelText)VisualModel).DisplayFormat; }
			set { ((VModelText)VisualModel).DisplayFormat = value; }
		}

		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
		[System.ComponentModel.TypeConverter(typeof(EditorSDK.Data.VariantFormatConverter))]
		public EditorSDK.Data.VariantFormat EditFormat
		{
			get { return ((VModelText)VisualModel).EditFormat; }
			set { ((VModelText)VisualModel).EditFormat = value; }
		}

		#endregion

		#region unit type

		#region properties

		[System.ComponentModel.DefaultValue(null)]
		public string UnitType
		{
			get { return unitTypeName; }
			set
			{
				// An empty name is stored as null, so both empty and null mean no unit type and
				// match the null default.
				if (value != null && value.Length == 0)
					value = null;

				// Unsubscribes from the old unit first, so a renamed style does not keep reacting
				// to the previous unit's changes.
				UnlinkUnitType();
				this.unitTypeName = value;
				LinkUnitType();
			}
		}

		#endregion

		/// <summary>
		/// The unit table comes from the provider, so changing it unlinks and looks the unit type
		/// up again with the new provider.
		/// </summary>
		public override IEditorServiceProvider ServiceProvider
		{
			get { return base.ServiceProvider; }
			set
			{
				UnlinkUnitType();
				base.ServiceProvider = value;
				LinkUnitType();
			}
		}

		#region link / unlink

		private void UnlinkUnitType()
		{
			if (unitType != null)
				unitType.UnitChanged -= new EventHandler(UnitType_UnitChanged);
		}

		/// <summary>
		/// Links only when both a provider and a name are set; if the provider has no unit table or
		/// the name is not in it, nothing is subscribed and the formats stay as they are.
		/// </summary>
		private void LinkUnitType()
		{
			if (ServiceProvider != null && unitTypeName != null)
			{
				Zallevia.EditorSDK.Unit.UnitTypeTable table = (Zallevia.EditorSDK.Unit.UnitTypeTable)
					ServiceProvider.GetService(typeof(Zallevia.EditorSDK.Unit.UnitTypeTable));

				if (table != null)
				{
					if (table.Contains(this.unitTypeName))
					{
						this.unitType = table[this.unitTypeName];
						this.unitType.UnitChanged += new EventHandler(UnitType_UnitChanged);

						// show current
						UpdateUnit();
					}
				}
			}
		}

		private void UnitType_UnitChanged(object sender, EventArgs e)
		{
			UpdateUnit();
		}

		/// <summary>
		/// Copies the unit's display and edit formats into the visual model, then raises
		/// VisualModelChanged with the same model as old and new, as an in-place change does.
		/// </summary>
		private void UpdateUnit()
		{
			((VModelText)VisualModel).DisplayFormat = unitType.DisplayFormat;
			((VModelText)VisualModel).EditFormat = unitType.EditFormat;

			OnVisualModelChanged(VisualModel, VisualModel);
		}

		#endregion link / unlink

		#endregion unit type

		public override object Clone()
		{
			return new DataCellStyle(this);
		}
	}

	#endregion

	#region GenericCellStyle

	/// <summary>
	/// Style whose data model is chosen per cell from the type of the variable behind that cell, so
	/// no data model type is fixed at construction.
	/// </summary>
	public class GenericCellStyle : CellStyle
	{
		/// <summary>
		/// Kinds of data model GetDataModel can hand out; NumberEnum and BitEnum are for int
		/// variables that have enum entries.
		/// </summary>
		public enum DataModelTypes
		{
			Default,
			Bool,
			Int,
			UInt,
			Long,
			Double,
			String,
			NumberEnum,
			BitEnum
		}

		/// <summary>
		/// Only SingleClickEdit and its aliases change anything, and then only for cells whose
		/// model is a combo or bitfield combo.
		/// </summary>
		private ComboBoxCellStyle.Behavior comboBoxMode;

		public GenericCellStyle()
			: base(new VModelGeneric(), null)
		{
		}

		public GenericCellStyle(GenericCellStyle source)
			: base(source)
		{
			this.comboBoxMode = source.comboBoxMode;
		}


		#region static

		/// <summary>
		/// The dataModel argument is replaced by the model chosen for this row and column, so
		/// callers cannot force one here.
		/// </summary>
		public override SourceGrid2.Cells.Real.Cell CreateCell(DataRow dataRow, DataColumn dataColumn, 
			IDataModel dataModel, ColumnStyle colStyle)
		{
			SourceGrid2.Cells.Real.Cell cell = null;

			dataModel = GetDataModel(dataRow, dataColumn, colStyle);

			// cell is still null at this point, so this block runs on every call.
			if (cell == null)
			{
				cell = new GenericDataCell(dataRow, dataColumn, colStyle);
				cell.DataModel = dataModel;
				cell.VisualModel = this.VisualModel;
				cell.ToolTipText = this.ToolTipText;

				// Example: with ComboBoxMode SingleClickEdit, a cell whose model is a
				// DModelComboBox gets BModelCommon in slot 0, while a text box model gets
				// BModelDataCommon whatever the mode.
				if ((dataModel is DModelComboBox || dataModel is DModelBitfieldCombo) &&
					this.comboBoxMode == ComboBoxCellStyle.Behavior.SingleClickEdit)
				{
					cell.Behaviors[0] = BModelCommon.Default;
				}
				else
					cell.Behaviors[0] = BModelDataCommon.Default;
			}

			this.SetBehaviors(cell, false);

			return cell;
		}


		/// <summary>
		/// colStyle must be non-null, as its GetCellVar is called directly; a null variable falls
		/// back to the Default text box model for object values.
		/// </summary>
		public static IDataModel GetDataModel(DataRow dataRow, DataColumn dataColumn, ColumnStyle colStyle)
		{
			IDataModel dataModel = null;

			SimpleVar var = colStyle.GetCellVar(dataColumn, dataRow);
			if (var == null)
			{
				dataModel = GenericCellStyle.GetDataModel(DataModelTypes.Default, colStyle);
			}
			else
			{
				switch (var.Value.TypeID)
				{
					case TypeIDs.Bool:
						dataModel = GenericCellStyle.GetDataModel(DataModelTypes.Bool, colStyle);
						break;
					case TypeIDs.Int:
						// An int with enum entries becomes a bitfield combo when the entries are
						// flags and a plain combo otherwise; an int without entries is edited as
						// text.
						if (var.EnumEntries != null)
						{
							if (var.EnumEntries.Flags)
								dataModel = GenericCellStyle.GetDataModel(DataModelTypes.BitEnum, colStyle);
							else
								dataModel = GenericCellStyle.GetDataModel(DataModelTypes.NumberEnum, colStyle);
						}
						else
						{
							dataModel = GenericCellStyle.GetDataModel(DataModelTypes.Int, colStyle);
						}
						break;
					case TypeIDs.UInt:
						dataModel = GenericCellStyle.GetDataModel(DataModelTypes.UInt, colStyle);
						break;
					case TypeIDs.Long:
						dataModel = GenericCellStyle.GetDataModel(DataModelTypes.Long, colStyle);
						break;
					case TypeIDs.Double:
						dataModel = GenericCellStyle.GetDataModel(DataModelTypes.Double, colStyle);
						break;
					case TypeIDs.String:
						dataModel = GenericCellStyle.GetDataModel(DataModelTypes.String, colStyle);
						break;
					// Type IDs not listed above use the Default text box model.
					default:
						dataModel = GenericCellStyle.GetDataModel(DataModelTypes.Default, colStyle);
						break;
				}
			}

			return dataModel;
		}


		/// <summary>
		/// Each kind maps to a pair of editor type and value type that the column style resolves
		/// into the actual model, such as a combo box holding bool for Bool.
		/// </summary>
		public static IDataModel GetDataModel(DataModelTypes modelType, ColumnStyle colStyle)
		{
			switch (modelType)
			{
				// The default label shares the Default case, so any enum value outside the
				// declared set also gets the text box model for object values.
				default:
				case DataModelTypes.Default:
					return colStyle.GetDataModel(typeof(DModelTextBox), typeof(object));

				case DataModelTypes.Bool:
					return colStyle.GetDataModel(typeof(DModelComboBox), typeof(bool));

				case DataModelTypes.Int:
					return colStyle.GetDataModel(typeof(DModelTextBox), typeof(int));
				case DataModelTypes.UInt:
					return colStyle.GetDataModel(typeof(DModelTextBox), typeof(uint));
					
				case DataModelTypes.Long:
					return colStyle.GetDataModel(typeof(DModelTextBox), typeof(long));

				case DataModelTypes.Double:
					return colStyle.GetDataModel(typeof(DModelTextBox), typeof(double));

				case DataModelTypes.String:
					return colStyle.GetDataModel(typeof(DModelTextBox), typeof(string));

				case DataModelTypes.NumberEnum:
					return colStyle.GetDataModel(typeof(DModelComboBox), typeof(int));
					
				case DataModelTypes.BitEnum:
					return colStyle.GetDataModel(typeof(DModelBitfieldCombo), typeof(int));
			}
		}

		#endregion

		public override object Clone()
		{
			return new GenericCellStyle(this);
		}

		/// <summary>
		/// Casts to VModelGeneric, the model installed by the constructor of this class.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		[System.ComponentModel.Category("Appearance")]
		public bool DrawComboBox
		{
			get { return ((VModelGeneric)VisualModel).DrawComboBox; }
			set { ((VModelGeneric)VisualModel).DrawComboBox = value; }
		}

		[System.ComponentModel.DefaultValue(ComboBoxCellStyle.Behavior.Default)]
		[System.ComponentModel.Category("Behavior")]
		public ComboBoxCellStyle.Behavior ComboBoxMode
		{
			get { return comboBoxMode; }
			set { comboBoxMode = value; }
		}
	}

	#endregion

	#endregion

	#endregion
}
