// Stand-in for SourceGrid2 (VisualModels, BehaviorModels, DataModels): how cells look, react and edit,
// written from the callers.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SourceGrid2.Cells;
using SourceLibrary.Drawing;
using ContentAlignment = SourceLibrary.Drawing.ContentAlignment;

namespace SourceGrid2.VisualModels
{
    /// <summary>Draws and measures a cell.</summary>
    public interface IVisualModel : ICloneable
    {
        void DrawCell(ICellVirtual cell, Position cellPosition, PaintEventArgs e, Rectangle clientRectangle);
        SizeF Measure(Graphics graphics, ICellVirtual cell, Position cellPosition, SizeF maxLayoutArea);
        bool IsReadOnly { get; }
        Color BackColor { get; set; }
        Color ForeColor { get; set; }
        Font Font { get; set; }
        ContentAlignment TextAlignment { get; set; }
        bool WordWrap { get; }
        RectangleBorder Border { get; set; }
        Font GetCellFont(ICellVirtual cell);
        object Clone(bool readOnly);
    }

    /// <summary>Base of visual models: colours, font, alignment, border; read-only copies can be shared.</summary>
    public abstract class VisualModelBase : IVisualModel
    {
        protected bool m_bIsReadOnly;
        private Color backColor = Color.White;
        private Color foreColor = Color.Black;
        private Font font;
        private ContentAlignment textAlignment = ContentAlignment.MiddleLeft;
        private bool wordWrap;
        private RectangleBorder border = new RectangleBorder(new Border(Color.LightGray, 1));
        private Image image;
        private ContentAlignment imageAlignment = ContentAlignment.MiddleLeft;

        public event EventHandler Change;

        protected VisualModelBase() { }

        protected VisualModelBase(bool readOnly) { m_bIsReadOnly = readOnly; }

        protected VisualModelBase(VisualModelBase source, bool readOnly)
        {
            backColor = source.backColor;
            foreColor = source.foreColor;
            font = source.font;
            textAlignment = source.textAlignment;
            wordWrap = source.wordWrap;
            border = source.border;
            image = source.image;
            imageAlignment = source.imageAlignment;
            m_bIsReadOnly = readOnly;
        }

        public bool IsReadOnly { get { return m_bIsReadOnly; } }

        /// <summary>
        /// A read-only model still takes a change: the callers set properties on models they have just made read only
        /// (a read-only header model given its alignment). IsReadOnly tells a cell to clone a shared model before it
        /// changes it for itself alone.
        /// </summary>
        protected void CheckWrite()
        {
        }

        public Color BackColor { get { return backColor; } set { CheckWrite(); backColor = value; OnChange(); } }
        public Color ForeColor { get { return foreColor; } set { CheckWrite(); foreColor = value; OnChange(); } }
        public Font Font { get { return font; } set { CheckWrite(); font = value; OnChange(); } }
        public ContentAlignment TextAlignment { get { return textAlignment; } set { CheckWrite(); textAlignment = value; OnChange(); } }
        public bool WordWrap { get { return wordWrap; } set { CheckWrite(); wordWrap = value; OnChange(); } }
        public RectangleBorder Border { get { return border; } set { CheckWrite(); border = value; OnChange(); } }
        public Image Image { get { return image; } set { CheckWrite(); image = value; OnChange(); } }
        public ContentAlignment ImageAlignment { get { return imageAlignment; } set { CheckWrite(); imageAlignment = value; OnChange(); } }

        private bool imageStretch;

        /// <summary>Whether the image fills the cell instead of keeping its size.</summary>
        public bool ImageStretch { get { return imageStretch; } set { CheckWrite(); imageStretch = value; OnChange(); } }

        /// <summary>The text layout of the cell (alignment and word wrap); a new instance on each read.</summary>
        public StringFormat StringFormat
        {
            get { return SourceLibrary.Drawing.ControlPaint.ToStringFormat(textAlignment, wordWrap); }
        }

        public virtual Font GetCellFont(ICellVirtual cell)
        {
            if (font != null) return font;
            return cell != null && cell.Grid != null ? cell.Grid.Font : Control.DefaultFont;
        }

