/*
 * Read-only view of a parameter definition for the UI. It combines merge-result data, reboot,
 * re-init and store-on-device icon flags, and name and address filtering with the parameter's own
 * details. These cover data type, access flags and role lists, safety flags, the re-init group,
 * and display texts for minimum, maximum and default values as observable collections. Mappings
 * come in two shapes: ExternalMappings groups them by a string key, while the method returns them
 * ungrouped through the interface type.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ReInitGroupDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;

namespace Zallevia.ProductDefinition.UI.WPF.Interfaces
{
	public interface IParameterDefinitionWrapper : IMergeResult, ISupportsReInitIcon, ISupportsRebootIcon, ISupportsStoreOnDeviceIcon, INameFilteredItem, IAddressFilteredItem
	{
		IDataTypeDefinition DataTypeDefinition { get; }

		System.Type ValueType { get; }

		bool IsWritable { get; }

		bool IsReadable { get; }

		string ShortName { get; }

		bool IsSafetyParameter { get; }

		bool IsSafetyCrc { get; }

		IReInitGroupDefinition ReInitGroup { get; }

		string PhysicalQuantitySymbol { get; }

		IEnumerable<IRoleDefinition> WriteRoles { get; }

		IEnumerable<IRoleDefinition> ReadRoles { get; }

		IEnumerable<string> AdditionalAttributes { get; }

		string FullAddress { get; }

		ObservableCollection<string> MinimumTexts { get; }

		ObservableCollection<string> MaximumTexts { get; }

		ObservableCollection<string> DefaultTexts { get; }

		string DataTypeDefinitionType { get; }

		string PhysicalQuantityDefinitionType { get; }

		string Description { get; }

		bool HasExternalMapping { get; }

		IEnumerable<IGrouping<string, TechnologyTypeSpecificParameterMappingDefinition>> ExternalMappings { get; }

		uint? DataStorageId { get; }

		IEnumerable<ITechnologyTypeSpecificParameterMappingDefinition> GetTechnologyTypeSpecificMappingDefinitions();
	}
}
