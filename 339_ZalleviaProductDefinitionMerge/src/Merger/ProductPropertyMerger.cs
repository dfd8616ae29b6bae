/*
 * Merges one kind of product property across several source product definitions. Merge takes the
 * property of type TDeviceProperty from each source and wraps each of its inner definitions with
 * the source id and priority. It then groups equal definitions across sources and has a subclass
 * factory turn each group into one merged definition. Subclasses supply that factory, the inner
 * definitions and the final property object, and OrderPropertyDefinitions may reorder groups
 * first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.Merge.Interfaces.Merger;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions;

namespace Zallevia.ProductDefinition.Merge.Merger
{
  internal abstract class ProductPropertyMerger<TDeviceProperty> : IProductPropertyMerger where TDeviceProperty : IProductProperty
  {
    public Type PropertyDefinitionMergeInterfaceType => typeof(TDeviceProperty);

    public IProductProperty Merge(IEnumerable<MergeableProductDefinition> productDefinitions, IReadOnlyList<IProductProperty> mergedProductPropertyDefinitions)
    {
      if (productDefinitions == null)
      {
        return null;
      }

      // Null entries are dropped, and a null or entirely null input yields null rather than an
      // empty property.
      var definitions = productDefinitions.Where(x => x != null).ToList();

      if (!definitions.Any())
      {
        return null;
      }

      // SingleOrDefault throws if one source holds more than one TDeviceProperty, and passes null
      // to GetPropertyDefinitions when it holds none. Groups keep first-appearance order: sources
      // A with p1,p2 and B with p2,p3 give groups p1 [A], p2 [A,B], p3 [B].
      var mergedProductPropertyDefinitionGroup = definitions
        .SelectMany(x => GetPropertyDefinitions(x.ProductDefinition.ProductPropertyDefinitions.SingleOrDefault(y => y is TDeviceProperty)).Select(y => new MergeablePropertyDefinition(y, x.ProductDefinition.Id, x.GetPriority(x.ProductDefinition.ProductPropertyDefinitions.SingleOrDefault(z => z is TDeviceProperty))))).ToList()
        .ToLookup(x => x.PropertyDefinition, new EqualityComparer());

      var mergeablePropertyDefinitions = new List<IMergedPropertyDefinition>();

      var ids = definitions.Select(x => x.ProductDefinition.Id).ToArray();

      // The list handed to the factory is the one filled by the loop below, so it grows as each
      // group is merged.
      var mergedPropertyDefinitionFactory = GetMergedPropertyDefinitionFactory(mergedProductPropertyDefinitions, mergeablePropertyDefinitions);

      foreach (var mergedPropertyDefinition in OrderPropertyDefinitions(mergedProductPropertyDefinitionGroup))
      {
        var mergeablePropertyDefinition = mergedPropertyDefinitionFactory.Create(mergedPropertyDefinition.ToList());
        // Every merged definition receives the ids of all non-null sources, including sources that
        // added nothing to its group.
        mergeablePropertyDefinition.UpdateMergeMetaInfo(ids);

        mergeablePropertyDefinitions.Add(mergeablePropertyDefinition);
      }

      if (mergeablePropertyDefinitions.Any())
      {
        return CreateMergedProductPropertyDefinition(mergeablePropertyDefinitions);
      }

      return null;
    }

    protected virtual IEnumerable<IGrouping<IPropertyDefinition, MergeablePropertyDefinition>> OrderPropertyDefinitions(IEnumerable<IGrouping<IPropertyDefinition, MergeablePropertyDefinition>> mergeablePropertyDefinitions)
    {
      return mergeablePropertyDefinitions;
    }

    /// <summary>
    /// Delegates to the definitions' own Equals and GetHashCode, so grouping depends on how each
    /// definition type defines equality.
    /// </summary>
    private class EqualityComparer : IEqualityComparer<IPropertyDefinition>
    {
      public bool Equals(IPropertyDefinition x, IPropertyDefinition y)
      {
        return x.Equals(y);
      }

      public int GetHashCode(IPropertyDefinition obj)
      {
        return obj.GetHashCode();
      }
    }

    protected abstract IMergedPropertyDefinitionFactory GetMergedPropertyDefinitionFactory(IReadOnlyList<IProductProperty> mergedPropertyDefinitions, List<IMergedPropertyDefinition> alreadyMergedPropertyDefinitions);

    protected abstract IProductProperty CreateMergedProductPropertyDefinition(IEnumerable<IMergedPropertyDefinition> mergedDefinitions);

    protected abstract IReadOnlyList<IPropertyDefinition> GetPropertyDefinitions(IProductProperty productPropertyDefinition);
  }
}