        protected virtual void OnChange()
        {
            if (Change != null) Change(this, EventArgs.Empty);
        }

        /// <summary>Freezes the model (shared instances).</summary>
        public void MakeReadOnly() { m_bIsReadOnly = true; }

        private bool alignTextToImage;

        /// <summary>With an image, the text starts beside the image instead of overlapping it.</summary>
        public bool AlignTextToImage { get { return alignTextToImage; } set { CheckWrite(); alignTextToImage = value; OnChange(); } }

        public virtual void DrawCell(ICellVirtual cell, Position cellPosition, PaintEventArgs e, Rectangle clientRectangle)
        {
            DrawCell_Background(cell, cellPosition, e, clientRectangle);
            DrawCell_ImageAndText(cell, cellPosition, e, clientRectangle);
            DrawCell_Border(cell, cellPosition, e, clientRectangle);
        }

        protected virtual void DrawCell_Background(ICellVirtual cell, Position cellPosition, PaintEventArgs e, Rectangle clientRectangle)
        {
            using (SolidBrush brush = new SolidBrush(backColor))
                e.Graphics.FillRectangle(brush, clientRectangle);
        }

        protected virtual void DrawCell_Border(ICellVirtual cell, Position cellPosition, PaintEventArgs e, Rectangle clientRectangle)
        {
            GridPaint.DrawBorder(e.Graphics, clientRectangle, border);
        }

        protected virtual void DrawCell_ImageAndText(ICellVirtual cell, Position cellPosition, PaintEventArgs e, Rectangle clientRectangle)
        {
            Rectangle area = border.RemoveBorderFromRectangle(clientRectangle);
            area.Inflate(-2, 0);
            if (image != null)
            {
                Rectangle imageRect = SourceLibrary.Drawing.ControlPaint.Align(area, image.Size, imageAlignment);
                e.Graphics.DrawImage(image, imageRect);
                if (alignTextToImage)
                    area = new Rectangle(imageRect.Right + 2, area.Y, Math.Max(0, area.Right - imageRect.Right - 2), area.Height);
            }
            string text = cell.GetDisplayText(cellPosition);
            if (string.IsNullOrEmpty(text)) return;
            using (SolidBrush brush = new SolidBrush(foreColor))
            using (StringFormat format = SourceLibrary.Drawing.ControlPaint.ToStringFormat(textAlignment, wordWrap))
                e.Graphics.DrawString(text, GetCellFont(cell), brush, area, format);
        }

        public virtual SizeF Measure(Graphics graphics, ICellVirtual cell, Position cellPosition, SizeF maxLayoutArea)
        {
            string text = cell.GetDisplayText(cellPosition);
            SizeF size = graphics.MeasureString(string.IsNullOrEmpty(text) ? " " : text, GetCellFont(cell), maxLayoutArea);
            size.Width += 4 + border.Left.Width + border.Right.Width + (image != null ? image.Width : 0);
            size.Height += border.Top.Width + border.Bottom.Width;
            return size;
        }

        public abstract object Clone(bool readOnly);

        public object Clone() { return Clone(false); }
    }

    /// <summary>Plain text cell.</summary>
    public class Common : VisualModelBase
    {
        public static readonly Common Default = new Common(true);
        public static readonly Common NullModel = new Common(true);

        public Common() { }
        public Common(bool readOnly) : base(readOnly) { }
        public Common(Common source, bool readOnly) : base(source, readOnly) { }

        public override object Clone(bool readOnly) { return new Common(this, readOnly); }
    }

    /// <summary>Raised 3D header cell.</summary>
    public class Header : Common
    {
        public static readonly Header Default = CreateDefault(ContentAlignment.MiddleLeft);
        public static readonly Header ColumnHeader = CreateDefault(ContentAlignment.MiddleCenter);
        public static readonly Header RowHeader = CreateDefault(ContentAlignment.MiddleLeft);

        private Color headerShadowColor = SystemColors.ControlDark;
        private Color headerLightColor = SystemColors.ControlLightLight;
        private int headerShadowBorderWidth = 1;
        private int headerLightBorderWidth = 1;

