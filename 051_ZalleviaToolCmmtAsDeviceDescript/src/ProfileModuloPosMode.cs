/*
 * Defines two profile modulo-position entries, normal at value 0 and track-inside-borders at value
 * 1, both set once by the static constructor.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class Enumerations
    {
        public static class ProfileModuloPosMode
        {
            public static EnumEntry ProfileModuloPosMode_Normal { get; }
            public static EnumEntry ProfileModuloPosMode_TrackInsideBorders { get; }

            public static EnumDefinition Definition { get; }

#pragma warning disable S3963
            static ProfileModuloPosMode()
#pragma warning restore S3963
   {
                // Definition is built over the still-empty list before the entries exist, because
                // each EnumEntry constructor below takes it; the entries are then appended to that
                // same list.
                var enumEntries = new System.Collections.Generic.List<Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry>();
                Definition = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumDefinition(enumEntries, 10581, "ProfileModuloPosMode", 1, false, null);
                ProfileModuloPosMode_Normal = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry(0, "ProfileModuloPosMode_Normal", enumEntries, Definition);
                enumEntries.Add(ProfileModuloPosMode_Normal);
                ProfileModuloPosMode_TrackInsideBorders = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry(1, "ProfileModuloPosMode_TrackInsideBorders", enumEntries, Definition);
                enumEntries.Add(ProfileModuloPosMode_TrackInsideBorders);
            }
        }
    }
}
