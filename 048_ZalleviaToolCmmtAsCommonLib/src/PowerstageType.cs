/*
 * Provides the PowerstageType set, ptServo, ptStepper and ptBLDC with values 0, 1 and 2, and their
 * EnumDefinition. The static constructor sets them all once.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System.Collections.Generic;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    public static partial class Enumerations
    {
        public static class PowerstageType
        {
            public static EnumEntry ptServo { get; }
            public static EnumEntry ptStepper { get; }
            public static EnumEntry ptBLDC { get; }


            public static EnumDefinition Definition { get; }
            
            static PowerstageType()
            {
                List<EnumEntry> entryList = new List<EnumEntry>();

                // Definition comes first because the entries below take it as a constructor
                // argument. The other arguments here are fixed constants and the still-empty
                // entryList, which receives the three entries afterwards.
                Definition = new EnumDefinition(entryList, 114, "PowerstageType", 4, false, FileSourceEnum.SYSTEM_EXTENSION);
                
                ptServo = new EnumEntry( 0, "ptServo", entryList, Definition );
                entryList.Add( ptServo );
                
                ptStepper = new EnumEntry( 1, "ptStepper", entryList, Definition );
                entryList.Add( ptStepper );
                
                ptBLDC = new EnumEntry( 2, "ptBLDC", entryList, Definition );
                entryList.Add( ptBLDC );
                
            }
    	}
    }
}
