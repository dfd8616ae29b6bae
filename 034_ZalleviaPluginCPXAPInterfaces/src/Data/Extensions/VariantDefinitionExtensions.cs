using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.VariantDefinition.AdditionalAttributes;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions
{
   /// <summary>
   /// Helpers reading ordering and identification data from a single variant definition.
   /// </summary>
   public static class VariantDefinitionExtensions
   {
      /// <summary>
      /// Returns the module class of the associated module variant
      /// </summary>
      /// <param name="variantDefinition">The associated variant definition</param>
      /// <returns>The module class</returns>
      public static byte GetModuleClass(this IVariantDefinition variantDefinition)
      {
         // First throws if the variant carries no identification attribute.
         return variantDefinition.AdditionalPropertyDefinitionAttributes.OfType<VariantIdentificationDefinitionAttribute>().First().ModuleClass;
      }

      /// <summary>
      /// Returns the order code of the given module variant
      /// </summary>
      /// <param name="variantDefinition">The associated variant definition</param>
      /// <returns>Order code</returns>
      public static string GetOrderCode(this IVariantDefinition variantDefinition)
      {
         return variantDefinition.GetOrderInformation().OrderCode;
      }

      /// <summary>
      /// Returns the main part number of the given module variant
      /// </summary>
      /// <param name="variantDefinition">The associated variant definition</param>
      /// <returns>Part number</returns>
      public static uint GetPartNumber(this IVariantDefinition variantDefinition)
      {
         return variantDefinition.GetOrderInformation().PartNumber;
      }
      
      /// <summary>
      /// Returns all alternative order codes of the given module variant
      /// </summary>
      /// <param name="variantDefinition">The associated variant definition</param>
      /// <returns>Order codes</returns>
      public static IEnumerable<string> GetAlternativeOrderCodes(this IVariantDefinition variantDefinition)
      {
         // Lazily projected; a null alternative list throws when enumerated, not when called.
         return variantDefinition.GetAlternativeOrderInformation().Select(entry => entry.OrderCode);
      }
      
      /// <summary>
      /// Returns all alternative part numbers of the given module variant
      /// </summary>
      /// <param name="variantDefinition">The associated variant definition</param>
      /// <returns>Part numbers</returns>
      public static IEnumerable<uint> GetAlternativePartNumbers(this IVariantDefinition variantDefinition)
      {
         return variantDefinition.GetAlternativeOrderInformation().Select(entry => entry.PartNumber);
      }
   }
}
