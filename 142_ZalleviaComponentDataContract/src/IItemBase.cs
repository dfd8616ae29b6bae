/*
 * Common root for items: identity, property-change events, a parameter set and a position index.
 */
using System;
using Zallevia.Common.Contract;

namespace Zallevia.ComponentData.Contract;

public interface IItemBase : IIdentity<Guid>, IRemoteNotifyPropertyChanged<IItemBase>
{
	IParameterSet ParameterSet { get; }

	int Index { get; }
}
