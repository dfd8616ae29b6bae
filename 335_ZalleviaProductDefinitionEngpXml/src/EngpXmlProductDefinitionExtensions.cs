/*
 * Extension methods that read hash values from a product definition's meta-info entries, taking
 * the first entry of the matching type; a null definition, a null meta-info collection or no
 * matching entry all give null.
 */
using Zallevia.ProductDefinition.EngpXmlHandling.ProductMetaInfos;
using Zallevia.ProductDefinition.Interfaces;
using System.Linq;

namespace Zallevia.ProductDefinition.EngpXmlHandling
{
	public static class EngpXmlProductDefinitionExtensions
	{
		public static string GetParamsetHash(this IProductDefinition productDefinition)
		{
			if (productDefinition == null)
				return null;

			return productDefinition.ProductMetaInfos?.OfType<ProductMetaInfoParamsetHash>().FirstOrDefault()
				?.ParamsetHash;
		}

		public static string GetSafetyParameterHashText(this IProductDefinition productDefinition)
		{
			if (productDefinition == null)
				return null;

			return productDefinition.ProductMetaInfos?.OfType<ProductMetaInfoSafetyParameterHash>().FirstOrDefault()
				?.SafetyParameterHashText;
		}

		/// <summary>
		/// Reads the same entry type as GetSafetyParameterHashText but returns its byte form
		/// instead of its text.
		/// </summary>
		public static byte[] GetSafetyParameterHash(this IProductDefinition productDefinition)
		{
			if (productDefinition == null)
				return null;

			return productDefinition.ProductMetaInfos?.OfType<ProductMetaInfoSafetyParameterHash>().FirstOrDefault()
				?.SafetyParameterHash;
		}
	}
}
