/*
 * Declares the CoolingType set, three EnumEntry values with their EnumDefinition. All are assigned
 * once in the static constructor and stay fixed afterwards, because the properties have no
 * setters.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System.Collections.Generic;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    public static partial class Enumerations
    {
        public static class CoolingType
        {
            public static EnumEntry ctNaturalConvectionCooling { get; }
            public static EnumEntry ctColdPlate { get; }
            public static EnumEntry ctFan { get; }


            public static EnumDefinition Definition { get; }
            
            /// <summary>
            /// The runtime runs this constructor once, before the first access to any member. If a
            /// constructor call here threw, every later access to CoolingType would fail with a
            /// TypeInitializationException.
            /// </summary>
            static CoolingType()
            {
                List<EnumEntry> entryList = new List<EnumEntry>();

                Definition = new EnumDefinition(entryList, 113, "CoolingType", 4, false, FileSourceEnum.SYSTEM_EXTENSION);
                
                ctNaturalConvectionCooling = new EnumEntry( 0, "ctNaturalConvectionCooling", entryList, Definition );
                entryList.Add( ctNaturalConvectionCooling );
                
                ctColdPlate = new EnumEntry( 1, "ctColdPlate", entryList, Definition );
                entryList.Add( ctColdPlate );
                
                ctFan = new EnumEntry( 2, "ctFan", entryList, Definition );
                entryList.Add( ctFan );
                
            }
    	}
    }
}