        private static Header CreateDefault(ContentAlignment alignment)
        {
            Header h = new Header(false);
            h.TextAlignment = alignment;
            h.m_bIsReadOnly = true;
            return h;
        }

        public Header() : this(false) { }

        public Header(bool readOnly) : base(false)
        {
            BackColor = SystemColors.Control;
            Border = RectangleBorder.Empty;
            m_bIsReadOnly = readOnly;
        }

        public Header(Header source, bool readOnly) : base(source, readOnly)
        {
            headerShadowColor = source.headerShadowColor;
            headerLightColor = source.headerLightColor;
            headerShadowBorderWidth = source.headerShadowBorderWidth;
            headerLightBorderWidth = source.headerLightBorderWidth;
        }

        public Color HeaderShadowColor { get { return headerShadowColor; } set { CheckWrite(); headerShadowColor = value; OnChange(); } }
        public Color HeaderLightColor { get { return headerLightColor; } set { CheckWrite(); headerLightColor = value; OnChange(); } }
        public int HeaderShadowBorderWidth { get { return headerShadowBorderWidth; } set { CheckWrite(); headerShadowBorderWidth = value; OnChange(); } }
        public int HeaderLightBorderWidth { get { return headerLightBorderWidth; } set { CheckWrite(); headerLightBorderWidth = value; OnChange(); } }

        protected override void DrawCell_Border(ICellVirtual cell, Position cellPosition, PaintEventArgs e, Rectangle clientRectangle)
        {
            SourceLibrary.Drawing.ControlPaint.DrawGradient3DBorder(e.Graphics, clientRectangle, BackColor, headerShadowColor, headerLightColor,
                headerShadowBorderWidth, headerLightBorderWidth, SourceLibrary.Drawing.Gradient3DBorderStyle.Raised);
        }

        public override object Clone(bool readOnly) { return new Header(this, readOnly); }
    }

    /// <summary>Flat header cell: header colours with a plain one pixel border.</summary>
    public class FlatHeader : Header
    {
        public FlatHeader() : this(false) { }

        public FlatHeader(bool readOnly) : base(false)
        {
            Border = new RectangleBorder(new Border(SystemColors.ControlDark, 1));
            m_bIsReadOnly = readOnly;
        }

        public FlatHeader(FlatHeader source, bool readOnly) : base(source, readOnly) { }

        protected override void DrawCell_Border(ICellVirtual cell, Position cellPosition, PaintEventArgs e, Rectangle clientRectangle)
        {
            GridPaint.DrawBorder(e.Graphics, clientRectangle, Border);
        }

        public override object Clone(bool readOnly) { return new FlatHeader(this, readOnly); }
    }

    /// <summary>Check box cell (the value is a bool; an ICellCheckBox gives the caption and state).</summary>
    public class CheckBox : Common
    {
        public static readonly new CheckBox Default = new CheckBox(true);

        private ContentAlignment checkBoxAlignment = ContentAlignment.MiddleCenter;

        public CheckBox() : this(false) { }
        public CheckBox(bool readOnly) : base(readOnly) { }
        public CheckBox(CheckBox source, bool readOnly) : base(source, readOnly) { checkBoxAlignment = source.checkBoxAlignment; }

        public ContentAlignment CheckBoxAlignment { get { return checkBoxAlignment; } set { CheckWrite(); checkBoxAlignment = value; OnChange(); } }

