using System.Collections.Generic;

namespace Zallevia.ComponentData.Contract;

/// <summary>
/// The editable list of parts of an engineering product.
/// </summary>
public interface IEngineeringProductPartList : IItemList<IEngineeringProductPart, EngineeringProductPartData>, IItemListBase<IEngineeringProductPart, EngineeringProductPartData>, IExportData<List<EngineeringProductPartData>>, IImportData<IEnumerable<EngineeringProductPartData>>
{
}
