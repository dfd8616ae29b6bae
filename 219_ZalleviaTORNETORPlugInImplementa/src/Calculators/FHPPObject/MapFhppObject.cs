using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.FHPPObject
{

    /// <summary>
    /// Serves as common base class for mapping from display to device format resp. in the opposite direction.
    /// </summary>
    internal abstract class MapFhppObject : EnhancedFunctionCalc
    {
        protected MapFhppObject(IEditorServiceProvider serviceProvider)
            : base(serviceProvider) { }

        /// <summary>
        /// Calculates the display value of the PNU from the given device value.
        /// </summary>
        /// <param name="serviceProvider">All editor service providers given by editor sdk</param>
        /// <param name="deviceValue">Device value</param>
        /// <returns>Display value of the PNU</returns>
        public static int CalculatePnuValue(IEditorServiceProvider serviceProvider, int deviceValue)
        {
            // Bits 8–23 hold the PNU. Example: 0x123456 gives 0x1234. The top byte is ignored.
            return (deviceValue & 0x00FFFF00) >> 8;
        }

        /// <summary>
        /// Calculates the display value of the index from the given device value.
        /// </summary>
        /// <param name="serviceProvider">All editor service providers given by editor sdk</param>
        /// <param name="deviceValue">Device value</param>
        /// <returns>Display value of the index</returns>
        public static int CalculateIndexValue(IEditorServiceProvider serviceProvider, int deviceValue)
        {
            // The low byte holds the index, so 0x123456 gives 0x56.
            return deviceValue & 0x000000FF;
        }

        /// <summary>
        /// Calculates the device value of the FHPP object from the given PNU and index value.
        /// </summary>
        /// <param name="serviceProvider">All editor service providers given by editor sdk</param>
		/// <param name="pnu">PNU</param>
        /// <param name="index">Index</param>
        /// <returns>Device value</returns>
        public static decimal CalculateDeviceValue(IEditorServiceProvider serviceProvider, int pnu, int index)
		{
            // The inverse of the two extractors, valid when index is 0–255 and pnu is 0–0xFFFF.
            // The int arithmetic runs before the result is widened to decimal.
            return pnu * 256 + index;
		}
    }
   
    /// <summary>
    /// Implementation of the conversion from device to display value of the index.
    /// </summary>
    internal class MapToIndexValueFhppObject : MapFhppObject
    {
        /// <summary>
        /// Constructor of the class.
        /// </summary>
        /// <param name="serviceProvider">All editor service providers given by editor sdk</param>
        public MapToIndexValueFhppObject(IEditorServiceProvider serviceProvider)
            : base(serviceProvider) { }

        protected override int RequiredOperands { get { return 1; } }

        protected override int MaxOperands { get { return RequiredOperands; } }

        protected override string Operation { get { return "MapToIndexValueFhppObject"; } }

        /// <summary>
        /// Calculates the display value of the index from the given device value.
        /// </summary>
        /// <returns>Display value of the index</returns>
        protected override Variant Calculate()
        {
            int deviceValue = Operands[0].Var.Value.IntValue;

            // The explicit cast wraps the int index in a Variant.
            return (Zallevia.EditorSDK.Data.Variant)CalculateIndexValue(ServiceProvider, deviceValue);
        }
    }
}
