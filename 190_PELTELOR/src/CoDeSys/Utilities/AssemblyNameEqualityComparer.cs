using System;
using System.Collections.Generic;
using System.Reflection;

namespace _3S.CoDeSys.Utilities
{
    /// <summary>
    /// Two assembly names are the same component when their full names (name, version, culture,
    /// public key token) are equal; the case of the letters does not count, as in the loader.
    /// </summary>
    internal class AssemblyNameEqualityComparer : IEqualityComparer<AssemblyName>
    {
        public bool Equals(AssemblyName x, AssemblyName y)
        {
            if (x == null || y == null)
                return x == y;
            return string.Equals(x.FullName, y.FullName, StringComparison.OrdinalIgnoreCase);
        }

        public int GetHashCode(AssemblyName obj)
        {
            return StringComparer.OrdinalIgnoreCase.GetHashCode(obj.FullName);
        }
    }
}
