using System.Runtime.CompilerServices;

// The APDD and ENGP XML merge parts derive from the internal mergers and merged definitions of this assembly.
[assembly: InternalsVisibleTo("Zallevia.ProductDefinition.Merge.ApddHandling")]
[assembly: InternalsVisibleTo("Zallevia.ProductDefinition.Merge.EngpXmlHandling")]
