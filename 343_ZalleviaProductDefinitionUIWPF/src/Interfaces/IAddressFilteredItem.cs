/*
 * Filterable item that additionally exposes a read-only IAddress.
 */
using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl.ViewModels;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.ProductDefinition.UI.WPF.Interfaces
{
	public interface IAddressFilteredItem : IFilteredItem
	{
		IAddress Address { get; }
	}
}
