using Zallevia.Common.Contract;
using System;
using System.Threading.Tasks;

namespace Zallevia.CoDeSys.Contract.View
{
    /// <summary>
    /// Represents the main form and all necessary members to manage it. This interface does not provide window dimension and layout. The windows which are 
    /// docked to the main window will not be covered by this interface.
    /// </summary>
    public interface ICdsMainForm1 : ICdsMainForm
    {
        /// <summary>
        /// Retrieves the handle which represents the main window of the CODESYS IDE.
        /// </summary>
        IntPtr Handle { get; }
        /// <summary>
        /// Event about occurrence that the main window is closing. Listeners can cancel closing (i.e. for confirmation dialogs).
        /// </summary>
        /// <remarks>Use <see cref="IDisposable"/> to remove the event handler.</remarks>
        IEventSource<ICdsMainForm, IClosingEventArgs> Closing { get; }
        /// <summary>
        /// Event about the visiblity state of the window has been changed. "Changed" does not mean becomes visible (or invisible.
        /// This information indicates that the occurred change raised the window visibility to true or false. If the window was visible
        /// before and after the event, then the value <c>false</c> will be transmitted. Vice versa this means: if the window 
        /// was invisible before and after the invocation time, the transmitted value will be <c>false</c> too.
        /// </summary>
        /// <remarks>
        /// Use <see cref="IDisposable"/> to remove the event handler.</remarks>
        IEventSource<ICdsMainForm, bool> VisibleChanged { get; }
        /// <summary>
        /// Sets the position and size of the <see cref="MainForm"/> related to the <paramref name="sourceWindow"/>. Maximized windows will not be
        /// resized.
        /// </summary>
        /// <param name="sourceWindow">the window handle represents the source window with the default position and size. This must not be null.</param>
        Task SetPositionAsync(IntPtr sourceWindow);
    }
}
