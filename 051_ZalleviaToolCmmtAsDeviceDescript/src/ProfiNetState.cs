/*
 * Defines five network-state entries with the sparse values 0, 10, 15, 18 and 20. They are created
 * once in the static constructor, which builds the EnumDefinition over an empty list first and
 * then constructs and appends each entry in ascending value order.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class Enumerations
    {
        public static class ProfiNetState
        {
            public static EnumEntry ProfiNetOff { get; }
            public static EnumEntry ProfiNetOnNoSync { get; }
            public static EnumEntry ProfiNetSyncError { get; }
            public static EnumEntry ProfiNetWaitingForSync { get; }
            public static EnumEntry ProfiNetOnSync { get; }

            public static EnumDefinition Definition { get; }

#pragma warning disable S3963
            static ProfiNetState()
#pragma warning restore S3963
   {
                var enumEntries = new System.Collections.Generic.List<Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry>();
                // Definition precedes the entries because each EnumEntry constructor below is
                // given it.
                Definition = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumDefinition(enumEntries, 10578, "ProfiNetState", 4, true, null);
                ProfiNetOff = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry(0, "ProfiNetOff", enumEntries, Definition);
                enumEntries.Add(ProfiNetOff);
                // Values skip from 0 to 10 and on to 15, 18 and 20, so list index and value differ
                // for every entry after the first; ProfiNetSyncError, for example, sits at index 2
                // but has value 15.
                ProfiNetOnNoSync = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry(10, "ProfiNetOnNoSync", enumEntries, Definition);
                enumEntries.Add(ProfiNetOnNoSync);
                ProfiNetSyncError = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry(15, "ProfiNetSyncError", enumEntries, Definition);
                enumEntries.Add(ProfiNetSyncError);
                ProfiNetWaitingForSync = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry(18, "ProfiNetWaitingForSync", enumEntries, Definition);
                enumEntries.Add(ProfiNetWaitingForSync);
                ProfiNetOnSync = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry(20, "ProfiNetOnSync", enumEntries, Definition);
                enumEntries.Add(ProfiNetOnSync);
            }
        }
    }
}
