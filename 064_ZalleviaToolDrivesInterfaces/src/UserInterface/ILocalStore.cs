/*
 * Takes a set of T and returns it as a query, with an optional filter expression that defaults to
 * null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Zallevia.Tool.Drives.Interfaces.UserInterface
{
    public interface ILocalStore<T>
    {
        void SetData(IEnumerable<T> data);
        System.Linq.IQueryable<T> Retrieve(Expression<Func<T, bool>> filter = null);
    }
}