        protected override void DrawCell_ImageAndText(ICellVirtual cell, Position cellPosition, PaintEventArgs e, Rectangle clientRectangle)
        {
            bool? isChecked;
            bool enabled = true;
            string caption = null;
            ICellCheckBox checkCell = cell as ICellCheckBox;
            if (checkCell != null)
            {
                CheckBoxStatus status = checkCell.GetCheckBoxStatus(cellPosition);
                isChecked = status.Checked;
                enabled = status.CheckEnable;
                caption = status.Caption;
            }
            else
            {
                object v = cell.GetValue(cellPosition);
                isChecked = v is bool ? (bool?)(bool)v : null;
            }
            Rectangle area = Border.RemoveBorderFromRectangle(clientRectangle);
            Rectangle box = SourceLibrary.Drawing.ControlPaint.Align(area, new Size(13, 13), checkBoxAlignment);
            ButtonState state = isChecked == true ? ButtonState.Checked : ButtonState.Normal;
            if (!enabled) state |= ButtonState.Inactive;
            System.Windows.Forms.ControlPaint.DrawCheckBox(e.Graphics, box, state);
            if (!string.IsNullOrEmpty(caption))
            {
                Rectangle textArea = new Rectangle(box.Right + 2, area.Y, Math.Max(0, area.Right - box.Right - 2), area.Height);
                using (SolidBrush brush = new SolidBrush(ForeColor))
                using (StringFormat format = SourceLibrary.Drawing.ControlPaint.ToStringFormat(TextAlignment, WordWrap))
                    e.Graphics.DrawString(caption, GetCellFont(cell), brush, textArea, format);
            }
        }

        public override object Clone(bool readOnly) { return new CheckBox(this, readOnly); }
    }
}

namespace SourceGrid2.BehaviorModels
{
    /// <summary>Reacts to the events of a cell.</summary>
    public interface IBehaviorModel
    {
        void OnClick(PositionEventArgs e);
        void OnDoubleClick(PositionEventArgs e);
        void OnMouseDown(PositionMouseEventArgs e);
        void OnMouseUp(PositionMouseEventArgs e);
        void OnMouseMove(PositionMouseEventArgs e);
        void OnMouseEnter(PositionEventArgs e);
        void OnMouseLeave(PositionEventArgs e);
        void OnKeyDown(PositionKeyEventArgs e);
        void OnKeyPress(PositionKeyPressEventArgs e);
        void OnFocusEntered(PositionEventArgs e);
        void OnFocusLeft(PositionEventArgs e);
        void OnValueChanged(PositionEventArgs e);
        void OnEditStarting(PositionCancelEventArgs e);
        void OnEditEnded(PositionCancelEventArgs e);
        bool CanReceiveFocus { get; }
    }

    /// <summary>A behavior doing nothing itself, passing the events to its sub-behaviors.</summary>
    public class BehaviorModelGroup : IBehaviorModel
    {
        private readonly BehaviorModelCollection subModels = new BehaviorModelCollection();

        public BehaviorModelCollection SubModels { get { return subModels; } }

        public virtual bool CanReceiveFocus
        {
            get
            {
                foreach (IBehaviorModel m in subModels) if (!m.CanReceiveFocus) return false;
                return true;
            }
        }

        public virtual void OnClick(PositionEventArgs e) { foreach (IBehaviorModel m in subModels) m.OnClick(e); }
        public virtual void OnDoubleClick(PositionEventArgs e) { foreach (IBehaviorModel m in subModels) m.OnDoubleClick(e); }
        public virtual void OnMouseDown(PositionMouseEventArgs e) { foreach (IBehaviorModel m in subModels) m.OnMouseDown(e); }
        public virtual void OnMouseUp(PositionMouseEventArgs e) { foreach (IBehaviorModel m in subModels) m.OnMouseUp(e); }
        public virtual void OnMouseMove(PositionMouseEventArgs e) { foreach (IBehaviorModel m in subModels) m.OnMouseMove(e); }
        public virtual void OnMouseEnter(PositionEventArgs e) { foreach (IBehaviorModel m in subModels) m.OnMouseEnter(e); }
        public virtual void OnMouseLeave(PositionEventArgs e) { foreach (IBehaviorModel m in subModels) m.OnMouseLeave(e); }
        public virtual void OnKeyDown(PositionKeyEventArgs e) { foreach (IBehaviorModel m in subModels) m.OnKeyDown(e); }
        public virtual void OnKeyPress(PositionKeyPressEventArgs e) { foreach (IBehaviorModel m in subModels) m.OnKeyPress(e); }
        public virtual void OnFocusEntered(PositionEventArgs e) { foreach (IBehaviorModel m in subModels) m.OnFocusEntered(e); }
        public virtual void OnFocusLeft(PositionEventArgs e) { foreach (IBehaviorModel m in subModels) m.OnFocusLeft(e); }
        public virtual void OnValueChanged(PositionEventArgs e) { foreach (IBehaviorModel m in subModels) m.OnValueChanged(e); }
        public virtual void OnEditStarting(PositionCancelEventArgs e) { foreach (IBehaviorModel m in subModels) m.OnEditStarting(e); }
        public virtual void OnEditEnded(PositionCancelEventArgs e) { foreach (IBehaviorModel m in subModels) m.OnEditEnded(e); }
    }

