/*
 * Change-notifying item exposing whether its re-init icon is shown.
 */
using System.ComponentModel;

namespace Zallevia.ProductDefinition.UI.WPF.Interfaces
{
	public interface ISupportsReInitIcon : INotifyPropertyChanged
	{
		bool ReInitIconVisible { get; }
	}
}
