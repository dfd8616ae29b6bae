/*
 * Wraps an IContextView so that its properties, workspace lookup, PropertyChanged subscriptions
 * and disposal all go through the base SafeInvoke. Its two string properties never return null.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting
{
  [ExcludeFromCodeCoverage]
  internal class ContextViewWrapper : LoggingWrapper<IContextView>, IContextView
  {
    public ContextViewWrapper(IContextView wrappedObject, WrapperContext context) : base(wrappedObject, context)
    {
    }

    public event PropertyChangedEventHandler PropertyChanged
    {
      // Handlers are attached to the wrapped view itself, so the wrapper stores none, and removing
      // a handler needs the same delegate instance.
      add => SafeInvoke(contextView => contextView.PropertyChanged += value);
      remove => SafeInvoke(contextView => contextView.PropertyChanged -= value);
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The flag is not checked, so each call forwards Dispose to the wrapped view. An override must
    /// call base to keep that behaviour.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      SafeInvoke(contextView => contextView.Dispose());
    }

    public TWorkspace TryGetWorkspace<TWorkspace>() => SafeInvoke(contextView => contextView.TryGetWorkspace<TWorkspace>());

    /// <summary>
    /// Example: if the wrapped view's NavigationKey is null, this property yields an empty string.
    /// </summary>
    public string NavigationKey => SafeInvoke(contextView => contextView.NavigationKey) ?? string.Empty;

    public string Name => SafeInvoke(contextView => contextView.Name) ?? string.Empty;

    public int IssueCount => SafeInvoke(contextView => contextView.IssueCount);

    public bool ShowConnectionDashboard => SafeInvoke(contextView => contextView.ShowConnectionDashboard);

    public ViewReference Toolbar => SafeInvoke(contextView => contextView.Toolbar);

    public Type WorkspaceType => SafeInvoke(contextView => contextView.WorkspaceType);
  }
}
