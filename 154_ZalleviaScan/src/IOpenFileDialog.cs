/*
 * File-open dialog contract: set text, filter, filter index and initial directory, call ShowDialog
 * with an owner, then read FileName.
 */
using Zallevia.Scan.Interfaces;


namespace Zallevia.Scan
{
    public interface IOpenFileDialog
    {
		DialogViewResult ShowDialog(object parentWindow);

        string FileName { get; set; }

        string Text { get; set; }

        string Filter { get; set; }

		int FilterIndex { get;set;}

		string InitialDirectory { get; set; }
	}
}
