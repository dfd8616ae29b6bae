using System;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;

namespace Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge
{
    /// <summary>
    /// Applies a change of the <see cref="CultureInfo"/> for the current thread. Can be disposed to revert the change.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
    public class InterimThreadCultureChanger : IDisposable
    {
        private readonly CultureInfo _originalCulture;

        /// <summary>
        /// Applies a change of the <see cref="CultureInfo"/> for the current thread.
        /// </summary>
        /// <param name="interimCultureInfo">The culture info to set.</param>
        public InterimThreadCultureChanger(CultureInfo interimCultureInfo)
        {
            // The previous culture is captured before switching so Dispose can restore it.
            _originalCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = interimCultureInfo;
        }

        /// <summary>
        /// Reverts the change of the <see cref="CultureInfo"/> for the current thread.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames")]
        public void Dispose()
        {
            // Nesting works only when instances are disposed in reverse order of creation;
            // otherwise an outer culture is overwritten.
            System.Threading.Thread.CurrentThread.CurrentCulture = _originalCulture;
        }
    }
}
