/*
 * Contravariant contract for loading an item's state from a data value.
 */
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract;

[IgnoreType]
public interface IImportData<in TData>
{
	void ImportData([PassThrough] TData data);
}
