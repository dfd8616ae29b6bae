/*
 * Defines four current-limit enumeration entries, each a static get-only property built once in
 * the static constructor together with the EnumDefinition that groups them. The constructor
 * creates an empty list and builds the definition over it. It then constructs each entry with that
 * list and definition and appends it, so list order matches the values 0 to 3.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class Enumerations
    {
        public static class IOLcurrentLimit
        {
            public static EnumEntry LIM_300mA_THRESHOLD_210mA { get; }
            public static EnumEntry LIM_150mA_THRESHOLD_105mA { get; }
            public static EnumEntry LIM_100mA_THRESHOLD_70mA { get; }
            public static EnumEntry LIM_75mA_THRESHOLD_53mA { get; }

            public static EnumDefinition Definition { get; }

#pragma warning disable S3963
            static IOLcurrentLimit()
#pragma warning restore S3963
   {
                var enumEntries = new System.Collections.Generic.List<Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry>();
                // Definition must be assigned before the entries because every EnumEntry
                // constructor below receives it; built later, the entries would be handed null.
                Definition = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumDefinition(enumEntries, 11001, "IOLcurrentLimit", 1, false, null);
                // Values run 0 to 3 from the entry named for 300 mA down to the one named for 75
                // mA, so a higher value here goes with a lower named limit.
                LIM_300mA_THRESHOLD_210mA = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry(0, "LIM_300mA_THRESHOLD_210mA", enumEntries, Definition);
                enumEntries.Add(LIM_300mA_THRESHOLD_210mA);
                LIM_150mA_THRESHOLD_105mA = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry(1, "LIM_150mA_THRESHOLD_105mA", enumEntries, Definition);
                enumEntries.Add(LIM_150mA_THRESHOLD_105mA);
                LIM_100mA_THRESHOLD_70mA = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry(2, "LIM_100mA_THRESHOLD_70mA", enumEntries, Definition);
                enumEntries.Add(LIM_100mA_THRESHOLD_70mA);
                LIM_75mA_THRESHOLD_53mA = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry(3, "LIM_75mA_THRESHOLD_53mA", enumEntries, Definition);
                enumEntries.Add(LIM_75mA_THRESHOLD_53mA);
            }
        }
    }
}
