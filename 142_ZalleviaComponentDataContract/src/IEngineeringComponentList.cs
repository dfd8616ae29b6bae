using System.Collections.Generic;

namespace Zallevia.ComponentData.Contract;

/// <summary>
/// The editable list of engineering components of a component (or of a parent engineering
/// component).
/// </summary>
public interface IEngineeringComponentList : IItemList<IEngineeringComponent, EngineeringComponentData>, IItemListBase<IEngineeringComponent, EngineeringComponentData>, IExportData<List<EngineeringComponentData>>, IImportData<IEnumerable<EngineeringComponentData>>
{
}
