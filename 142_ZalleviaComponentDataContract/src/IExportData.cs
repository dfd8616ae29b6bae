/*
 * Covariant contract for exporting an item's state as a data value.
 */
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract;

[IgnoreType]
public interface IExportData<out TData>
{
	[PassThrough]
	TData ExportData();
}
