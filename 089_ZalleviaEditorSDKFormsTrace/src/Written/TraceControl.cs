// Written for this build from its callers (the drive plug-ins' trace pages show a device's trace in it and hand it the
// uploaded channels): the first commit holds no declaration. The control shows the channels in the trace view.
using System;
using System.Windows.Forms;

namespace Zallevia.EditorSDK.Forms.Trace
{
    /// <summary>The recorded values of one trace channel.</summary>
    public class TraceContainer
    {
    }

    /// <summary>The trace control: the trace view with its tool bar and the trace manager behind it.</summary>
    public class TraceControl : Zallevia.EditorSDK.Forms.UserControl
    {
    }
}
