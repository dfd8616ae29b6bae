/*
 * Adapts two delegates to IEqualityComparer. Callers must keep them consistent: items that compare
 * equal need equal hash codes, or hashed sets and dictionaries misbehave.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.Plugin.Hosting.Portable
{
    public class InlineComparer<T> : IEqualityComparer<T>
    {
        private readonly Func<T, T, bool> _getEquals;

        private readonly Func<T, int> _getHashCode;

        public InlineComparer(Func<T, T, bool> equals, Func<T, int> hashCode)
        {
            _getEquals = equals;
            _getHashCode = hashCode;
        }

        public bool Equals(T x, T y)
        {
            return _getEquals(x, y);
        }

        public int GetHashCode(T obj)
        {
            return _getHashCode(obj);
        }
    }
}
