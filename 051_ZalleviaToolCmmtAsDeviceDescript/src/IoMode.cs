/*
 * Defines the two I/O mode entries, NPN with value 0 and PNP with value 1. They are created once
 * in the static constructor, which first builds the EnumDefinition and then constructs each entry
 * and appends it to the shared list.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class Enumerations
    {
        public static class IoMode
        {
            public static EnumEntry NPN { get; }
            public static EnumEntry PNP { get; }

            public static EnumDefinition Definition { get; }

#pragma warning disable S3963
            static IoMode()
#pragma warning restore S3963
   {
                var enumEntries = new System.Collections.Generic.List<Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry>();
                Definition = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumDefinition(enumEntries, 11002, "IoMode", 1, false, null);
                // Each entry is added right after it is built, keeping list order equal to value
                // order.
                NPN = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry(0, "NPN", enumEntries, Definition);
                enumEntries.Add(NPN);
                PNP = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry(1, "PNP", enumEntries, Definition);
                enumEntries.Add(PNP);
            }
        }
    }
}