    /// <summary>Behaviors of a cell (the list a cell passes its events to).</summary>
    public class BehaviorModelCollection : CollectionBase
    {
        private readonly ICellVirtual owner;

        public BehaviorModelCollection() { }

        public BehaviorModelCollection(ICellVirtual owner) { this.owner = owner; }

        public BehaviorModelCollection(BehaviorModelCollection source)
        {
            foreach (IBehaviorModel m in source) InnerList.Add(m);
        }

        public IBehaviorModel this[int index] { get { return (IBehaviorModel)List[index]; } set { List[index] = value; } }
        public int Add(IBehaviorModel model) { return List.Add(model); }
        public void AddRange(BehaviorModelCollection models) { foreach (IBehaviorModel m in models) Add(m); }
        public void AddRange(IBehaviorModel[] models) { foreach (IBehaviorModel m in models) Add(m); }
        public void Remove(IBehaviorModel model) { List.Remove(model); }
        public bool Contains(IBehaviorModel model) { return List.Contains(model); }
        public int IndexOf(IBehaviorModel model) { return List.IndexOf(model); }

        public bool CanReceiveFocus
        {
            get
            {
                foreach (IBehaviorModel m in InnerList) if (!m.CanReceiveFocus) return false;
                return true;
            }
        }
    }

    /// <summary>
    /// Default behavior every cell starts with (slot 0 of its behaviors): editing is started by the grid as
    /// the data model's EditableMode says; nothing else.
    /// </summary>
    public class Common : BehaviorModelGroup
    {
        public static readonly Common Default = new Common();
    }

    /// <summary>A cell that can't get the focus (e.g. headers).</summary>
    public class Unselectable : BehaviorModelGroup
    {
        public static readonly Unselectable Default = new Unselectable();
        public override bool CanReceiveFocus { get { return false; } }
    }

    /// <summary>Cell pressed like a button: a click raises Click.</summary>
    public class Button : BehaviorModelGroup
    {
        public static readonly Button Default = new Button();

        public event PositionEventHandler Click;

        public override void OnClick(PositionEventArgs e)
        {
            base.OnClick(e);
            if (Click != null) Click(this, e);
        }
    }

    /// <summary>Resizes the row (height) and/or column (width) of a cell by dragging its bottom/right edge.</summary>
    public class Resize : BehaviorModelGroup
    {
        public static readonly Resize ResizeHeight = new Resize(CellResizeMode.Height);
        public static readonly Resize ResizeWidth = new Resize(CellResizeMode.Width);
        public static readonly Resize ResizeBoth = new Resize(CellResizeMode.Both);

        private const int EdgeWidth = 4;
        private readonly CellResizeMode mode;
        private bool resizingWidth, resizingHeight;
        private Point start;
        private int startSize;

        public Resize(CellResizeMode mode) { this.mode = mode; }

        public CellResizeMode ResizeMode { get { return mode; } }

        public bool IsResizing { get { return resizingWidth || resizingHeight; } }
        public bool IsWidthResizing { get { return resizingWidth; } }
        public bool IsHeightResizing { get { return resizingHeight; } }

