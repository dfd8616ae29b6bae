/*
 * Describes a file-open dialog with a file name, title text, filter, filter index and start
 * directory, shown over a parent window.
 */
using System.Windows.Forms;

namespace Zallevia.Scan.Forms
{
    public interface IOpenFileDialog
    {
        DialogResult ShowDialog(IWin32Window parentWindow);
        string FileName { get; set; }
        string Text { get; set; }
        string Filter { get; set; }
        int FilterIndex { get; set; }
        string InitialDirectory { get; set; }
    }
}
