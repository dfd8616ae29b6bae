using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan.ModelView
{
  /// <summary>
  /// Model that holds child models and shows their views in its container view.
  /// </summary>
  public class Container : ModelBase, IModelContainer, IDisposable
  {
    /// <summary>
    /// Data field.
    /// </summary>
    private readonly List<IModel> children;

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="viewName">The name of the corresponding view.</param>
    public Container(string viewName) : base(viewName)
    {
      children = new List<IModel>();
      // The base view must implement IViewContainer; Add and Remove cast to it and throw
      // otherwise.
      Debug.Assert(View is IViewContainer);
    }

    /// <summary>
    /// Adds the child model in the view and model container.
    /// </summary>
    /// <param name="child">The reference to the child model</param>
    public void Add(IModel child)
    {
      children.Add(child);
      ((IViewContainer) View).Add(child.View);
    }

    /// <summary>
    /// Removes the child model from the view and model container.
    /// </summary>
    /// <param name="child">The reference to the child model</param>
    public void Remove(IModel child)
    {
      ((IViewContainer) View).Remove(child.View);
      children.Remove(child);
    }

    /// <see cref="System.IDisposable.Dispose"/>
    public void Dispose()
    {
      // Children are disposed before the container view, so each child can still reach its parent
      // view while it is being disposed.
      foreach (var model in children)
      {
        var disposable = model as IDisposable;
        if (disposable != null)
          disposable.Dispose();
      }

      // Views that are not IDisposable are skipped.
      var view = View as IDisposable;
      if (view != null)
        view.Dispose();
    }
  }
}
