/*
 * Packs and unpacks an FHPP object reference, with the PNU in bits 8-23 and the index in bits 0-7
 * of an int.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.FHPPObject {
    /// <summary>
    /// This class is a base class for the MapToIndexValueFHPPObject and 
    /// MapToPNUValueFHPPObject classes.
    /// </summary>
    public abstract class MapFHPPObject : EnhancedFunctionCalc {
        protected MapFHPPObject(IEditorServiceProvider serviceProvider)
            : base(serviceProvider) {}

        public static int CalculatePNUValue(IEditorServiceProvider serviceProvider, int deviceValue) {
            // Device value 0x12345 gives PNU 0x123 and index 0x45; bits above 23 are dropped.
            return (deviceValue & 0xFFFF00)/0x000100;
        }

        public static int CalculateIndexValue(IEditorServiceProvider serviceProvider, int deviceValue) {
            return (int) (deviceValue & 0x0000FF);
        }

        public static decimal CalculateDeviceValue(IEditorServiceProvider serviceProvider, int pnu, int index) {
            // The index must stay within 0-255, or it spills into the PNU bits.
            return (pnu*0x000100) + index;
        }
    }
}
