/*
 * Adapts delegates to WPF's ICommand, with an optional visibility predicate for context menus.
 * Each constructor stores either a parameter-taking action or a parameterless one, plus either a
 * can-execute delegate or a fixed Enabled flag, and CanExecute and Execute use whichever was
 * supplied. Listeners learn of changes only through RaiseCanExecuteChanged, which the Enabled
 * setter also calls.
 */
using System;
using System.Windows.Input;

namespace Zallevia.DeviceEditorCPX
{
  /// <summary>
  ///     Buildin ICommand implementation which accepts delegates for execution and can-execute with predicated guarding.
  /// </summary>
  public class DelegateCommand : ICommand
  {
    private readonly Func<bool> _canExecuteEasy;
    private readonly Action<object> _execute;
    private readonly Action _executeEasy;
    private readonly Predicate<object> _canExecute;
    private readonly Predicate<object> _isVisiblePredicate;
    private bool _enabled;

    public bool Enabled
    {
      get { return _enabled; }
      set
      {
        // Only a real change raises CanExecuteChanged. Setting false in a constructor therefore
        // does nothing, because the field already starts false.
        if (_enabled == value) return;
        _enabled = value;
        RaiseCanExecuteChanged();
      }
    }
    /// <summary>
    /// Tests if the command should be visible in a context menu
    /// </summary>
    /// <param name="context">The context of the command</param>
    /// <returns>True if the command should beb visible in the context menu</returns>
    public bool IsVisible(object context)
    {
      // With no predicate, the command is shown in every context.
      return _isVisiblePredicate == null || _isVisiblePredicate(context);
    }

    public DelegateCommand(Action<object> execute, bool enabled)
    {
      _execute = execute;
      Enabled = enabled;
    }
    public DelegateCommand(Action execute, bool enabled)
    {
      _executeEasy = execute;
      Enabled = enabled;
    }
    public DelegateCommand(Action<object> execute, bool enabled, Predicate<object> visiblePredicate)
    {
      _isVisiblePredicate = visiblePredicate;
      _execute = execute;
      Enabled = enabled;
    }
    public DelegateCommand(Action execute, bool enabled, Predicate<object> visiblePredicate)
    {
      _isVisiblePredicate = visiblePredicate;
      _executeEasy = execute;
      Enabled = enabled;
    }

    /// <summary>
    /// Constructors that take a can-execute delegate leave Enabled false, which matters only if
    /// that delegate is null.
    /// </summary>
    public DelegateCommand(Action<object> execute, Predicate<object> canexecute, Predicate<object> visiblePredicate)
    {
      _isVisiblePredicate = visiblePredicate;
      _execute = execute;
      _canExecute = canexecute;
    }
    public DelegateCommand(Action execute, Func<bool> canexecute, Predicate<object> visiblePredicate)
    {
      _isVisiblePredicate = visiblePredicate;
      _executeEasy = execute;
      _canExecuteEasy = canexecute;
    }
    public DelegateCommand(Action<object> execute, Predicate<object> canExecute)
    {
      _execute = execute;
      _canExecute = canExecute;
    }
    public DelegateCommand(Action execute, Func<bool> canExecute)
    {
      _executeEasy = execute;
      _canExecuteEasy = canExecute;
    }
    public DelegateCommand(Action<object> execute)
    {
      _execute = execute;
      Enabled = true;
    }
    public DelegateCommand(Action execute)
    {
      _executeEasy = execute;
      Enabled = true;
    }

    /// <summary>
    /// The parameterless delegate is checked first, then the parameter predicate, and Enabled
    /// decides only when both are absent. While a delegate is present, changing Enabled does not
    /// affect the result, though it still raises the event.
    /// </summary>
    public bool CanExecute(object parameter = null)
    {
      if(_canExecuteEasy != null)
      {
        return _canExecuteEasy();
      }
      if(_canExecute != null)
      {
        return _canExecute(parameter);
      }
      return Enabled;
    }

    public void Execute(object parameter = null)
    {
      // Both calls are null-conditional and each constructor sets only one action, so at most one
      // runs. A parameterless action ignores the parameter.
      _execute?.Invoke(parameter);
      _executeEasy?.Invoke();
    }

    public event EventHandler CanExecuteChanged;

    public void RaiseCanExecuteChanged()
    {
      CanExecuteChanged?.Invoke(this, EventArgs.Empty);
    }
  }
}
