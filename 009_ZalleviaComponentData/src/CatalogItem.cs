/*
 * Wraps a CatalogItemData2 record and exposes its fields as properties. Most readers fill gaps
 * from the main engineering component and its product, so one item can show a usable name, order
 * code, description, part number and vendor even when its own record leaves them unset. The record
 * is created on first use when none is supplied. GetHeader gathers these derived values into a
 * header through two overridable steps, CreateHeader and SetHeaderData.
 */
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ComponentData.Extensions;

namespace Zallevia.ComponentData
{
    public class CatalogItem
    {
        /// <summary>
        /// Backing field for Data; it stays null until the constructor, the Data setter or the
        /// first read of Data fills it.
        /// </summary>
        private CatalogItemData2 _engineeringData;

        public CatalogItem()
        {
        }

        public CatalogItem(CatalogItemData2  catalogItemData)
        {
            Data = catalogItemData;
        }

        protected CatalogItemData2  Data
        {
            // The first read with no record creates one with a fresh Guid and keeps it, so this
            // getter never returns null.
            get { return _engineeringData ?? (_engineeringData = new CatalogItemData2(Guid.NewGuid())); }
            set { _engineeringData = value; }
        }

        public CatalogItemData2 GetData()
        {
            return Data;
        }

        public Guid Id
        {
            // A null Id is not stored, so while it stays null every read returns a different new
            // Guid.
            get { return Data.Id ?? Guid.NewGuid(); }
        }

        public Guid ToolGuid
        {
            get { return Data.ToolGuid; }
            protected set { Data.ToolGuid = value; }
        }

        public ComponentActions Actions
        {
            get { return Data.Actions; }
            set { Data.Actions = value; }
        }

        public EngineeringComponentData MainEngineeringComponent
        {
            get
            {
                // The main component is found in this order: the explicit one, then the first
                // entry of EngineeringComponents, then null. With no main set and the list [A, B],
                // the result is A.
                var component = Data.MainEngineeringComponent;
                if (component == null )
                {
                    if (Data.EngineeringComponents != null && Data.EngineeringComponents.Count>0)
                    {
                        component = Data.EngineeringComponents[0];
                    } 
                    else
                    {
                        return null;
                    }

                }
                return component;
            }
        }

        public DeviceIdentification DeviceIdentification
        {
            get { return Data?.DeviceIdentification ?? DeviceIdentification.Empty ; }
        }

        public Zallevia.Common.Contract.LocalizedString Name
        {
            get
            {
                // A value counts as set when IsDefault is false. The name is taken from the first
                // set value among the item's own name, the main component's name and that
                // component's product name, then falls back to OrderCode.
                if (!Data.Name.IsDefault)
                {
                    return Data.Name;
                }

                var mainEngineeringComponent = MainEngineeringComponent;
                if (mainEngineeringComponent != null)
                {
                    if (!mainEngineeringComponent.Name.IsDefault)
                    {
                        return mainEngineeringComponent.Name;
                    }
                    if (mainEngineeringComponent.Product != null)
                    {
                        if (!mainEngineeringComponent.Product.Name.IsDefault)
                        {
                            return mainEngineeringComponent.Product.Name;
                        }
                    }
                }

                return OrderCode;
            }
            set { Data.Name = value; }
        }

        public string OrderCode
        {
            get
            {
                // Returns null when neither the record nor the main component's product has an
                // order code.
                return Data.OrderCode ?? MainEngineeringComponent?.Product?.OrderCode;
            }
            set
            {
                Data.OrderCode = value;
            }
        }

        public Zallevia.Common.Contract.LocalizedString Description
        {
            get
            {
                // Unlike Name, this skips the component's own description and ends at
                // LocalizedString.Default rather than the order code.
                if (!Data.Description.IsDefault)
                {
                    return Data.Description;
                }
                var engineeringProductData = MainEngineeringComponent?.Product;
                if (engineeringProductData != null)
                {
                    if (!engineeringProductData.Description.IsDefault)
                    {
                        return engineeringProductData.Description;
                    }
                }
                return Zallevia.Common.Contract.LocalizedString.Default;
            }
            set { Data.Description = value; }
        }

        public Zallevia.Common.Contract.LocalizedIdentifier[] DeviceTypes
        {
            get { return Data.DeviceTypes; }
            set { Data.DeviceTypes = value; }
        }

