/*
 * Wraps one tool catalog entry and resolves each displayed property through a fixed fallback
 * order: a value assigned through its setter first, then the attached CatalogItemData, then its
 * main engineering component and that component's product, and lastly the plugin token. Nothing is
 * cached, so every getter re-walks its chain and replacing EngineeringData changes all derived
 * values at once. Sort keys and connectors also come from the engineering data, with the order
 * code standing in when no sort keys exist.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Zallevia.ComponentData.Contract;
using Zallevia.Tool.Contract;
using Zallevia.ToolSuite.SDK;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Hosting.Portable;

namespace Zallevia.ToolManagement
{
   [DebuggerDisplay("{CatalogPath}")]
   public class CatalogItem
   {
      /// <summary>
      /// Builds an item for a loaded plugin; the tool GUID comes from the token's metadata when it
      /// is present and otherwise stays empty.
      /// </summary>
      public CatalogItem(
         PluginToken<ITool, DeviceToolManifest> token)
      {
         Token = token;
         if (token?.PluginMetadata != null)
         {
            ToolGuid = token.PluginMetadata.ToolGuid;
         }

         // This goes into the backing field, so Description returns it ahead of any
         // engineering-data or product description until it is reassigned.
         Description = "Maintains Devices";
      }

      public CatalogItem(Guid toolGuid)
      {
         // An empty GUID is ignored and ToolGuid keeps its default; ToolGuid has no setter, so the
         // constructors are the only place it gets a value.
         if (!toolGuid.Equals(default(Guid)))
         {
            ToolGuid = toolGuid;
         }
      }

      public CatalogItem()
      {
      }

      public PluginToken<ITool, DeviceToolManifest> Token { get; set; }
      public CatalogItemData EngineeringData { get; set; }

      /// <summary>
      /// Prefers the explicitly set main component and otherwise takes the first entry of
      /// EngineeringComponents; null when neither exists or the list is empty.
      /// </summary>
      public EngineeringComponentData MainEngineeringComponent
      {
         get
         {
            var ret = EngineeringData?.MainEngineeringComponent;
            if (ret == null)
            {
               if (EngineeringData?.EngineeringComponents == null ||
                   EngineeringData.EngineeringComponents.Count <= 0)
               {
                  return null;
               }

               ret = EngineeringData.EngineeringComponents[0];
            }

            return ret;
         }
      }

      private LocalizedString _name;
      /// <summary>
      /// Fallback order is explicit name, engineering-data name, main component name, product name,
      /// then the order code converted implicitly to a LocalizedString. Names that are IsDefault
      /// are skipped at each step, so an item built only from a token still shows its token id.
      /// </summary>
      public LocalizedString Name
      {
         get
         {
            if (_name != null)
            {
               return _name;
            }

            if (EngineeringData != null)
            {
               if (!EngineeringData.Name.IsDefault)
               {
                  return EngineeringData.Name;
               }
            }

            if (MainEngineeringComponent != null)
            {
               if (!MainEngineeringComponent.Name.IsDefault)
               {
                  return MainEngineeringComponent.Name;
               }

               if (MainEngineeringComponent.Product != null)
               {
                  if (!MainEngineeringComponent.Product.Name.IsDefault)
                  {
                     return MainEngineeringComponent.Product.Name;
                  }
               }
            }

            return OrderCode;
         }

         set { _name = value; }
      }

      private string _orderCode;

      /// <summary>
      /// Each source is tried only when the previous one is null, ending at Token.Id; the result is
      /// null only when every source is missing.
      /// </summary>
      public string OrderCode
      {
         get
         {
            var ret = _orderCode;
            if (ret == null)
            {
               ret = EngineeringData?.OrderCode;
               if (ret == null)
               {
                  ret = MainEngineeringComponent?.Product?.OrderCode;
                  if (ret == null)
                  {
                     ret = Token?.Id;
                  }
               }
            }

            return ret;
         }

         set { _orderCode = value; }
      }

      private LocalizedString _description;

      /// <summary>
      /// Unlike Name, this ends with LocalizedString.Default instead of the order code, and it
      /// skips the main component's own description, consulting only that component's product.
      /// </summary>
      public LocalizedString Description
      {
         get
         {
            if (_description != null)
            {
               return _description;
            }

            if (EngineeringData != null)
            {
               if (!EngineeringData.Description.IsDefault)
               {
                  return EngineeringData.Description;
               }
            }

            if (MainEngineeringComponent?.Product != null)
            {
               if (!MainEngineeringComponent.Product.Description.IsDefault)
               {
                  return MainEngineeringComponent.Product.Description;
               }
            }

            return LocalizedString.Default;
         }

         set { _description = value; }
      }

      private string _version;

      public string Version
      {
         get
         {
            var ret = _version;
            if (ret == null)
            {
               // Token and PluginMetadata are both null-checked, so a token without metadata
               // yields null here.
               ret = Token?.PluginMetadata?.Version;
            }

            return ret;
         }
         set { _version = value; }
      }

      private LocalizedString[] _deviceTypes;

      /// <summary>
      /// There is no fallback past the engineering data, so callers may get null.
      /// </summary>
      public LocalizedString[] DeviceTypes
      {
         get
         {
            var ret = _deviceTypes;
            if (ret == null)
            {
               ret = EngineeringData?.DeviceTypes;
            }

            return ret;
         }
         set { _deviceTypes = value; }
      }

      private LocalizedString[] _subCategories;

      public LocalizedString[] Subcategories
      {
         get
         {
            var ret = _subCategories;
            if (ret == null)
            {
               ret = EngineeringData?.Subcategories;
            }

            return ret;
         }
         set { _subCategories = value; }
      }

      /// <summary>
      /// Works with GetSortKey: with no sort keys the count is 1, so the one valid index 0 maps to
      /// the order code.
      /// </summary>
      public int GetSortKeyCount()
      {
         if (EngineeringData?.SortKeys == null || EngineeringData.SortKeys.Length == 0)
         {
            // if we don't have sort keys we use orderCode as
            // default so we start with 1
            return 1;
         }

         return EngineeringData.SortKeys.Length;
      }

      /// <summary>
      /// Example: with SortKeys {"A","B"}, index 1 returns "B" and index 2 returns an empty string;
      /// with no sort keys, index 0 returns OrderCode and any other index an empty string.
      /// </summary>
      public string GetSortKey(int index)
      {
         if (EngineeringData?.SortKeys != null &&
             EngineeringData.SortKeys.Length != 0 &&
             index < EngineeringData.SortKeys.Length)
         {
            return EngineeringData.SortKeys[index];
         }

         if (index == 0)
         {
            return OrderCode;
         }

         return string.Empty;
      }

      public bool IsLocal { get; set; }
      public bool IsRemote { get; set; }
      public CatalogPath CatalogPath { get; set; }

      private string _partNumber;

      /// <summary>
      /// The "???" placeholder means this getter never returns null, even when no source has a part
      /// number.
      /// </summary>
      public string PartNumber
      {
         get => _partNumber ??
                EngineeringData?.PartNumber ??
                MainEngineeringComponent?.Product?.PartNumber ??
                "???";
         set => _partNumber = value;
      }

      /// <summary>
      /// Only ActiveHidden reads as hidden, and clearing the flag writes Inactive rather than a
      /// visible active state; the setter writes through to EngineeringData, so that must be
      /// assigned first.
      /// </summary>
      public bool IsHidden
      {
         get => EngineeringData?.State == CatalogItemState.ActiveHidden;
         set
         {
            if (value)
            {
               EngineeringData.State = CatalogItemState.ActiveHidden;
            }
            else
            {
               EngineeringData.State = CatalogItemState.Inactive;
            }
         }
      }

      private LocalizedString _vendor;

      /// <summary>
      /// Same fallback chain as Description: explicit value, engineering data, product, then
      /// LocalizedString.Default.
      /// </summary>
      public LocalizedString Vendor
      {
         get
         {
            if (_vendor != null)
            {
               return _vendor;
            }

            if (EngineeringData != null)
            {
               if (!EngineeringData.Vendor.IsDefault)
               {
                  return EngineeringData.Vendor;
               }
            }

            if (MainEngineeringComponent?.Product != null)
            {
               if (!MainEngineeringComponent.Product.Vendor.IsDefault)
               {
                  return MainEngineeringComponent.Product.Vendor;
               }
            }

            return LocalizedString.Default;
         }

         set { _vendor = value; }
      }

      public Guid ToolGuid { get; }
      public string ImageKey { get; set; }

      /// <summary>
      /// Gathers every engineering component together with its children, plus the main component,
      /// then collects connectors. For each component its own Connectors list wins and the
      /// product's list is used only when the component's is null, so the two are never combined
      /// for one component.
      /// </summary>
      public List<ConnectorData> GetConnectors()
      {
         var components = EngineeringData?.EngineeringComponents;

         var r = new List<ConnectorData>();
         var aggregateEngineeringData = components.Safe().Flatten(item => item.Children.Safe()).ToList();
         if (EngineeringData?.MainEngineeringComponent != null)
         {
            // Only the top-level component list is checked here; the main component is appended
            // when it is absent from that list.
            if (components == null || !components.Contains(EngineeringData.MainEngineeringComponent))
            {
               aggregateEngineeringData.Add(EngineeringData.MainEngineeringComponent);
            }
         }

         foreach (var component in aggregateEngineeringData)
         {
            if (component.Connectors != null)
            {
               r.AddRange(component.Connectors);
            }
            else if (component.Product?.Connectors != null)
            {
               r.AddRange(component.Product.Connectors);
            }
         }

         return r;
      }
   }
}
