namespace Zallevia.EditorSDK.Data
{
  using System.ComponentModel;

  /// <summary>
  /// A base class for custom typed collections.
  /// Implements the derived collection class and its change notifications.
  /// </summary>
  public abstract class CollectionWithEventsBase : System.Collections.CollectionBase
  {
    /// <summary>
    /// Occurs before a collection change is performed.
    /// </summary>
    public event CollectionChangeEventHandler CollectionChanging;
    /// <summary>
    /// Occurs after a collection has changed.
    /// </summary>
    public event CollectionChangeEventHandler CollectionChanged;

    /// <summary>
    /// The constructor.
    /// </summary>
    public CollectionWithEventsBase()
    {
    }
    
    /// <summary>
    /// Performs additional custom processes when clearing the contents of the CollectionBase instance.
    /// </summary>
    protected override void OnClear()
    {
      base.OnClear();
      // Clearing is reported as Refresh with a null element, because no single item describes the
      // change.
      if (this.CollectionChanging != null)
        this.CollectionChanging(this, new CollectionChangeEventArgs(CollectionChangeAction.Refresh, null));
    }
    
    /// <summary>
    /// Performs additional custom processes after clearing the contents of the CollectionBase instance.
    /// </summary>
    protected override void OnClearComplete()
    {
      base.OnClearComplete();
      if (this.CollectionChanged != null)
        this.CollectionChanged(this, new CollectionChangeEventArgs(CollectionChangeAction.Refresh, null));
    }

    /// <summary>
    /// Performs additional custom processes when inserting a new element into the CollectionBase instance.
    /// </summary>
    /// <param name="index">The zero-based index at which to insert value.</param>
    /// <param name="value">The object to insert. The value can be null.</param>
    protected override void OnInsert(int index, object value)
    {
      // The Changing event is raised after the base hook, while the change has not yet been
      // applied; Changed follows from the Complete hook.
      base.OnInsert(index, value);
      if (this.CollectionChanging != null)
        this.CollectionChanging(this, new CollectionChangeEventArgs(CollectionChangeAction.Add, value));
    }
    
    /// <summary>
    /// Performs additional custom processes after inserting a new element into the CollectionBase instance.
    /// </summary>
    /// <param name="index">The zero-based index at which to insert value.</param>
    /// <param name="value">The object to insert. The value can be null.</param>
    protected override void OnInsertComplete(int index, object value)
    {
      base.OnInsertComplete(index, value);
      if (this.CollectionChanged != null)
        this.CollectionChanged(this, new CollectionChangeEventArgs(CollectionChangeAction.Add, value));
    }

    /// <summary>
    /// Performs additional custom processes when removing an element from the CollectionBase instance.
    /// </summary>
    /// <param name="index">The zero-based index at which value can be found.</param>
    /// <param name="value">The object to remove. The value can be null.</param>
    protected override void OnRemove(int index, object value)
    {
      base.OnRemove(index, value);
      if (this.CollectionChanging != null)
        this.CollectionChanging(this, new CollectionChangeEventArgs(CollectionChangeAction.Remove, value));
    }
    
    /// <summary>
    /// Performs additional custom processes after removing an element from the CollectionBase instance.
    /// </summary>
    /// <param name="index">The zero-based index at which value can be found.</param>
    /// <param name="value">The object to remove. The value can be null.</param>
    protected override void OnRemoveComplete(int index, object value)
    {
      base.OnRemoveComplete(index, value);
      if (this.CollectionChanged != null)
        this.CollectionChanged(this, new CollectionChangeEventArgs(CollectionChangeAction.Remove, value));
    }

    /// <summary>
    /// Performs additional custom processes when setting a value in the CollectionBase instance.
    /// </summary>
    /// <param name="index">The zero-based index at which value can be found.</param>
    /// <param name="oldValue">The value to replace with value.</param>
    /// <param name="newValue">The new value of the element at index.</param>
    protected override void OnSet(int index, object oldValue, object newValue)
    {
      base.OnSet(index, oldValue, newValue);
      // Replacing an element is reported as Refresh with no element, so listeners must re-read the
      // collection rather than expect old or new values.
      if (this.CollectionChanging != null)
        this.CollectionChanging(this, new CollectionChangeEventArgs(CollectionChangeAction.Refresh, null));
    }
    
    /// <summary>
    /// Performs additional custom processes after setting a value in the CollectionBase instance.
    /// </summary>
    /// <param name="index">The zero-based index at which value can be found.</param>
    /// <param name="oldValue">The value to replace with newValue.</param>
    /// <param name="newValue">The new value of the element at index.</param>
    protected override void OnSetComplete(int index, object oldValue, object newValue)
    {
      base.OnSetComplete(index, oldValue, newValue);
      if (this.CollectionChanged != null)
        this.CollectionChanged(this, new CollectionChangeEventArgs(CollectionChangeAction.Refresh, null));
    }
  }
}
