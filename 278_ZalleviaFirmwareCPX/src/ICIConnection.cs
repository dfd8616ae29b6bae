/*
 * A disposable connection that is opened, sends commands that return a flag and result text, and
 * is then closed.
 */
using System;

namespace Zallevia.Firmware.CPX
{
    public interface ICIConnection : IDisposable
    {
        void Open();
        
        void Close();

        bool Send(string command, out string result);
    }
}
