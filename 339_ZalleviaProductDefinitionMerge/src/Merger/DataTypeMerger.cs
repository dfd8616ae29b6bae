/*
 * Merges the data type definitions of product properties by filling in the hooks of the generic
 * property merger. It pulls the definitions out of a property, builds the factory that creates
 * merged definitions, and wraps the merged results back into one property. It also orders the
 * grouped definitions so that plain data types come before enums, and enums before unions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.ProductProperties;

namespace Zallevia.ProductDefinition.Merge.Merger
{
    class DataTypeMerger : ProductPropertyMerger<IProductPropertyDataTypeDefinitions>
    {
        /// <summary>
        /// Unlike the diagnosis and dynamic parameter creator mergers, this passes the list of
        /// already merged definitions to the factory, as well as the merged properties.
        /// </summary>
        protected override PropertyDefinitions.IMergedPropertyDefinitionFactory GetMergedPropertyDefinitionFactory
        (
            IReadOnlyList<IProductProperty> mergedPropertyDefinitions,
            List<IMergedPropertyDefinition> alreadyMergedPropertyDefinitions
        )
        {
            return new MergedDataTypeDefinitionFactory(mergedPropertyDefinitions, alreadyMergedPropertyDefinitions);
        }

        protected override IProductProperty CreateMergedProductPropertyDefinition
            (IEnumerable<IMergedPropertyDefinition> mergedDefinitions)
        {
            // Cast throws InvalidCastException as soon as ToList reaches a merged definition that
            // does not implement IDataTypeDefinition.
            return new ProductPropertyDataTypeDefinitions(mergedDefinitions.Cast<IDataTypeDefinition>().ToList());
        }

        protected override IReadOnlyList<IPropertyDefinition> GetPropertyDefinitions
            (IProductProperty productPropertyDefinition)
        {
            if (productPropertyDefinition is IProductPropertyDataTypeDefinitions dataPresModelElements)
            {
                return dataPresModelElements.GetDataTypeDefinitions();
            }

            // A property of any other kind yields a new empty list rather than null, so it adds no
            // definitions.
            return new List<IPropertyDefinition>();
        }

        /// <summary>
        /// OrderBy is stable, so groups with equal rank keep their incoming order, and only the
        /// comparer's rank moves them.
        /// </summary>
        protected override IEnumerable<IGrouping<IPropertyDefinition, MergeablePropertyDefinition>>
            OrderPropertyDefinitions(IEnumerable<IGrouping<IPropertyDefinition, MergeablePropertyDefinition>>
                mergeablePropertyDefinitions) =>
            mergeablePropertyDefinitions.OrderBy(x => x.Key, new DataTypeDefinitionTypeComparer());

        class DataTypeDefinitionTypeComparer : IComparer<IPropertyDefinition>
        {
            /// <summary>
            /// Ranks each side and compares the ranks: 0 for anything that is not a data type (null
            /// included, since is returns false on null), 1 for a plain data type, 2 for an enum
            /// and 3 for a union. Union is tested first, so a definition that matches several
            /// interfaces takes the highest rank. Example: x a union and y an enum gives
            /// 3.CompareTo(2) = 1, so the union sorts after the enum.
            /// </summary>
            public int Compare(IPropertyDefinition x, IPropertyDefinition y)
            {
                var x1 = 0; 
                var y1 = 0;
                
                if (x is IUnionDataTypeDefinition) 
                    x1 = 3;
                else if (x is IEnumDataTypeDefinition) 
                    x1 = 2; 
                else if (x is IDataTypeDefinition) 
                    x1 = 1;
                
                if (y is IUnionDataTypeDefinition)
                    y1 = 3;
                else if (y is IEnumDataTypeDefinition) 
                    y1 = 2;
                else if (y is IDataTypeDefinition) 
                    y1 = 1;
                
                return x1.CompareTo(y1);
            }
        }
    }
}