        public Zallevia.Common.Contract.LocalizedIdentifier[] Subcategories
        {
            get { return Data.Subcategories; }
            set { Data.Subcategories = value; }
        }

        public Zallevia.Common.Contract.LocalizedIdentifier[][] SubCategoryPaths
        {
            get { return Data.SubCategoryPaths; }
            set { Data.SubCategoryPaths = value; }
        }

        public int GetSortKeyCount()
        {
            // Always at least 1: with no stored sort keys, a single key exists and GetSortKey(0)
            // returns OrderCode.
            if (Data?.SortKeys == null || Data.SortKeys.Length == 0)
            {
                return 1;
            }

            return Data.SortKeys.Length;
        }

        public string GetSortKey(int index)
        {
            if (Data?.SortKeys == null || Data.SortKeys.Length == 0)
            {
                if (index == 0)
                {
                    return OrderCode;
                }

                return string.Empty;
            }

            // An index at or past the end returns an empty string instead of throwing. With keys
            // ["a","b"], index 2 gives "".
            return index < Data.SortKeys.Length ? Data.SortKeys[index] : string.Empty;
        }

        public string PartNumber
        {
            // "???" is returned when neither the record nor the product has a part number, so this
            // getter does not return null.
            get { return Data.PartNumber ?? MainEngineeringComponent?.Product?.PartNumber ?? "???"; }
            set { Data.PartNumber = value; }
        }

        public bool IsHidden
        {
            // Setting false writes Active, which replaces whatever other state the record held.
            get { return Data.State == CatalogItemState.ActiveHidden; }
            set { Data.State = value ? CatalogItemState.ActiveHidden : CatalogItemState.Active; }
        }

        public Zallevia.Common.Contract.LocalizedIdentifier Vendor
        {
            get
            {
                // A blank or whitespace Id means the vendor is unset. The fallback builds an
                // identifier from the product vendor's default value as its id, plus the localized
                // vendor text.
                if (string.IsNullOrWhiteSpace(Data.Vendor.Id) )
                {
                    var engineeringProductData = MainEngineeringComponent?.Product;
                    if (engineeringProductData != null && !engineeringProductData.Vendor.IsDefault)
                    {
                        return new Zallevia.Common.Contract.LocalizedIdentifier(
                            engineeringProductData.Vendor.DefaultValue, engineeringProductData.Vendor);
                    }

                    return new Zallevia.Common.Contract.LocalizedIdentifier(string.Empty);
                }    

                return Data.Vendor;
            }
            set { Data.Vendor = value; }
        }

        public List<ConnectorData> GetConnectors()
        {
            var mainEC = Data.MainEngineeringComponent;
            var ecs = Data.EngineeringComponents;
            var connectors = new List<ConnectorData>();
            // Collects the whole engineering component tree, children included. The explicit main
            // component is read from the record, not from the fallback property. It is appended
            // only when it is not already in the tree, so its connectors are counted once.
            var allEcs = ecs.Safe().Flatten(item => item.Children.Safe()).ToList();
            if (mainEC != null && !allEcs.Contains(mainEC))
            {
                allEcs.Add(mainEC);
            }
            foreach (var ec in allEcs)
            {
                // A component contributes its own connectors, or its product's connectors when its
                // own are null, never both.
                if (ec.Connectors != null)
                {
                    connectors.AddRange(ec.Connectors);
                }
                else if (ec.Product?.Connectors != null)
                {
                    connectors.AddRange(ec.Product.Connectors);
                }
            }
            return connectors;
        }

        public CatalogItemHeader GetHeader()
        {
            // Template method: subclasses can return a derived header type from CreateHeader and
            // add fields in SetHeaderData.
            var header = CreateHeader();
            SetHeaderData(header);
            return header;
        }

        protected virtual CatalogItemHeader CreateHeader()
        {
            return new CatalogItemHeader();
        }

        protected virtual void SetHeaderData(CatalogItemHeader header)
        {
            // Id may be a fresh Guid here when the record has none, so two headers from the same
            // item can differ in Id.
            header.Id = Id;
            header.DeviceIdentification = DeviceIdentification;
            header.Vendor = Vendor;
            header.Description = Description;
            header.OrderCode = OrderCode;
            header.PartNumber = PartNumber;
            header.DeviceTypes = DeviceTypes;
            header.Subcategories = Subcategories;
            header.SubCategoryPaths = SubCategoryPaths;
            header.State = Data?.State ?? CatalogItemState.Active;
        }
    }
}
