/*
 * Filterable item that additionally exposes a read-only Name string.
 */
using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl.ViewModels;

namespace Zallevia.ProductDefinition.UI.WPF.Interfaces
{
	public interface INameFilteredItem : IFilteredItem
	{
		string Name { get; }
	}
}
