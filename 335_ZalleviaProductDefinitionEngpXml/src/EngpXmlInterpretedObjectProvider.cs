/*
 * Serves product-definition objects such as roles, physical quantities, re-init groups,
 * parameters, methods, tool groups, external sources and location groups from lookups given once
 * to the constructor, with data types handed to the base class. Each getter takes an id or name,
 * reads that key's group from its lookup and reduces it to a single definition, or null when the
 * key is absent. Nothing is changed after construction, so the provider only answers queries.
 */
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.ExternalSource;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.LocationGroupDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ReInitGroupDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ProductDefinition.EngpXmlHandling
{
	internal class EngpXmlInterpretedObjectProvider : InterpretedObjectProvider
	{
		/// <summary>
		/// An ILookup returns an empty sequence for a key it does not hold, so an unknown key gives
		/// null from the getters instead of an exception.
		/// </summary>
		readonly ILookup<string, EngpXmlExternalSource> _externalSourcesLookup;
		readonly ILookup<uint, IMethodDefinition> _methodDefinitionLookup;
		readonly ILookup<uint, IParameterDefinition> _parameterDefinitionLookup;
		readonly ILookup<string, IPhysicalQuantityDefinition> _physicalQuantityDefinitionLookup;
		readonly ILookup<string, IReInitGroupDefinition> _reInitGroupDefinitionLookup;
		readonly ILookup<uint, IRoleDefinition> _roleDefinitionLookup;
		readonly ILookup<uint, IToolGroupDefinition> _toolGroupDefinitionLookup;
		readonly ILookup<uint, ILocationGroupDefinition> _locationGroupDefinitionLookup;


		/// <summary>
		/// The first five lookups are required positional arguments, and the last four default to
		/// null; the getters for those four, and the tool-group getter, use ?. and return null when
		/// their lookup is absent.
		/// </summary>
		public EngpXmlInterpretedObjectProvider(
			ILookup<string, IDataTypeDefinition> dataTypeDefinitionLookup,
			ILookup<uint, IRoleDefinition> roleDefinitionLookup,
			ILookup<string, IPhysicalQuantityDefinition> physicalQuantityDefinitionLookup,
			ILookup<uint, IToolGroupDefinition> toolGroupDefinitionLookup,
			ILookup<string, IReInitGroupDefinition> reInitGroupDefinitionLookup,
			ILookup<string, EngpXmlExternalSource> externalSourcesLookup = default,
			ILookup<uint, ILocationGroupDefinition> locationGroupDefinitionLookup = default,
			ILookup<uint, IParameterDefinition> parameterDefinitionLookup = default,
			ILookup<uint, IMethodDefinition> methodDefinitionLookup = default)
		:base(dataTypeDefinitionLookup)
		{
			_locationGroupDefinitionLookup = locationGroupDefinitionLookup;
			_roleDefinitionLookup = roleDefinitionLookup;
			_physicalQuantityDefinitionLookup = physicalQuantityDefinitionLookup;
			_reInitGroupDefinitionLookup = reInitGroupDefinitionLookup;
			_parameterDefinitionLookup = parameterDefinitionLookup;
			_methodDefinitionLookup = methodDefinitionLookup;
			_toolGroupDefinitionLookup = toolGroupDefinitionLookup;
			_externalSourcesLookup = externalSourcesLookup;

		}

		/// <summary>
		/// The lookup is indexed without a null check, so it must have been supplied;
		/// SingleOrDefault throws InvalidOperationException if one symbol maps to two or more
		/// definitions.
		/// </summary>
		public IPhysicalQuantityDefinition GetPhysicalQuantityDefinition(string symbol)
		{
			return _physicalQuantityDefinitionLookup[symbol].SingleOrDefault();
		}



		public IReInitGroupDefinition GetReInitGroupDefinition(string reInitGroupName)
		{
			return _reInitGroupDefinitionLookup[reInitGroupName].SingleOrDefault();
		}

		/// <summary>
		/// Unlike the other getters this uses FirstOrDefault, so a parameter id that appears twice
		/// does not throw and the first definition wins.
		/// </summary>
		public IParameterDefinition GetParameterDefinition(uint parameterId)
		{
			return _parameterDefinitionLookup?[parameterId].FirstOrDefault();
		}

		public IMethodDefinition GetMethodDefinition(uint methodId)
		{
			return _methodDefinitionLookup?[methodId].SingleOrDefault();
		}

		public IToolGroupDefinition GetToolGroupDefinition(uint toolGroupId)
		{
			return _toolGroupDefinitionLookup?[toolGroupId].SingleOrDefault();
		}

		public EngpXmlExternalSource GetExternalSource(string externalSourceKey) => _externalSourcesLookup?[externalSourceKey].SingleOrDefault();

		public ILocationGroupDefinition GetLocationGroupDefinition(uint locationGroupId) =>
			_locationGroupDefinitionLookup?[locationGroupId].SingleOrDefault();

		public IRoleDefinition GetRoleDefinition(uint roleId) => _roleDefinitionLookup[roleId].SingleOrDefault();

		/// <summary>
		/// Returns every role whose id is at least lowestRole, in the lookup's enumeration order;
		/// for example, role ids 1, 3 and 5 with lowestRole 3 give the definitions for 3 and 5.
		/// Returns null rather than an empty list when no role lookup was supplied.
		/// </summary>
		public List<IRoleDefinition> GetRoleDefinitionsForLowestRoleIndex(uint lowestRole)
		{
			if (_roleDefinitionLookup != null)
			{
				// Each matching key is looked up again and reduced with SingleOrDefault, so a role
				// id holding two definitions throws, and null entries are filtered out.
				return _roleDefinitionLookup
					.Where(item => item.Key >= lowestRole)
					.Select((item) => _roleDefinitionLookup[item.Key].SingleOrDefault()).Where((roleDefinition) => roleDefinition != null).ToList();
			}
			return null;
		}

	}
}
