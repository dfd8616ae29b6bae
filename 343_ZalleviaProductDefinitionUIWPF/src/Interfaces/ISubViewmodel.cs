/*
 * Change-notifying sub view model exposing a title and whether it holds merged items.
 */
using System.ComponentModel;

namespace Zallevia.ProductDefinition.UI.WPF.Interfaces
{
	public interface ISubViewModel : INotifyPropertyChanged
	{
		string Title { get; }

		bool HasMergedItems { get; }
	}
}
