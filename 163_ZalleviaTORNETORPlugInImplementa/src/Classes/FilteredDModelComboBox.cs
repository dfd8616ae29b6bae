using System;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.Common.Parameter;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.ErrorManagement.Filters;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Filters;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Classes
{
  /// <summary>
  /// A Dmodel combobox with possible event hooks 
  /// </summary>
  public class FilteredDModelComboBox : DModelComboBox
  {
    #region Delegates and Events

    /// <summary>
    /// Delegate for determination if a item is editable or not.
    /// </summary>
    /// <param name="currentItem">item to check</param>
    /// <returns>True if the item is editable, otherwise false</returns>
    public delegate bool IsEditableHandler( CMMOBaseVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT currentItem );

    /// <summary>
    /// Gets the handler that determines if an item is editable.
    /// </summary>
    public IsEditableHandler IsEditable { get; private set; }

    #endregion

    #region Constructor

    private ArrayVar currentDataSource;
    private CmmoBaseComboBoxFilter m_comboBoxFilter;

    /// <summary>
    /// Constructor for the filtered combobox
    /// </summary>
    /// <param name="type">current type</param>
    /// <param name="currentSource">current source for the editable handler</param>
    /// <param name="comboBoxFilter">combobox filter</param>
    /// <param name="isEditableHandler">is editable handler</param>
    public FilteredDModelComboBox( Type type, ArrayVar currentSource, MotionEndComboBoxFilter comboBoxFilter, IsEditableHandler isEditableHandler )
      : base( type )
    {
      // Editable handler and data source are set only by this constructor; the other constructor
      // leaves them null.
      m_comboBoxFilter = comboBoxFilter;
      currentDataSource = currentSource;
      IsEditable = isEditableHandler;
    }

    /// <summary>
    /// Constructor for the filtered combobox
    /// </summary>
    /// <param name="type">current type</param>
    /// <param name="comboBoxFilter">current filter</param>
    public FilteredDModelComboBox( Type type, RecordSequenceComboBoxFilter comboBoxFilter )
      : base( type )
    {
      m_comboBoxFilter = comboBoxFilter;
    }

    #endregion

    /// <summary>
    /// Creates the editor control  (Zallevia.EditorSDK.Forms.ComboBox usually).
    /// </summary>
    /// <returns>the editor control</returns>
    public override System.Windows.Forms.Control CreateEditorControl()
    {
      System.Windows.Forms.Control control = base.CreateEditorControl();
      Zallevia.EditorSDK.Forms.ComboBox comboControl = control as Zallevia.EditorSDK.Forms.ComboBox;
      if ( comboControl != null )
      {
        // The filter is attached only when the base control is the SDK combo box; other control
        // types are returned without filtering.
        comboControl.ComboBoxFilter = m_comboBoxFilter;
      }

      return control;
    }

    /// <summary>
    /// Start editing
    /// </summary>
    /// <param name="cell">the cell starting to edit </param>
    /// <param name="cellPosition">the position of the cell starting to edit depending on view</param>
    /// <param name="startEditValue">the value that should be edited</param>
    public override void InternalStartEdit( SourceGrid2.Cells.ICellVirtual cell, SourceGrid2.Position cellPosition, object startEditValue )
    {
      // Without a handler the base edit runs unchanged, which also covers the constructor that
      // sets no data source.
      if ( IsEditable != null )
      {
        // Grid row 1 maps to member 0, since row 0 holds the header; the data source must be a
        // ComplexVar with one member per data row.
        EnableEdit = IsEditable( (CMMOBaseVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT)( (ComplexVar)currentDataSource ).Members[cellPosition.Row - 1] );
        base.InternalStartEdit( cell, cellPosition, startEditValue );
        // EnableEdit is restored to true after each edit start so the check for one row does not
        // carry over to the next.
        EnableEdit = true;
      }
      else
      {
        base.InternalStartEdit( cell, cellPosition, startEditValue );
      }
    }
  }
}
