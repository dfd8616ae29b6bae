/*
 * One part of a product, held in a part list, with a localized name, description and vendor, an
 * order code, a part number and string roles. Unlike a product, it has no connectors, connections
 * or children.
 */
using System;
using Zallevia.Common.Contract;

namespace Zallevia.ComponentData.Contract;

public interface IEngineeringProductPart : IItem<EngineeringProductPartData>, IItemBase, IIdentity<Guid>, IRemoteNotifyPropertyChanged<IItemBase>, IExportData<EngineeringProductPartData>, IImportData<EngineeringProductPartData>, INotificationControl<IItemBase>
{
	IEngineeringProductPartList ParentCollection { get; }

	LocalizedString Name { get; set; }

	LocalizedString Description { get; set; }

	LocalizedString Vendor { get; set; }

	string OrderCode { get; set; }

	string PartNumber { get; set; }

	string[] SupportedRoles { get; set; }
}
