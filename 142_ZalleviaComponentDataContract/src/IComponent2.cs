/*
 * Adds a settable ComponentActions value to a component and leaves the rest of the IComponent
 * contract unchanged.
 */
using System;
using Zallevia.Common.Contract;

namespace Zallevia.ComponentData.Contract;

public interface IComponent2 : IComponent, IItemBase, IIdentity<Guid>, IRemoteNotifyPropertyChanged<IItemBase>, IExportData<ComponentData>, INotify<IComponent>
{
	ComponentActions Actions { get; set; }
}
