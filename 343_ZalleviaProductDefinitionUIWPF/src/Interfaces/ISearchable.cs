/*
 * Change-notifying source of a search pattern plus case and whole-word matching options.
 */
using System.ComponentModel;

namespace Zallevia.ProductDefinition.UI.WPF.Interfaces
{
	public interface ISearchable : INotifyPropertyChanged
	{
		string SearchPattern { get; }

		bool MatchCase { get; }

		bool MatchWholeWords { get; }
	}
}
