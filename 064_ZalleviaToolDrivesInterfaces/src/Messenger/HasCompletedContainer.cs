/*
 * Wraps a completion flag that raises HasCompletedChanged after every assignment, including one
 * that repeats the current value, so subscribers are told of each set.
 */
using System;
using System.Runtime.CompilerServices;

namespace Zallevia.Tool.Drives.Interfaces.Messenger
{
  public class HasCompletedContainer
  {
    private bool _hasCompleted;

    /// <summary>
    /// When these caller information parameters are omitted, the compiler fills them in at each
    /// call site.
    /// </summary>
    public HasCompletedContainer(
      [CallerMemberName] string memberName = "",
      [CallerFilePath] string sourceFilePath = "",
      [CallerLineNumber] int sourceLineNumber = 0)
    {
    }

    public event EventHandler HasCompletedChanged;

    public bool HasCompleted
    {
      get => this._hasCompleted;
      set
      {
        this._hasCompleted = value;
        this.HasCompletedChanged?.Invoke(this, EventArgs.Empty);
      }
    }
  }
}