        public override void OnMouseDown(PositionMouseEventArgs e)
        {
            base.OnMouseDown(e);
            GridVirtual grid = e.Grid;
            if (grid == null) return;
            Rectangle rect = grid.PositionToDisplayRect(e.Position);
            Point p = e.MouseEventArgs.Location;
            if ((mode & CellResizeMode.Width) != 0 && Math.Abs(p.X - rect.Right) <= EdgeWidth)
            {
                resizingWidth = true;
                startSize = grid.Columns[e.Position.Column].Width;
            }
            else if ((mode & CellResizeMode.Height) != 0 && Math.Abs(p.Y - rect.Bottom) <= EdgeWidth)
            {
                resizingHeight = true;
                startSize = grid.Rows[e.Position.Row].Height;
            }
            start = p;
        }

        public override void OnMouseMove(PositionMouseEventArgs e)
        {
            base.OnMouseMove(e);
            GridVirtual grid = e.Grid;
            if (grid == null) return;
            Point p = e.MouseEventArgs.Location;
            if (resizingWidth) grid.Columns[e.Position.Column].Width = Math.Max(grid.AutoSizeMinWidth, startSize + p.X - start.X);
            else if (resizingHeight) grid.Rows[e.Position.Row].Height = Math.Max(grid.AutoSizeMinHeight, startSize + p.Y - start.Y);
        }

        public override void OnMouseUp(PositionMouseEventArgs e)
        {
            base.OnMouseUp(e);
            resizingWidth = resizingHeight = false;
        }
    }

    [Flags]
    public enum CellResizeMode { None = 0, Height = 1, Width = 2, Both = 3 }

    /// <summary>Column header: optional sorting on click, plus resizing and button behaviors.</summary>
    public class ColumnHeader : BehaviorModelGroup
    {
        public static readonly ColumnHeader SortHeader = new ColumnHeader(true);
        public static readonly ColumnHeader NoSortHeader = new ColumnHeader(false);

        private bool enableSort;
        private IComparer comparer;
        private IComparer comparerDescending;

        public ColumnHeader(bool enableSort) : this(enableSort, null, null, Resize.ResizeWidth, Button.Default) { }

        public ColumnHeader(bool enableSort, IComparer comparer, IComparer comparerDescending, Resize resize, Button button)
        {
            this.enableSort = enableSort;
            this.comparer = comparer;
            this.comparerDescending = comparerDescending;
            if (resize != null) SubModels.Add(resize);
            if (button != null) SubModels.Add(button);
        }

        public bool EnableSort { get { return enableSort; } set { enableSort = value; } }
        public override bool CanReceiveFocus { get { return false; } }

        public override void OnClick(PositionEventArgs e)
        {
            base.OnClick(e);
            foreach (IBehaviorModel m in SubModels)
            {
                Resize r = m as Resize;
                if (r != null && r.IsResizing) return;
            }
            ICellSortableHeader header = e.Cell as ICellSortableHeader;
            if (!enableSort || header == null || e.Grid == null) return;
            SortStatus status = header.GetSortStatus(e.Position);
            if (!status.EnableSort) return;
            GridSortMode mode = status.Mode == GridSortMode.Ascending ? GridSortMode.Descending : GridSortMode.Ascending;
            e.Grid.SortRangeRows(e.Position.Column, mode == GridSortMode.Ascending, status.Comparer);
            header.SetSortMode(e.Position, mode);
        }
    }

    /// <summary>Check box cell: a click (or space) toggles the bool value.</summary>
    public class CheckBox : BehaviorModelGroup
    {
        public static readonly CheckBox Default = new CheckBox();

        public override void OnClick(PositionEventArgs e)
        {
            base.OnClick(e);
            Toggle(e);
        }

        public override void OnKeyPress(PositionKeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.KeyChar == ' ')
            {
                Toggle(e);
                e.Handled = true;
            }
        }

        private static void Toggle(PositionEventArgs e)
        {
            ICellVirtual cell = e.Cell;
            if (cell == null || cell.DataModel == null || !cell.DataModel.EnableEdit) return;
            ICellCheckBox checkCell = cell as ICellCheckBox;
            bool isChecked;
            if (checkCell != null)
            {
                CheckBoxStatus status = checkCell.GetCheckBoxStatus(e.Position);
                if (!status.CheckEnable) return;
                isChecked = status.Checked == true;
            }
            else
            {
                object v = cell.GetValue(e.Position);
                isChecked = v is bool && (bool)v;
            }
            cell.DataModel.SetCellValue(cell, e.Position, !isChecked);
        }
    }
}

