/*
 * Holds the ComHardwareType set: three EnumEntry values, 0 to 2, and their shared EnumDefinition.
 * The static constructor creates them all, and they can be read only through get-only static
 * properties.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System.Collections.Generic;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    public static partial class Enumerations
    {
        public static class ComHardwareType
        {
            public static EnumEntry chtNone { get; }
            public static EnumEntry chtZynq { get; }
            public static EnumEntry chtERTEC { get; }


            public static EnumDefinition Definition { get; }
            
            static ComHardwareType()
            {
                List<EnumEntry> entryList = new List<EnumEntry>();

                Definition = new EnumDefinition(entryList, 115, "ComHardwareType", 4, false, FileSourceEnum.SYSTEM_EXTENSION);
                
                // Every entry gets the same entryList and Definition and is added to the list
                // right after it is constructed, so an entry's position in entryList equals its
                // value: chtNone 0, chtZynq 1, chtERTEC 2.
                chtNone = new EnumEntry( 0, "chtNone", entryList, Definition );
                entryList.Add( chtNone );
                
                chtZynq = new EnumEntry( 1, "chtZynq", entryList, Definition );
                entryList.Add( chtZynq );
                
                chtERTEC = new EnumEntry( 2, "chtERTEC", entryList, Definition );
                entryList.Add( chtERTEC );
                
            }
    	}
    }
}
