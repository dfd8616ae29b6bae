using System;
using Zallevia.CoDeSys.Contract.View;

namespace Zallevia.ToolSuite.Core.Utils.DummyServices
{
    /// <summary>
    /// The main window handle CODESYS and the update manager get where the suite
    /// core runs without a window (the REST server). There is no window: the handle is zero and the calls change only the
    /// kept state.
    /// </summary>
    public class DummyWinFormWrapper : ICdsWinFormWrapper
    {
        public IntPtr Handle => IntPtr.Zero;

        public string Text { get; set; } = string.Empty;

        public string Cursor { get; set; } = string.Empty;

        public WindowState WindowState { get; set; }

        public void Activate() { }

        public void Focus() { }

        public void BringToFront() { }

        public void Close() { }
    }
}
