/*
 * Disposes a group of IDisposable objects, either at once through DisposeMany or later through the
 * single wrapper from ToDisposable. Both stop at the first Dispose that throws, and later items
 * stay undisposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ToolSuite.SDK.Data
{
    public static class DisposableExtensions
    {
        public static IDisposable ToDisposable(this IEnumerable<IDisposable> items)
        {
            return new DisposableWrapper(items);
        }

        public static void DisposeMany(this IEnumerable<IDisposable> items)
        {
            foreach (var item in items)
            {
                item.Dispose();
            }
        }

        private sealed class DisposableWrapper : IDisposable
        {
            private readonly IDisposable[] _disposables;

            public DisposableWrapper(IEnumerable<IDisposable> disposableItems)
            {
                // The sequence is copied here, so items added to the source afterwards are not
                // disposed by the wrapper.
                _disposables = disposableItems.ToArray();
            }

            public void Dispose()
            {
                foreach (var item in _disposables)
                {
                    item.Dispose();
                }
            }
        }
    }
}
