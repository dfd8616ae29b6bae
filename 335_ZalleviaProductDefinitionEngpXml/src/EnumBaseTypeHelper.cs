/*
 * Picks an enum's underlying simple data type from a list by its byte size and signedness, finding
 * the matching entry by a fixed id.
 */
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ProductDefinition.EngpXmlHandling
{
	internal static class EnumBaseTypeHelper
	{
		/// <summary>
		/// Unsigned sizes 1, 2, 4 and 8 map to ids 3, 5, 7 and 9, and signed ones to 4, 6, 8 and
		/// 10; for example, 2 bytes signed gives id 6. Any other size, such as 3, returns null,
		/// while a list without the required id makes First throw InvalidOperationException.
		/// </summary>
		public static IDataTypeDefinition GetEnumSimpleType(this IReadOnlyList<IDataTypeDefinition> simpleTypesList, uint byteSize, bool valueSigned)
		{
			if (!valueSigned && byteSize == 1)
			{
				return simpleTypesList.First(x => x.Id == 3u);
			}
			else if (valueSigned && byteSize == 1)
			{
				return simpleTypesList.First(x => x.Id == 4u);
			}
			else if (!valueSigned && byteSize == 2)
			{
				return simpleTypesList.First(x => x.Id == 5u);
			}
			else if (valueSigned && byteSize == 2)
			{
				return simpleTypesList.First(x => x.Id == 6u);
			}
			else if (!valueSigned && byteSize == 4)
			{
				return simpleTypesList.First(x => x.Id == 7u);
			}
			else if (valueSigned && byteSize == 4)
			{
				return simpleTypesList.First(x => x.Id == 8u);
			}
			else if (!valueSigned && byteSize == 8)
			{
				return simpleTypesList.First(x => x.Id == 9u);
			}
			else if (valueSigned && byteSize == 8)
			{
				return simpleTypesList.First(x => x.Id == 10u);
			}
			return null;
		}
	}
}
