/*
 * Defines AmSources as a closed set of three EnumEntry values and one EnumDefinition. They are
 * exposed through static get-only properties that the static constructor fills once, before the
 * class is first used.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System.Collections.Generic;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    public static partial class Enumerations
    {
        public static class AmSources
        {
            public static EnumEntry AmPrimaryEncoder { get; }
            public static EnumEntry AmSecondaryEncoder { get; }
            public static EnumEntry AmObserver { get; }


            public static EnumDefinition Definition { get; }
            
            static AmSources()
            {
                List<EnumEntry> entryList = new List<EnumEntry>();

                // Definition must be assigned before any entry, because each EnumEntry constructor
                // takes it as an argument; reversing the order would pass null. entryList is still
                // empty at this point and gains the entries one by one below.
                Definition = new EnumDefinition(entryList, 111, "AmSources", 4, false, FileSourceEnum.SYSTEM_EXTENSION);
                
                AmPrimaryEncoder = new EnumEntry( 0, "AmPrimaryEncoder", entryList, Definition );
                entryList.Add( AmPrimaryEncoder );
                
                AmSecondaryEncoder = new EnumEntry( 1, "AmSecondaryEncoder", entryList, Definition );
                entryList.Add( AmSecondaryEncoder );
                
                AmObserver = new EnumEntry( 2, "AmObserver", entryList, Definition );
                entryList.Add( AmObserver );
                
            }
    	}
    }
}
