using System.Windows.Forms;

namespace Zallevia.Scan.Forms.GlacialListView
{
    #region GlacialList Delegates

    /// <summary>
    /// Deligate for Changed Event Handler
    /// </summary>
    public delegate void ChangedEventHandler(object source, ChangedEventArgs e);
    #endregion

    #region GlacialList Enums

    /// <summary>
    /// Possible types of changed events
    /// </summary>
    /// <seealso cref="IGLChangeable"/>
    public enum ChangedTypes
    {
        /// <summary>
        /// The contents of the GL object have been significantly changed, controls
        /// should refresh their entire display.
        /// </summary>
        GeneralInvalidate,
        /// <summary>
        /// Indicates a value of an item's subitem has changed.
        /// </summary>
        SubItemChanged,
        SubItemCollectionChanged,
        /// <summary>
        /// Indicates a value of an item has changed.
        /// </summary>
        ItemChanged,
        ItemCollectionChanged,
        /// <summary>
        /// A change to the column.
        /// </summary>
        ColumnChanged,
        ColumnCollectionChanged,
        FocusedChanged,
        SelectionChanged,
        ColumnStateChanged,
    }

    /// <summary>
    /// The first member is 0, so an unset field defaults to csNone.
    /// </summary>
    public enum ColumnStates
    {
        csNone,
        csPressed,
        csHot,
    }

    /// <summary>
    /// Embedded types
    /// </summary>
    public enum GLActivatedEmbeddedTypes
    {
        None,
        UserType,
        TextBox,
        ComboBox,
        DateTimePicker,
        ProgressBar,
    }

    public enum GLControlStyles
    {
        Normal,
        SuperFlat,
        XP,
    }

    /// <summary>
    /// This enum will decide on how to display the gridlines
    /// </summary>
    public enum GLGridLineStyles
    {
        gridNone,
        gridDashed,
        gridSolid,
    }

    /// <summary>
    /// An unset field defaults to gridBoth, so both line directions show.
    /// </summary>
    public enum GLGridLines
    {
        gridBoth,
        gridVertical,
        gridHorizontal,
    }

    public enum GLGridTypes
    {
        gridNormal,
        gridOnExists,
    }

    public enum GLListRegion
    {
        header,
        client,
        nonclient,
    }

    public enum HoverTypes
    {
        HoverStart,
        HoverEnd,
    }

    /// <summary>
    /// The list states specify the mouse state of the user
    /// </summary>
    public enum ListStates
    {
        stateNone,
        stateSelecting,
        stateColumnSelect,
        stateColumnResizing,
    }

    /// <summary>
    /// An unset field defaults to SortAscending.
    /// </summary>
    public enum SortDirections
    {
        SortAscending,
        SortDescending,
    }

    /// <summary>
    /// Provides values for the sort methods supported by the GlacialList Control.
    /// </summary>
    public enum SortTypes
    {
        None,
        /// <summary>
        /// InsertionSort
        /// </summary>
        InsertionSort,
        /// <summary>
        /// MergeSort
        /// </summary>
        MergeSort,
        /// <summary>
        /// QuickSort
        /// </summary>
        QuickSort,
    }

    #endregion
}
