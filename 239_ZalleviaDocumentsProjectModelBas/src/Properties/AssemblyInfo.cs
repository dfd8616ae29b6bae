using System.Runtime.CompilerServices;

// The component documents (138) map their properties with the internal PropertyMapper.
[assembly: InternalsVisibleTo("Zallevia.Documents.ComponentProject")]
