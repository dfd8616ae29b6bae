/*
 * Rebuilds a catalog of nested paths by passing every path element through a mapping function;
 * ToUICatalog maps each element to its UI text. The outer dictionary maps a node path to that
 * node's children, keyed by full path, with the catalog item for a leaf or null for a sub-node.
 * Transform walks every stored entry, creates a node for each proper prefix of its path, links
 * each prefix into the node before it, then files the entry under its parent node, renaming it if
 * the mapped path collides.
 */
using Antlr.Runtime.Misc;
using Zallevia.Common.Contract;
using Zallevia.ToolSuite.Core.Data;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ToolSuite.Core.Managers.Catalog
{
    /// <summary>
    /// This class is a helper class to manage the catalog entries of software modules.
    /// The dictionary is structured in a nested tree way. Each catalog entry of a software module is getting stored with its entire path.
    /// </summary>
    public class Catalog : Dictionary<CatalogPath, Dictionary<CatalogPath, SuiteCatalogItem>>
    {
        public Catalog ToUICatalog()
        {
            return Transform(e => e.Text.UIValue);
        }

        public Catalog Transform(Func<LocalizedIdentifier,LocalizedIdentifier> transformElementFunc = null)
        {
            Catalog transformedCatalog = new Catalog();

            foreach (var nodeDictionary in Values)
            {
                foreach (var node in nodeDictionary)
                {
                    CatalogPath path = node.Key;
                    SuiteCatalogItem catalogEntry = node.Value;

                    // Starts from the empty path, which becomes the parent node when the entry
                    // path has a single element.
                    CatalogPath buffer = new CatalogPath();
                    CatalogPath actualParentCatalogPath = null;
                    Dictionary<CatalogPath, SuiteCatalogItem> dictionary = (Dictionary<CatalogPath, SuiteCatalogItem>) null;

                    // Handles every element but the last; for A/B/C this creates nodes A and A/B,
                    // and adds A/B as a null child of A.
                    for (int i = 0; i < path.Elements.Length - 1; i++)
                    {
                        buffer = buffer.Append(transformElementFunc.Invoke(path.Elements[i]));

                        if (!transformedCatalog.TryGetValue(buffer, out dictionary))
                        {
                            dictionary = new Dictionary<CatalogPath, SuiteCatalogItem>();
                            transformedCatalog.Add(buffer, dictionary);
                        }

                        // The first prefix has no preceding node, so it is only created here, not
                        // linked into a parent.
                        if (actualParentCatalogPath != (CatalogPath)null)
                        {
                            Dictionary<CatalogPath, SuiteCatalogItem> parentDictionary = transformedCatalog[actualParentCatalogPath];

                            if (!parentDictionary.ContainsKey(buffer))
                            {
                                parentDictionary.Add(buffer, (SuiteCatalogItem) null);
                            }
                        }

                        actualParentCatalogPath = buffer;
                    }

                    // For a single-element path the loop never runs; its entry goes to the node of
                    // the empty path.
                    if (dictionary == null && !transformedCatalog.TryGetValue(buffer, out dictionary))
                    {
                        dictionary = new Dictionary<CatalogPath, SuiteCatalogItem>();
                        transformedCatalog.Add(buffer, dictionary);
                    }

                    LocalizedIdentifier entryName = transformElementFunc.Invoke(path.LastElement);
                    CatalogPath finalPath = buffer.Append(entryName);

                    // An item never overwrites: any key already present, even a null placeholder,
                    // forces a suffix. If A/Motor and A/Drive both map to A/X, the second becomes
                    // A/X_1 and a third A/X_2, with the id, default text and every translation
                    // suffixed alike.
                    if (catalogEntry != null)
                    {
                        int counter = 1;

                        while (dictionary.ContainsKey(finalPath))
                        {
                            string newId = $"{entryName.Id}_{counter}";
                            string newDefaultValue = $"{entryName.Text.DefaultValue}_{counter}";
                            var newTranslatedValues = entryName.Text.GetTranslations().Select(t => (t.Language, $"{t.Translation}_{counter}")).ToArray();
                            finalPath = buffer.Append(new LocalizedIdentifier(newId, new LocalizedString(newDefaultValue, newTranslatedValues)));
                            counter++;
                        }

                        dictionary.Add(finalPath, catalogEntry);
                    }
                    else if (!dictionary.ContainsKey(finalPath))
                    {
                        dictionary.Add(finalPath, (SuiteCatalogItem) null);
                    }
                }
            }

            return transformedCatalog;
        }
    }
}
