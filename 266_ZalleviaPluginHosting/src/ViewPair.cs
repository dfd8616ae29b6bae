using System;
using System.AddIn.Contract;
using System.Windows;
using Zallevia.Plugin.Hosting.Portable;

namespace Zallevia.Plugin.Hosting
{
    /// <summary>
    /// A weakpair for FrameworkElement - INativeHandleContract
    /// Providing a shortcut to Handle, to reduce code duplication
    /// And a shortcut to HasFocus which helps with the naming in the perspectives.
    /// </summary>
    public class ViewPair : WeakPair<FrameworkElement, INativeHandleContract>
    {
        public ViewPair(FrameworkElement view, INativeHandleContract value) : base(view, value)
        {
            // The handle is read once here and kept as a plain value, so later reads of Handle
            // never go through the weak reference to the contract, even after that contract has
            // been collected.
            Handle = value.GetHandle();
        }

        /// <summary>
        /// A shortcut to the handle. We do not use <see cref="ViewModel"/> because it uses a weakreference
        /// which might cause problems when releasing via <see cref="WeakPairHost"/>
        /// </summary>
        public IntPtr Handle { get; }

        /// <summary>
        /// Set by the host; this class never changes it.
        /// </summary>
        public bool HasFocus { get; set; }
    }
}
