/*
 * Builds the ComProtocolType set of three EnumEntry values and their EnumDefinition in a static
 * constructor. It follows the same create-then-append pattern as the other sets in Enumerations.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System.Collections.Generic;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    public static partial class Enumerations
    {
        public static class ComProtocolType
        {
            public static EnumEntry cptNone { get; }
            public static EnumEntry cptEtherCAT { get; }
            public static EnumEntry cptPROFINET { get; }


            public static EnumDefinition Definition { get; }
            
            static ComProtocolType()
            {
                List<EnumEntry> entryList = new List<EnumEntry>();

                // The definition is built from entryList while that list is still empty. cptNone,
                // cptEtherCAT and cptPROFINET are then appended to the same list object in value
                // order 0, 1, 2.
                Definition = new EnumDefinition(entryList, 116, "ComProtocolType", 4, false, FileSourceEnum.SYSTEM_EXTENSION);
                
                cptNone = new EnumEntry( 0, "cptNone", entryList, Definition );
                entryList.Add( cptNone );
                
                cptEtherCAT = new EnumEntry( 1, "cptEtherCAT", entryList, Definition );
                entryList.Add( cptEtherCAT );
                
                cptPROFINET = new EnumEntry( 2, "cptPROFINET", entryList, Definition );
                entryList.Add( cptPROFINET );
                
            }
    	}
    }
}
