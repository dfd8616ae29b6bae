/*
 * Holds a non-empty set of method descriptions and reports whether a device supports the group.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Engp.Methods
{
    public class MethodCategory
    {
        private readonly EngpMethodDescription[] _methods;

        public MethodCategory(params EngpMethodDescription[] methods)
        {
            if (methods == null || methods.Length == 0)
            {
                throw new ArgumentException(nameof(methods));
            }

            this._methods = methods;
        }

        /// <summary>
        /// True when at least one method id appears in deviceMethodIds; for example, ids {1000,
        /// 20021} checked against {20021} give true.
        /// </summary>
        public bool IsSupported(uint[] deviceMethodIds) => this._methods.Any(method => deviceMethodIds.Contains(method.MethodId));

        public IReadOnlyCollection<EngpMethodDescription> Methods => this._methods;
    }
}
