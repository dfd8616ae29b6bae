using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.ProductDefinition;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.Interfaces.ProductMetaInfos;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.ProductMetaInfos;
using Zallevia.ProductDefinition.ProductProperties;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.ProductPropertyDefinitions;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.FieldbusPortDefinition;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.PortDefinition;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.ProductMetaInfos;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.VariantDefinition;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions
{
   /// <summary>
   /// Read-only helpers over a product definition. Most return null when the definition or the
   /// requested property or meta info is absent, rather than throwing; the ones that dereference
   /// ProductMetaInfos or ProductPropertyDefinitions directly do not guard against a null
   /// definition.
   /// </summary>
   public static class ProductDefinitionExtensions
   {
      /// <summary>
      /// Gets all variants of a specific product definition
      /// </summary>
      /// <param name="productDefinition">Specifies the product definition which shall be used to determine the modules including the supported variants</param>
      /// <returns>List of all variants</returns>
      public static IReadOnlyList<IVariantDefinition> GetVariantDefinitions(this IProductDefinition productDefinition)
      {
         // SingleOrDefault throws if more than one variant-definitions property exists, so a
         // definition must carry at most one. The cast to the concrete type throws if another
         // implementation of the interface is supplied.
         return ((ProductPropertyVariantDefinitions)productDefinition?.ProductPropertyDefinitions?.OfType<IProductPropertyVariantDefinitions>().SingleOrDefault())?.GetVariantDefinitions();
      }

      /// <summary>
      /// Gets a variant definition by a given module code
      /// </summary>
      /// <param name="productDefinition">Specifies the product definition which shall be used to determine the variant definition</param>
      /// <param name="moduleCode">Specifies the module code which shall be used to find the variant definition</param>
      /// <returns>The corresponding definition of the variant</returns>
      public static IVariantDefinition GetVariantDefinitionByModuleCode(this IProductDefinition productDefinition, uint moduleCode)
      {
         // Returns the first variant whose module code matches, so a duplicate module code
         // resolves to whichever variant comes first. Null when nothing matches or the definition
         // has no variants.
         return ((ProductPropertyVariantDefinitions)productDefinition?.ProductPropertyDefinitions?.OfType<IProductPropertyVariantDefinitions>().SingleOrDefault())?.GetVariantDefinitions().FirstOrDefault(r => r.GetModuleCode() == moduleCode);
      }

      /// <summary>
      /// Gets an IVariantDefinition object that represents the variant, which is supposed to be used when no variant is explicitly selected.
      /// </summary>
      /// <param name="productDefinition">Specifies the product definition which shall be used to determine the variant definition</param>
      /// <returns>The corresponding definition of the default variant</returns>
      public static IVariantDefinition GetDefaultVariantDefinition(this IProductDefinition productDefinition)
      {
         return ((ProductPropertyVariantDefinitions)productDefinition?.ProductPropertyDefinitions?.OfType<IProductPropertyVariantDefinitions>().SingleOrDefault())?.DefaultVariantDefinition;
      }

      /// <summary>
      /// Returns the product category of the product definition
      /// </summary>
      /// <param name="productDefinition">The product definition</param>
      /// <returns>Product category</returns>
      public static ushort? GetProductCategory(this IProductDefinition productDefinition)
      {
         // Null-conditional stops before IdentificationDefinition only; a present identification
         // property with a null IdentificationDefinition throws.
         return ((ProductPropertyIdentificationDefinitions)productDefinition?.ProductPropertyDefinitions
            ?.OfType<IProductPropertyIdentificationDefinitions>().SingleOrDefault())?.IdentificationDefinition
            .ProductCategory;
      }

      /// <summary>
      /// Returns the product family of the product definition
      /// </summary>
      /// <param name="productDefinition">The product definition</param>
      /// <returns>Product family</returns>
      public static string GetProductFamily(this IProductDefinition productDefinition)
      {
         return ((ProductPropertyIdentificationDefinitions)productDefinition?.ProductPropertyDefinitions
            ?.OfType<IProductPropertyIdentificationDefinitions>().SingleOrDefault())?.IdentificationDefinition.ProductFamily;
      }

      /// <summary>
      /// Returns the plugin type of the product definition
      /// </summary>
      /// <param name="productDefinition">The product definition</param>
      /// <returns>Plugin type</returns>
      public static ApPluginType GetAssociatedPluginType(this IProductDefinition productDefinition)
      {
         // No null guard here: GetProductFamily yields null for a null definition and the mapping
         // of that null is left to PluginTypeHelper.
         return PluginTypeHelper.GetAssociatedPluginType(productDefinition.GetProductFamily());
      }

      /// <summary>
      /// Returns the vendor ID of the product definition
      /// </summary>
      /// <param name="productDefinition">The product definition</param>
      /// <returns>Vendor ID</returns>
      public static int? GetVendorID(this IProductDefinition productDefinition)
      {
         return ((ProductPropertyIdentificationDefinitions)productDefinition?.ProductPropertyDefinitions
            ?.OfType<IProductPropertyIdentificationDefinitions>()?.SingleOrDefault())?.IdentificationDefinition.VendorId;
      }
      
      /// <summary>
      /// Returns all order codes of a given product definition.
      /// </summary>
      /// <param name="productDefinition">The product definition</param>
      /// <returns>Order codes</returns>
      public static IEnumerable<string> GetSupportedOrderCodes(this IProductDefinition productDefinition)
      {
         // Null when no order code meta info exists; throws if ProductMetaInfos itself is null.
         return productDefinition.ProductMetaInfos
            .OfType<ProductMetaInfoOrderCodes>().FirstOrDefault()?.OrderCodes;
      }

      /// <summary>
      /// Returns the CultureInfo object which is specified in the language meta info entry.
      /// </summary>
      /// <param name="productDefinition">The product definition</param>
      /// <returns>CultureInfo which is specified in the language meta info</returns>
      public static CultureInfo GetMetaInfoCultureOrDefault(this IProductDefinition productDefinition)
      {
         CultureInfo culture = null;
         try
         {
            // A missing language entry passes null to the CultureInfo constructor, which throws
            // ArgumentNullException; an unknown name throws CultureNotFoundException. Both land in
            // the catch below.
            culture = new CultureInfo(productDefinition.ProductMetaInfos.OfType<ProductMetaInfoLanguage>().FirstOrDefault()?.Language);
         }
         catch (System.Exception)
         {
            // Any failure falls back to the UI culture of the calling thread, so the result
            // depends on where it runs, not only on the device description.
            culture = CultureInfo.CurrentUICulture;
         }
         return culture;
      }

      /// <summary>
      /// Returns the two letter ISO language name.
      /// </summary>
      /// <param name="productDefinition">The product definition that provides the meta information.</param>
      /// <returns>
      /// The language which is specified in the language meta info entry, null if there is none.
      /// </returns>
      /// <remarks>This method does not throw an exception if no valid language ISO code is provided.</remarks>
      public static string GetTwoLetterIsoLanguage(this IProductDefinition productDefinition)
      {
         // Returned as stored, without validation; may be null or not a valid ISO code.
         return productDefinition.ProductMetaInfos.OfType<ProductMetaInfoLanguage>().FirstOrDefault()?.Language;
      }

      /// <summary>
      /// Returns all part numbers of a given product definition.
      /// </summary>
      /// <param name="productDefinition">The product definition</param>
      /// <returns>Part numbers</returns>
      public static IEnumerable<string> GetSupportedPartNumbers(this IProductDefinition productDefinition)
      {
         return productDefinition.ProductMetaInfos.OfType<ProductMetaInfoPartNumbers>().FirstOrDefault()?.PartNumbers;
      }

      /// <summary>
      /// Gets all module codes of a specific product definition
      /// </summary>
      /// <param name="productDefinition">Specifies the product definition which shall be used to determine the module codes</param>
      public static IEnumerable<uint> GetSupportedModuleCodes(this IProductDefinition productDefinition)
      {
         // Lazily evaluated: the module codes are read each time the sequence is enumerated.
         return ((ProductPropertyVariantDefinitions)productDefinition?.ProductPropertyDefinitions?.OfType<IProductPropertyVariantDefinitions>().SingleOrDefault())?.GetVariantDefinitions().Select(variantDefinition => variantDefinition.GetModuleCode());
      }

      /// <summary>
      /// Gets the variant specific channel definitions - as they may differ per variant.
      /// </summary>
      /// <param name="productDefinition">The product definition</param>
      /// <param name="variantDefinition">The variant definition (optional)</param>
      /// <returns>The corresponding channel definitions</returns>
      public static IReadOnlyList<IChannelDefinition> GetVariantSpecificChannelDefinitions(this IProductDefinition productDefinition, IVariantDefinition variantDefinition)
      {
         // Only the definition is null-guarded; a null ProductPropertyDefinitions throws here.
         var tmp = productDefinition?.ProductPropertyDefinitions.OfType<IProductPropertyVariantSpecificChannelDefinitions>().FirstOrDefault();
         if (tmp == null)
         {
            // Without a variant-specific property, the variant argument is ignored and the common
            // channel list is returned.
            return productDefinition.GetChannelDefinitions();
         }
         // Mutates state on the shared property object: the selected variant stays set after the
         // call and affects later reads by other callers. A null argument selects the default
         // variant.
         tmp.SelectedVariantDefinition = variantDefinition ?? productDefinition.GetDefaultVariantDefinition();
         return tmp.GetChannelDefinitions();
      }

      /// <summary>
      /// Gets all channel definitions of a specific product definition
      /// </summary>
      /// <param name="productDefinition">Specifies the product definition which shall be used to determine the channel definitions</param>
      public static IReadOnlyList<IChannelDefinition> GetChannelDefinitions(this IProductDefinition productDefinition)
      {
         // Returns an empty array, never null, when no channel property exists, unlike most
         // helpers here.
         var tmp = productDefinition?.ProductPropertyDefinitions.FirstOrDefault(d => (d is IProductPropertyChannelDefinitions)) as IProductPropertyChannelDefinitions;
         if (tmp == null)
            return new IChannelDefinition[] { };

         return tmp.GetChannelDefinitions();
      }

      /// <summary>
      /// Gets the diagnosis definitions.
      /// </summary>
      /// <param name="productDefinition">Specifies the product definition</param>
      /// <returns>The corresponding diagnosis definitions</returns>
      public static IReadOnlyList<IDiagnosisDefinition> GetDiagnosisDefinitions(this IProductDefinition productDefinition)
      {
         return productDefinition.ProductPropertyDefinitions.OfType<IProductPropertyDiagnosisDefinitions>().FirstOrDefault()?.GetDiagnosisDefinitions();
      }

      /// <summary>
      /// Gets the filed version of a product description
      /// </summary>
      /// <param name="productDefinition">Specifies the product definition which is used to determine the filed version </param>
      public static string GetProductDefinitionFileVersion(this IProductDefinition productDefinition)
      {
         if (productDefinition == null)
            return null;

         // Null for a missing definition, meta info list, data source entry or main file.
         return productDefinition.ProductMetaInfos?
            .OfType<ProductMetaInfoDataSourceFiles>().FirstOrDefault()?.MetaInfoMainDataSourceFile?.FileVersion;
      }

      /// <summary>
      /// Gets the schema version of a product description
      /// </summary>
      /// <param name="productDefinition">Specifies the product definition which is used to determine the schema version</param>
      /// <returns>The schema version of the product definition</returns>
      public static int GetProductDefinitionSchemaFileVersion(this IProductDefinition productDefinition)
      {
         // Throws if the data source meta info is missing or the schema version is not an integer
         // string; no null fallback unlike the file version getter.
         return int.Parse(productDefinition.GetProductMetaInfoDataSourceFiles().MetaInfoMainDataSourceFile.SchemaVersion);
      }

      /// <summary>
      /// Gets the ecatalogueFileVersion value as an int
      /// </summary>
      /// <param name="productDefinition">Specifies the product definition which is used to determine the ecatalogueFileVersion attribute</param>
      /// <returns>The ecatalogueFileVersion as an int</returns>
      public static int GetDeviceDescriptionFileVersion(this IProductDefinition productDefinition)
      {
         // Same value as GetProductDefinitionFileVersion, parsed to int; throws on a missing entry
         // or non-numeric text.
         return int.Parse(productDefinition.GetProductMetaInfoDataSourceFiles().MetaInfoMainDataSourceFile.FileVersion);
      }

      /// <summary>
      /// Gets the parameters of a variant or device which is specified by a product definition
      /// </summary>
      /// <param name="productDefinition">Specifies the product definition which shall be used to determine the parameters</param>
      /// <param name="variantDefinition">Specifies the variant definition which shall be used to determine the variant specific parameters</param>
      public static IReadOnlyList<IParameterDefinition> GetParameters(this IProductDefinition productDefinition, 
         IVariantDefinition variantDefinition = null)
      {
         // Only variant-specific parameter definitions are consulted; a definition without them
         // yields null, not an empty list.
         var parameterDefinitions = productDefinition?.ProductPropertyDefinitions?.OfType<IProductPropertyVariantSpecificParameterDefinitions>().FirstOrDefault();
         // Setting the selection mutates the shared property object; a null variant selects the
         // default variant.
         if (parameterDefinitions != null)
            parameterDefinitions.SelectedVariantDefinition = variantDefinition ?? productDefinition.GetDefaultVariantDefinition();

         return parameterDefinitions?.GetParameterDefinitions();
      }

      /// <summary>
      /// Returns the supported profiles of a given product definition.
      /// </summary>
      /// <param name="productDefinition">The product definition</param>
      /// <returns>A collection of supported profiles</returns>
      public static IReadOnlyList<ushort> GetSupportedProfiles(this IProductDefinition productDefinition)
      {
         return productDefinition.ProductMetaInfos.OfType<ProductMetaInfoSupportedProfiles>().FirstOrDefault()?.SupportedProfiles;
      }

      /// <summary>
      /// Retrieves the fieldbus port definitions from the product definition.
      /// </summary>
      /// <param name="productDefinition">The product definition.</param>
      /// <returns>A read-only list of fieldbus port definitions.</returns>
      public static IReadOnlyList<IFieldbusPortDefinition> GetFieldbusPortDefinitions(this IProductDefinition productDefinition)
      {
         return productDefinition.ProductPropertyDefinitions.OfType<APDDProductPropertyFieldbusPortDefinitions>().FirstOrDefault()
            ?.GetFieldbusPortDefinitions();
      }

      /// <summary>
      /// Retrieves the port definitions from the product definition.
      /// </summary>
      /// <param name="productDefinition">The product definition.</param>
      /// <returns>A read-only list of the port definitions.</returns>
      public static IReadOnlyList<IPortDefinition> GetPortDefinitions(this IProductDefinition productDefinition)
      {
         return productDefinition.ProductPropertyDefinitions.OfType<APDDProductPropertyPortDefinitions>().FirstOrDefault()
            ?.GetPortDefinitions();
      }

      /// <summary>
      /// Returns VariantDefinition that matches given orderCode
      /// </summary>
      /// <param name="productDefinition">
      /// The product definition
      /// </param>
      /// <param name="orderCode">
      /// The order code that is searched
      /// </param>
      /// <returns>
      /// Matching VariantDefinition, null otherwise
      /// </returns>
      public static IVariantDefinition GetMatchingVariantDefinition(this IProductDefinition productDefinition, string orderCode)
      {
         foreach (var variantDefinition in productDefinition.GetVariantDefinitions() ?? Enumerable.Empty<IVariantDefinition>())
         {
            // Main order code is checked before the alternatives, case-insensitively. Variants are
            // scanned in order and the first hit wins. A null main order code throws here.
            if (variantDefinition.GetOrderInformation().OrderCode.Equals(orderCode,System.StringComparison.OrdinalIgnoreCase))
            {
               return variantDefinition;
            }

            // Each iteration calls GetAlternativeOrderInformation again; a null list throws.
            for (var index = 0; index < variantDefinition.GetAlternativeOrderInformation().Count; index++)
            {
               var entry = variantDefinition.GetAlternativeOrderInformation()[index];
               if (string.Equals(orderCode, entry.OrderCode, System.StringComparison.OrdinalIgnoreCase))
               {
                  return variantDefinition;
               }
            }
         }

         return null;
      }
   }
}
