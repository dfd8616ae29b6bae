// Stand-in for Qios.DevSuite (Qios ribbon/composite controls): enums, value types, colour scheme and the one
// configuration bag that the callers' designer code sets (only read back where the stand-in draws).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Qios.DevSuite.Components
{
    [Flags]
    public enum QTristateBool
    {
        False = 0,
        OnWhenToggled = 1,
        OnWhenChecked = 2,
        OnWhenEmbedded = 4,
        True = 7
    }

    public enum QPartAlignment { Near = 0, Top = 0, Center = 1, Far = 2 }

    public enum QPartDirection { Horizontal, Vertical, Down }

    public enum QCompositeItemLayout { Vertical, Horizontal, Menu }

    public enum QCompositeScrollVisibility { Automatic, Visible, Hidden }

    [Flags]
    public enum QCompositeResizeBorder { None = 0, Left = 1, Top = 2, Right = 4, Bottom = 8, Inside = 16, Behind = 32 }

    public enum QBaseShapeType { Rectangle, Hexagon }

    public enum QImageAlign { TopLeft, TopRight, BottomLeft, BottomRight, Centered }

    public enum QItemStates { Normal, HotNormal, ItemPressed }

    public enum QFloatingWindowCloseType { Normal, Cancel }

    public struct QMargin
    {
        public QMargin(int left, int top, int right, int bottom)
        {
            Left = left; Top = top; Right = right; Bottom = bottom;
        }
        public int Left, Top, Right, Bottom;
    }

    public struct QPadding
    {
        public QPadding(int left, int top, int right, int bottom)
        {
            Left = left; Top = top; Right = right; Bottom = bottom;
        }
        public int Left, Top, Right, Bottom;
    }

    public class QShapeItem
    {
        public QShapeItem(float x, float y, AnchorStyles anchor, bool bended)
        {
            X = x; Y = y; Anchor = anchor; Bended = bended;
        }
        public float X { get; private set; }
        public float Y { get; private set; }
        public AnchorStyles Anchor { get; private set; }
        public bool Bended { get; private set; }
    }

    public class QShape
    {
        private readonly List<QShapeItem> items = new List<QShapeItem>();
        public QBaseShapeType BaseShapeType { get; set; }
        public List<QShapeItem> Items { get { return items; } }
    }

    /// <summary>One named colour: a colour per theme or a reference ("@Name") to another colour of the scheme.</summary>
    public class QColor
    {
        private readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        public string ColorReference { get; set; }

        public void SetColor(string theme, Color color, bool onlyIfEmpty)
        {
            if (!onlyIfEmpty || !colors.ContainsKey(theme))
                colors[theme] = color;
        }

        public Color GetColor(string theme, Color fallback)
        {
            Color color;
            return colors.TryGetValue(theme ?? string.Empty, out color) ? color : fallback;
        }
    }

    public class QColorScheme
    {
        private readonly Dictionary<string, QColor> colors = new Dictionary<string, QColor>();

        public string CurrentTheme { get; set; }
        public bool InheritCurrentThemeFromGlobal { get; set; } = true;

        private QColor Get(string name)
        {
            QColor color;
            if (!colors.TryGetValue(name, out color))
                colors.Add(name, color = new QColor());
            return color;
        }

        public QColor CompositeItemBackground1 { get { return Get("CompositeItemBackground1"); } }
        public QColor CompositeItemBackground2 { get { return Get("CompositeItemBackground2"); } }
        public QColor CompositeItemBorder { get { return Get("CompositeItemBorder"); } }
        public QColor CompositeItemPressedBackground1 { get { return Get("CompositeItemPressedBackground1"); } }
        public QColor CompositeItemPressedBackground2 { get { return Get("CompositeItemPressedBackground2"); } }
        public QColor CompositeItemPressedBorder { get { return Get("CompositeItemPressedBorder"); } }
        public QColor CompositeIconBackground1 { get { return Get("CompositeIconBackground1"); } }
        public QColor CompositeIconBackground2 { get { return Get("CompositeIconBackground2"); } }
        public QColor CompositeIconBackgroundBorder { get { return Get("CompositeIconBackgroundBorder"); } }
        public QColor CompositeScrollButtonBackground1 { get { return Get("CompositeScrollButtonBackground1"); } }
        public QColor CompositeScrollButtonBackground2 { get { return Get("CompositeScrollButtonBackground2"); } }
        public QColor CompositeScrollButtonBorder { get { return Get("CompositeScrollButtonBorder"); } }
        public QColor CompositeScrollButtonDisabledBackground1 { get { return Get("CompositeScrollButtonDisabledBackground1"); } }
        public QColor CompositeScrollButtonDisabledBackground2 { get { return Get("CompositeScrollButtonDisabledBackground2"); } }
        public QColor CompositeScrollButtonDisabledBorder { get { return Get("CompositeScrollButtonDisabledBorder"); } }
        public QColor ProgressBarColor1 { get { return Get("ProgressBarColor1"); } }
        public QColor ProgressBarColor2 { get { return Get("ProgressBarColor2"); } }
    }

    /// <summary>
    /// The configuration of a part, a caption area, a button or an icon: one shape for all of them, the nested
    /// configurations are made on first use.
    /// </summary>
    public class QPartConfiguration
    {
        private readonly Dictionary<string, QPartConfiguration> children = new Dictionary<string, QPartConfiguration>();

        private QPartConfiguration Child(string name)
        {
            QPartConfiguration child;
            if (!children.TryGetValue(name, out child))
                children.Add(name, child = new QPartConfiguration());
            return child;
        }

        public QTristateBool Visible { get; set; } = QTristateBool.True;
        public bool StretchHorizontal { get; set; }
        public bool StretchVertical { get; set; }
        public bool ShrinkHorizontal { get; set; }
        public bool ShrinkVertical { get; set; }
        public bool DropDownSeparated { get; set; }
        public bool UseSizeAsRequestedSize { get; set; }
        public bool IconBackgroundVisible { get; set; }
        public int IconBackgroundSize { get; set; }
        public QCompositeItemLayout Layout { get; set; }
        public QPartDirection Direction { get; set; }
        public QPartAlignment AlignmentHorizontal { get; set; }
        public QPartAlignment AlignmentVertical { get; set; }
        public QMargin Margin { get; set; }
        public QPadding Padding { get; set; }
        public string ContentLayoutOrder { get; set; }
        public QTristateBool HasHotState { get; set; }
        public QTristateBool HasPressedState { get; set; }
        public QCompositeResizeBorder ResizeBorder { get; set; }
        public QCompositeScrollVisibility ScrollVertical { get; set; }
        public QShape Shape { get; set; }
        public Size IconSize { get; set; } = new Size(16, 16);

        public QPartConfiguration TitleConfiguration { get { return Child("Title"); } }
        public QPartConfiguration IconConfiguration { get { return Child("Icon"); } }
        public QPartConfiguration ScrollConfiguration { get { return Child("Scroll"); } }
        public QPartConfiguration Appearance { get { return Child("Appearance"); } }
        public QPartConfiguration CaptionConfiguration { get { return Child("Caption"); } }
        public QPartConfiguration ShowDialogConfiguration { get { return Child("ShowDialog"); } }
        public QPartConfiguration ButtonAreaConfiguration { get { return Child("ButtonArea"); } }
        public QPartConfiguration MaximizeButtonConfiguration { get { return Child("MaximizeButton"); } }
        public QPartConfiguration MinimizeButtonConfiguration { get { return Child("MinimizeButton"); } }
        public QPartConfiguration ApplicationButtonAreaConfiguration { get { return Child("ApplicationButtonArea"); } }
        public QPartConfiguration CustomizeItemConfiguration { get { return Child("CustomizeItem"); } }
        public bool HelpButtonVisible { get; set; }
    }

    public class QCompositeEventArgs : EventArgs
    {
        public QCompositeEventArgs(QCompositeItemBase item)
        {
            Item = item;
        }
        public QCompositeItemBase Item { get; private set; }
    }

    public delegate void QCompositeEventHandler(object sender, QCompositeEventArgs e);

    public class QCompositeExpandingCancelEventArgs : CancelEventArgs
    {
        public QCompositeExpandingCancelEventArgs(QCompositeItemBase item)
        {
            Item = item;
        }
        public QCompositeItemBase Item { get; private set; }
    }

    public delegate void QCompositeExpandingCancelEventHandler(object sender, QCompositeExpandingCancelEventArgs e);
}
