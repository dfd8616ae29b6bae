/*
 * Declares the internal contract for loading an IODD from a stream, adding extra language streams,
 * and reading back the parsed device and unit definitions.
 */
using System.IO;
using Zallevia.ProductDefinition.IoddHandling.IODD_generic;

namespace Zallevia.ProductDefinition.IoddHandling
{
    internal interface I_IODDLoader
    {
        void LoadIODD(Stream ioddStream);
        void LoadAdditionalLanguage(Stream langStream);
        IODevice GetIODevice();
        IODDStandardUnitDefinitionsT GetUnits();
    }
}
