using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan.ModelView
{
  /// <summary>
  /// Creates views by name from the exported types of the view assemblies.
  /// </summary>
  public class GenericViewFactory : IViewFactory
  {
    /// <summary>
    /// Data field.
    /// </summary>
    private readonly List<Assembly> viewAssemblies;

    /// <summary>
    /// Data dictionary for quick access to view types.
    /// </summary>
    private readonly Dictionary<string, Type> viewTypes = new Dictionary<string, Type>();


    public GenericViewFactory(Assembly viewAssembly)
    {
      Debug.Assert(viewAssembly != null);
      viewAssemblies = new List<Assembly> {viewAssembly};
    }

    public GenericViewFactory(IEnumerable<Assembly> viewAssemblies)
    {
      Debug.Assert(viewAssemblies != null);
      this.viewAssemblies = new List<Assembly>(viewAssemblies);
    }

    /// <summary>
    /// Gets the type of the view.
    /// </summary>
    /// <param name="viewName">The name of the view.</param>
    /// <returns>The type of the view.</returns>
    public Type GetViewType(string viewName)
    {
      // Results are cached by view name, so each name is looked up in the assemblies only once per
      // factory.
      Type viewType;

      if (!viewTypes.TryGetValue(viewName, out viewType))
      {
        // Search the view exported types in every view assembly
        foreach (var viewAssembly in viewAssemblies)
        {
          // Gets the exported types of the view assembly
          var types = viewAssembly.GetExportedTypes();
         
          foreach (var t in types)
          {
            // Matches by name suffix, so a short name can match any exported type whose full name
            // ends with it; the first match in assembly order wins.
            if (t.FullName.EndsWith(viewName))
            {
              viewType = t;
              viewTypes.Add(viewName, viewType);
              break;
            }
          }

          // Stops at the first assembly that gives a match. A name with no match is not cached and
          // is searched again on every call.
          if (viewType != null)
            break;
        }        
      }

      // Returns null when no exported type matches.
      return viewType;
    }

    // Creates a view
    /// <summary>
    /// Creates a view with the specified name and constructor parameters.
    /// </summary>
    /// <param name="viewName">The name of the view to create.</param>
    /// <param name="constructorParams">The constructor parameters for the view to create.</param>
    /// <returns>The created view.</returns>
    public object Create(string viewName, object[] constructorParams)
    {
      var viewType = GetViewType(viewName);

      // An unknown name raises ViewFactoryException instead of returning null.
      if (viewType == null)
        throw new ViewFactoryException(string.Format("ViewFactory: Unable to find view type '{0}'!", viewName));
      
      // Create the view
      var view = Activator.CreateInstance(viewType, constructorParams);
      return view;
    }

    /// <see cref="IViewFactory.Create"/>
    public IView Create(string viewName, IModel model)
    {
      // A type that exists but is not an IView also ends up as null here and is reported as not
      // found.
      var view = Create(viewName, new object[] {model}) as IView;

      if (view == null)
        throw new ViewFactoryException(string.Format("ViewFactory: Unable to find view type '{0}'!", viewName));

      return view;
    }
  }

  public class ViewFactoryException : Exception
  {
    public ViewFactoryException(string text) : base(text)
    {
    }
  }
}