namespace SourceGrid2
{
    /// <summary>How a cell starts its editor (SourceGrid2.EditableMode, as the callers name it).</summary>
    [Flags]
    public enum EditableMode
    {
        None = 0, Focus = 1, SingleClick = 2, DoubleClick = 4, AnyKey = 8, F2Key = 16,
        Default = DoubleClick | AnyKey | F2Key
    }
}

namespace SourceGrid2.DataModels
{

    /// <summary>How a cell's value is converted and edited.</summary>
    public interface IDataModel
    {
        Type ValueType { get; }
        bool EnableEdit { get; set; }
        EditableMode EditableMode { get; set; }
        bool IsEditing { get; }
        bool StartEdit(ICellVirtual cell, Position position, object startEditValue);
        bool EndEdit(bool cancel);
        bool SetCellValue(ICellVirtual cell, Position position, object newValue);
        string ValueToDisplayString(object value);
        object StringToValue(string text);

        /// <summary>A new value was given to a cell.</summary>
        event CellEventHandler Validated;
    }

    /// <summary>Converts values of one type; edits without an editor control (values are set directly).</summary>
    public class DataModelBase : IDataModel
    {
        private readonly Type valueType;
        private bool enableEdit = true;
        private EditableMode editableMode = EditableMode.Default;
        private bool allowNull = true;

        public event ValidatingCellEventHandler Validating;

        public event CellEventHandler Validated;

        public DataModelBase(Type valueType)
        {
            this.valueType = valueType;
        }

        public Type ValueType { get { return valueType; } }
        public bool EnableEdit { get { return enableEdit; } set { enableEdit = value; } }
        public EditableMode EditableMode { get { return editableMode; } set { editableMode = value; } }
        public bool AllowNull { get { return allowNull; } set { allowNull = value; } }
        public virtual bool IsEditing { get { return false; } }

        public virtual bool StartEdit(ICellVirtual cell, Position position, object startEditValue)
        {
            return false;
        }

        public virtual bool EndEdit(bool cancel)
        {
            return true;
        }

        /// <summary>Converts and checks a new value, then gives it to the cell; false if refused.</summary>
        public virtual bool SetCellValue(ICellVirtual cell, Position position, object newValue)
        {
            if (!enableEdit) return false;
            object value;
            try
            {
                value = ConvertValue(newValue);
            }
            catch (Exception)
            {
                return false;
            }
            ValidatingCellEventArgs e = new ValidatingCellEventArgs(position, cell, value);
            if (Validating != null) Validating(this, e);
            if (e.Cancel) return false;
            cell.SetValue(position, e.NewValue);
            var realCell = cell as Cells.ICell;
            if (Validated != null && realCell != null) Validated(this, new CellEventArgs(realCell));
            return true;
        }

        /// <summary>A value converted to the value type; null if it can't be converted.</summary>
        public object ObjectToValue(object value)
        {
            try
            {
                return ConvertValue(value);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public virtual object ConvertValue(object value)
        {
            if (value == null || valueType == null || valueType.IsInstanceOfType(value)) return value;
            if (value is string) return StringToValue((string)value);
            return System.Convert.ChangeType(value, valueType, System.Globalization.CultureInfo.CurrentCulture);
        }

        public virtual string ValueToDisplayString(object value)
        {
            if (value == null) return string.Empty;
            IFormattable f = value as IFormattable;
            return f != null ? f.ToString(null, System.Globalization.CultureInfo.CurrentCulture) : value.ToString();
        }

        public virtual object StringToValue(string text)
        {
            if (valueType == null || valueType == typeof(string)) return text;
            if (string.IsNullOrEmpty(text) && allowNull && !valueType.IsValueType) return null;
            TypeConverter converter = TypeDescriptor.GetConverter(valueType);
            return converter.ConvertFromString(null, System.Globalization.CultureInfo.CurrentCulture, text);
        }
    }

