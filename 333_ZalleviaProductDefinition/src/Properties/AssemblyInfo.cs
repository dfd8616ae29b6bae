using System.Runtime.CompilerServices;

// These parts use the internal definition classes of this assembly.
[assembly: InternalsVisibleTo("Zallevia.ProductDefinition.ApddHandling")]
[assembly: InternalsVisibleTo("Zallevia.ProductDefinition.EngpXmlHandling")]
[assembly: InternalsVisibleTo("Zallevia.ProductDefinition.InternalParametersHandling")]
[assembly: InternalsVisibleTo("Zallevia.ProductDefinition.IoddHandling")]
[assembly: InternalsVisibleTo("Zallevia.ProductDefinition.Merge")]
[assembly: InternalsVisibleTo("Zallevia.Commissioning.DataModel")]
