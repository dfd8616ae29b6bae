using System;
using System.Collections.Generic;
using System.Diagnostics;
using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan.ModelView
{
  /// <summary>
  /// Model that holds child models and shows their views in its container view.
  /// </summary>
  public class ModelContainer : ModelBase, IModelContainer, IDisposable
  {
    /// <summary>
    /// Data field.
    /// </summary>
    private readonly List<IModel> children;

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="viewName">The name of the corresponding view.</param>
    public ModelContainer(string viewName) : base(viewName)
    {
      children = new List<IModel>();
      // The view created by the base class must be an IModelContainerView, or the View property
      // cast below fails.
      Debug.Assert(base.View is IModelContainerView);
    }

    /// <summary>
    /// Gets the corresponding view object.
    /// </summary>
    public new IModelContainerView View
    {
      get { return (IModelContainerView) base.View; }
    }

    /// <summary>
    /// Adds the child model in the view and model container.
    /// </summary>
    /// <param name="child">The reference to the child model</param>
    public void Add(IModel child)
    {
      children.Add(child);
      // Model list and view are changed in mirrored order: the model is added first and removed
      // last, so the view never shows a child the model does not hold.
      View.Add(child.View);
    }

    /// <summary>
    /// Removes the child model from the view and model container.
    /// </summary>
    /// <param name="child">The reference to the child model</param>
    public void Remove(IModel child)
    {
      View.Remove(child.View);
      children.Remove(child);
    }


    /// <see cref="System.IDisposable.Dispose"/>
    public void Dispose()
    {
      var disposable = View as IDisposable;
      if (disposable != null)
        disposable.Dispose();
    }
  }
}
