/*
 * Declares static properties, each building a ParameterAddress from a data-type string and four
 * integers; every property name spells those integers in the same order they are passed. Because
 * each getter is expression-bodied, every read constructs a new object rather than returning a
 * shared one.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// These four UINT32 entries share the first three integers and differ only in the last
        /// one, which runs from 60 to 63.
        /// </summary>
        public static ParameterAddress P1_11280043_0_60 => new ParameterAddress("UINT32", 1, 11280043, 0, 60);

        public static ParameterAddress P1_11280043_0_61 => new ParameterAddress("UINT32", 1, 11280043, 0, 61);

        public static ParameterAddress P1_11280043_0_62 => new ParameterAddress("UINT32", 1, 11280043, 0, 62);

        public static ParameterAddress P1_11280043_0_63 => new ParameterAddress("UINT32", 1, 11280043, 0, 63);

        /// <summary>
        /// These four UINT16 entries instead step the third integer from 11280060 to 11280063, with
        /// both trailing integers zero.
        /// </summary>
        public static ParameterAddress P1_11280060_0_0 => new ParameterAddress("UINT16", 1, 11280060, 0, 0);

        public static ParameterAddress P1_11280061_0_0 => new ParameterAddress("UINT16", 1, 11280061, 0, 0);

        public static ParameterAddress P1_11280062_0_0 => new ParameterAddress("UINT16", 1, 11280062, 0, 0);

        public static ParameterAddress P1_11280063_0_0 => new ParameterAddress("UINT16", 1, 11280063, 0, 0);

        public static ParameterAddress P1_11280502_0_0 => new ParameterAddress("FLOAT32", 1, 11280502, 0, 0);

        /// <summary>
        /// This is the only SINT64 entry here; its neighbours are FLOAT32.
        /// </summary>
        public static ParameterAddress P1_11280604_0_0 => new ParameterAddress("SINT64", 1, 11280604, 0, 0);

        public static ParameterAddress P1_11280605_0_0 => new ParameterAddress("FLOAT32", 1, 11280605, 0, 0);

        public static ParameterAddress P1_11280606_0_0 => new ParameterAddress("FLOAT32", 1, 11280606, 0, 0);

        public static ParameterAddress P1_11280607_0_0 => new ParameterAddress("FLOAT32", 1, 11280607, 0, 0);

        /// <summary>
        /// These three CHAR entries share the nine-digit third integer and step the last integer
        /// through 0, 1 and 2.
        /// </summary>
        public static ParameterAddress P1_112800017_0_0 => new ParameterAddress("CHAR", 1, 112800017, 0, 0);

        public static ParameterAddress P1_112800017_0_1 => new ParameterAddress("CHAR", 1, 112800017, 0, 1);

        public static ParameterAddress P1_112800017_0_2 => new ParameterAddress("CHAR", 1, 112800017, 0, 2);
    }
}
