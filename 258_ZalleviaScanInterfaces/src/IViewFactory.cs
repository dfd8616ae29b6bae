/*
 * Declares looking up a view type by name and creating views, either from a model or from
 * constructor arguments.
 */
using System;

namespace Zallevia.Scan.Interfaces
{
    public interface IViewFactory
    {
        Type GetViewType(string viewName);

        IView Create(string viewName, IModel model);

        object Create(string viewName, params object[] constructorParams);
    }
}