    /// <summary>Edits with a control (created once per grid) placed over the cell.</summary>
    public abstract class EditorControlBase : DataModelBase
    {
        private readonly Hashtable controls = new Hashtable();
        private ICellVirtual editCell;
        private Position editPosition = Position.Empty;
        private Control activeControl;

        protected EditorControlBase(Type valueType) : base(valueType) { }

        public abstract Control CreateEditorControl();

        public Control GetEditorControl(GridVirtual grid)
        {
            return grid == null ? null : GetEditorControl(grid.ScrollablePanel);
        }

        public Control GetEditorControl(GridSubPanel panel)
        {
            if (panel == null) return null;
            Control c = (Control)controls[panel];
            if (c == null)
            {
                c = CreateEditorControl();
                c.Visible = false;
                c.KeyDown += EditorControl_KeyDown;
                c.Leave += EditorControl_Leave;
                panel.Controls.Add(c);
                controls[panel] = c;
            }
            return c;
        }

        public override bool IsEditing { get { return editCell != null; } }
        public ICellVirtual EditCell { get { return editCell; } }
        public Position EditPosition { get { return editPosition; } }

        public override bool StartEdit(ICellVirtual cell, Position position, object startEditValue)
        {
            if (IsEditing) EndEdit(false);
            if (cell.Grid == null) return false;
            InternalStartEdit(cell, position, startEditValue);
            return IsEditing;
        }

        /// <summary>Shows the editor control over the cell (if editing is enabled) with the start value.</summary>
        public virtual void InternalStartEdit(ICellVirtual cell, Position position, object startEditValue)
        {
            if (!EnableEdit || cell.Grid == null) return;
            GridSubPanel panel = cell.Grid.PanelAtPosition(position);
            Control c = GetEditorControl(panel);
            editCell = cell;
            editPosition = position;
            activeControl = c;
            cell.Grid.SetEditCell(cell, position);
            SetupEditControl(cell, position, startEditValue);
            c.Bounds = panel.RectangleGridToPanel(cell.Grid.PositionToDisplayRect(position));
            c.Visible = true;
            c.BringToFront();
            c.Focus();
        }

        /// <summary>Puts the start value (or the cell's value) into the control.</summary>
        protected virtual void SetupEditControl(ICellVirtual cell, Position position, object startEditValue)
        {
            object value = startEditValue != null ? startEditValue : cell.GetValue(position);
            activeControl.Text = startEditValue is string ? (string)startEditValue : ValueToDisplayString(value);
        }

        /// <summary>The value typed in the control.</summary>
        public virtual object GetEditedValue()
        {
            return StringToValue(activeControl.Text);
        }

        public override bool EndEdit(bool cancel)
        {
            if (!IsEditing) return true;
            ICellVirtual cell = editCell;
            Position position = editPosition;
            bool ok = true;
            if (!cancel)
            {
                try
                {
                    ok = SetCellValue(cell, position, GetEditedValue());
                }
                catch (Exception)
                {
                    ok = false;
                }
                if (!ok) return false;
            }
            editCell = null;
            editPosition = Position.Empty;
            if (activeControl != null) activeControl.Visible = false;
            GridVirtual grid = cell.Grid;
            if (grid != null)
            {
                grid.SetEditCell(null, Position.Empty);
                grid.Focus();
                grid.InvalidateCell(position);
            }
            cell.OnEditEnded(new PositionCancelEventArgs(position, cell));
            return ok;
        }

        private void EditorControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) { e.Handled = EndEdit(false); }
            else if (e.KeyCode == Keys.Escape) { EndEdit(true); e.Handled = true; }
        }

        private void EditorControl_Leave(object sender, EventArgs e)
        {
            if (IsEditing && !EndEdit(false)) EndEdit(true);
        }
    }

    /// <summary>Edits with a text box.</summary>
    public class EditorTextBox : EditorControlBase
    {
        public EditorTextBox(Type valueType) : base(valueType) { }

        public override Control CreateEditorControl()
        {
            System.Windows.Forms.TextBox t = new System.Windows.Forms.TextBox();
            t.BorderStyle = BorderStyle.None;
            return t;
        }
    }
}
