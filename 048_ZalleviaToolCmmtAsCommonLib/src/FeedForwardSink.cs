/*
 * Supplies the FeedForwardSink set of five EnumEntry values, numbered 0 to 4, and their
 * EnumDefinition. The static constructor creates the definition first, then creates each entry and
 * appends it to the shared list in value order.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System.Collections.Generic;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    public static partial class Enumerations
    {
        public static class FeedForwardSink
        {
            public static EnumEntry ffNone { get; }
            public static EnumEntry ffPosition { get; }
            public static EnumEntry ffVelocity { get; }
            public static EnumEntry ffIq { get; }
            public static EnumEntry ffId { get; }


            public static EnumDefinition Definition { get; }
            
            static FeedForwardSink()
            {
                List<EnumEntry> entryList = new List<EnumEntry>();

                // Assigned before the entries because each EnumEntry constructor receives
                // Definition; if it were assigned later, ffNone through ffId would be given null.
                Definition = new EnumDefinition(entryList, 110, "FeedForwardSink", 4, false, FileSourceEnum.SYSTEM_EXTENSION);
                
                ffNone = new EnumEntry( 0, "ffNone", entryList, Definition );
                entryList.Add( ffNone );
                
                ffPosition = new EnumEntry( 1, "ffPosition", entryList, Definition );
                entryList.Add( ffPosition );
                
                ffVelocity = new EnumEntry( 2, "ffVelocity", entryList, Definition );
                entryList.Add( ffVelocity );
                
                ffIq = new EnumEntry( 3, "ffIq", entryList, Definition );
                entryList.Add( ffIq );
                
                // ffId is the last entry, so after this step entryList holds five items and ffId
                // sits at index 4, matching its value.
                ffId = new EnumEntry( 4, "ffId", entryList, Definition );
                entryList.Add( ffId );
                
            }
    	}
    }
}
