using System.Runtime.CompilerServices;

// The first commit has no assembly info for this part; the APDD and ENGP XML merge parts derive from its
// internal mergers and merged definitions.
[assembly: InternalsVisibleTo("Zallevia.ProductDefinition.Merge.ApddHandling")]
[assembly: InternalsVisibleTo("Zallevia.ProductDefinition.Merge.EngpXmlHandling")]
