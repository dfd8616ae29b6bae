using System.Runtime.CompilerServices;

// The first commit has no assembly info for this part; these parts use its internal definition classes.
[assembly: InternalsVisibleTo("Zallevia.ProductDefinition.ApddHandling")]
[assembly: InternalsVisibleTo("Zallevia.ProductDefinition.EngpXmlHandling")]
[assembly: InternalsVisibleTo("Zallevia.ProductDefinition.InternalParametersHandling")]
[assembly: InternalsVisibleTo("Zallevia.ProductDefinition.IoddHandling")]
[assembly: InternalsVisibleTo("Zallevia.ProductDefinition.Merge")]
[assembly: InternalsVisibleTo("Zallevia.Commissioning.DataModel")]
