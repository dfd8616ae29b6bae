namespace Zallevia.Tool.CmmtAs.CommonLib
{
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

    /// <summary>
    /// Class that contains the addresses of the parameters used in tool.
    /// </summary>
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// Gets address of 112411_0_0.
        /// </summary>
        public static ParameterAddress P0_112411_0_0 => 
            new ParameterAddress("FLOAT32", 0, 112411, 0, 0);

        /// <summary>
        /// Gets address of 112412_0_0.
        /// </summary>
        public static ParameterAddress P0_112412_0_0 => 
            new ParameterAddress("UINT32", 0, 112412, 0, 0);

        /// <summary>
        /// Gets address of 112413_0_0.
        /// </summary>
        public static ParameterAddress P0_112413_0_0 => 
            new ParameterAddress("FLOAT32", 0, 112413, 0, 0);

        /// <summary>
        /// Gets address of 112414_0_0.
        /// </summary>
        public static ParameterAddress P0_112414_0_0 => 
            new ParameterAddress("SINT32", 0, 112414, 0, 0);

        /// <summary>
        /// Gets address of 112415_0_0.
        /// </summary>
        public static ParameterAddress P0_112415_0_0 => 
            new ParameterAddress("FLOAT32", 0, 112415, 0, 0);

        /// <summary>
        /// Gets address of 112416_0_0.
        /// </summary>
        public static ParameterAddress P0_112416_0_0 => 
            new ParameterAddress("UINT32", 0, 112416, 0, 0);

        /// <summary>
        /// Gets address of 112417_0_0.
        /// </summary>
        public static ParameterAddress P0_112417_0_0 => 
            new ParameterAddress("FLOAT32", 0, 112417, 0, 0);

        /// <summary>
        /// Gets address of 112418_0_0.
        /// </summary>
        public static ParameterAddress P0_112418_0_0 => 
            new ParameterAddress("SINT32", 0, 112418, 0, 0);

        /// <summary>
        /// Gets address of 112419_0_0.
        /// </summary>
        public static ParameterAddress P0_112419_0_0 => 
            new ParameterAddress("FLOAT32", 0, 112419, 0, 0);

        /// <summary>
        /// Gets address of 112420_0_0.
        /// </summary>
        public static ParameterAddress P0_112420_0_0 => 
            new ParameterAddress("UINT32", 0, 112420, 0, 0);

        /// <summary>
        /// Gets address of 112421_0_0.
        /// </summary>
        public static ParameterAddress P0_112421_0_0 => 
            new ParameterAddress("FLOAT32", 0, 112421, 0, 0);

        /// <summary>
        /// Gets address of 112422_0_0.
        /// </summary>
        public static ParameterAddress P0_112422_0_0 => 
            new ParameterAddress("SINT32", 0, 112422, 0, 0);

        /// <summary>
        /// Gets address of 112423_0_0.
        /// </summary>
        public static ParameterAddress P0_112423_0_0 => 
            new ParameterAddress("FLOAT32", 0, 112423, 0, 0);

        /// <summary>
        /// Gets address of 112424_0_0.
        /// </summary>
        public static ParameterAddress P0_112424_0_0 => 
            new ParameterAddress("UINT32", 0, 112424, 0, 0);

        /// <summary>
        /// Gets address of 112425_0_0.
        /// </summary>
        public static ParameterAddress P0_112425_0_0 => 
            new ParameterAddress("FLOAT32", 0, 112425, 0, 0);

        /// <summary>
        /// Gets address of 112426_0_0.
        /// </summary>
        public static ParameterAddress P0_112426_0_0 => 
            new ParameterAddress("SINT32", 0, 112426, 0, 0);

        /// <summary>
        /// Gets address of 112427_0_0.
        /// </summary>
        public static ParameterAddress P0_112427_0_0 => 
            new ParameterAddress("FLOAT32", 0, 112427, 0, 0);

        /// <summary>
        /// Gets address of 112428_0_0.
        /// </summary>
        public static ParameterAddress P0_112428_0_0 => 
            new ParameterAddress("UINT32", 0, 112428, 0, 0);

        /// <summary>
        /// Gets address of 112429_0_0.
        /// </summary>
        public static ParameterAddress P0_112429_0_0 => 
            new ParameterAddress("FLOAT32", 0, 112429, 0, 0);

        /// <summary>
        /// Gets address of 112430_0_0.
        /// </summary>
        public static ParameterAddress P0_112430_0_0 => 
            new ParameterAddress("SINT32", 0, 112430, 0, 0);

        /// <summary>
        /// Gets address of 112431_0_0.
        /// </summary>
        public static ParameterAddress P0_112431_0_0 => 
            new ParameterAddress("FLOAT32", 0, 112431, 0, 0);

        /// <summary>
        /// Gets address of 112432_0_0.
        /// </summary>
        public static ParameterAddress P0_112432_0_0 => 
            new ParameterAddress("UINT32", 0, 112432, 0, 0);

        /// <summary>
        /// Gets address of 112433_0_0.
        /// </summary>
        public static ParameterAddress P0_112433_0_0 => 
            new ParameterAddress("FLOAT32", 0, 112433, 0, 0);

        /// <summary>
        /// Gets address of 112434_0_0.
        /// </summary>
        public static ParameterAddress P0_112434_0_0 => 
            new ParameterAddress("SINT32", 0, 112434, 0, 0);

        /// <summary>
        /// Gets address of 112435_0_0.
        /// </summary>
        public static ParameterAddress P0_112435_0_0 => 
            new ParameterAddress("FLOAT32", 0, 112435, 0, 0);

        /// <summary>
        /// Gets address of 112436_0_0.
        /// </summary>
        public static ParameterAddress P0_112436_0_0 => 
            new ParameterAddress("UINT32", 0, 112436, 0, 0);

        /// <summary>
        /// Gets address of 112437_0_0.
        /// </summary>
        public static ParameterAddress P0_112437_0_0 => 
            new ParameterAddress("FLOAT32", 0, 112437, 0, 0);

        /// <summary>
        /// Gets address of 112438_0_0.
        /// </summary>
        public static ParameterAddress P0_112438_0_0 => 
            new ParameterAddress("SINT32", 0, 112438, 0, 0);

        /// <summary>
        /// Gets address of 112439_0_0.
        /// </summary>
        public static ParameterAddress P0_112439_0_0 => 
            new ParameterAddress("FLOAT32", 0, 112439, 0, 0);

        /// <summary>
        /// Gets address of 112440_0_0.
        /// </summary>
        public static ParameterAddress P0_112440_0_0 => 
            new ParameterAddress("UINT32", 0, 112440, 0, 0);

        /// <summary>
        /// Gets address of 112441_0_0.
        /// </summary>
        public static ParameterAddress P0_112441_0_0 => 
            new ParameterAddress("FLOAT32", 0, 112441, 0, 0);

        /// <summary>
        /// Gets address of 112442_0_0.
        /// </summary>
        public static ParameterAddress P0_112442_0_0 => 
            new ParameterAddress("SINT32", 0, 112442, 0, 0);

        /// <summary>
        /// Gets address of 112443_0_0.
        /// </summary>
        public static ParameterAddress P0_112443_0_0 => 
            new ParameterAddress("FLOAT32", 0, 112443, 0, 0);

        /// <summary>
        /// Gets address of 112446_0_0.
        /// </summary>
        public static ParameterAddress P0_112446_0_0 => 
            new ParameterAddress("DiagnosisLevel", 0, 112446, 0, 0);

        /// <summary>
        /// Gets address of 112447_0_0.
        /// </summary>
        public static ParameterAddress P0_112447_0_0 => 
            new ParameterAddress("DiagnosisOptions", 0, 112447, 0, 0);

        /// <summary>
        /// Gets address of 112448_0_0.
        /// </summary>
        public static ParameterAddress P0_112448_0_0 => 
            new ParameterAddress("BOOL", 0, 112448, 0, 0);

        /// <summary>
        /// Gets address of 209_0_0.
        /// </summary>
        public static ParameterAddress P0_209_0_0 => 
            new ParameterAddress("UINT32", 0, 209, 0, 0);

        /// <summary>
        /// Gets address of 209_0_1.
        /// </summary>
        public static ParameterAddress P0_209_0_1 => 
            new ParameterAddress("UINT32", 0, 209, 0, 1);

        /// <summary>
        /// Gets address of 209_0_2.
        /// </summary>
        public static ParameterAddress P0_209_0_2 => 
            new ParameterAddress("UINT32", 0, 209, 0, 2);

        /// <summary>
        /// Gets address of 209_0_3.
        /// </summary>
        public static ParameterAddress P0_209_0_3 => 
            new ParameterAddress("UINT32", 0, 209, 0, 3);

        /// <summary>
        /// Gets address of 209_1_0.
        /// </summary>
        public static ParameterAddress P0_209_1_0 => 
            new ParameterAddress("UINT32", 0, 209, 1, 0);

        /// <summary>
        /// Gets address of 209_1_1.
        /// </summary>
        public static ParameterAddress P0_209_1_1 => 
            new ParameterAddress("UINT32", 0, 209, 1, 1);

        /// <summary>
        /// Gets address of 209_1_2.
        /// </summary>
        public static ParameterAddress P0_209_1_2 => 
            new ParameterAddress("UINT32", 0, 209, 1, 2);

        /// <summary>
        /// Gets address of 209_1_3.
        /// </summary>
        public static ParameterAddress P0_209_1_3 => 
            new ParameterAddress("UINT32", 0, 209, 1, 3);

        /// <summary>
        /// Gets address of 2011_0_0.
        /// </summary>
        public static ParameterAddress P0_2011_0_0 => 
            new ParameterAddress("FLOAT32", 0, 2011, 0, 0);

        /// <summary>
        /// Gets address of 2011_1_0.
        /// </summary>
        public static ParameterAddress P0_2011_1_0 => 
            new ParameterAddress("FLOAT32", 0, 2011, 1, 0);

        /// <summary>
        /// Gets address of 2012_0_0.
        /// </summary>
        public static ParameterAddress P0_2012_0_0 => 
            new ParameterAddress("FLOAT32", 0, 2012, 0, 0);

        /// <summary>
        /// Gets address of 2012_1_0.
        /// </summary>
        public static ParameterAddress P0_2012_1_0 => 
            new ParameterAddress("FLOAT32", 0, 2012, 1, 0);

        /// <summary>
        /// Gets address of 2013_0_0.
        /// </summary>
        public static ParameterAddress P0_2013_0_0 => 
            new ParameterAddress("FLOAT32", 0, 2013, 0, 0);

        /// <summary>
        /// Gets address of 2013_1_0.
        /// </summary>
        public static ParameterAddress P0_2013_1_0 => 
            new ParameterAddress("FLOAT32", 0, 2013, 1, 0);

        /// <summary>
        /// Gets address of 900_0_0.
        /// </summary>
        public static ParameterAddress P0_900_0_0 => 
            new ParameterAddress("CHAR", 0, 900, 0, 0);

        /// <summary>
        /// Gets address of 900_0_1.
        /// </summary>
        public static ParameterAddress P0_900_0_1 => 
            new ParameterAddress("CHAR", 0, 900, 0, 1);

        /// <summary>
        /// Gets address of 900_0_2.
        /// </summary>
        public static ParameterAddress P0_900_0_2 => 
            new ParameterAddress("CHAR", 0, 900, 0, 2);

        /// <summary>
        /// Gets address of 900_0_3.
        /// </summary>
        public static ParameterAddress P0_900_0_3 => 
            new ParameterAddress("CHAR", 0, 900, 0, 3);

        /// <summary>
        /// Gets address of 900_0_4.
        /// </summary>
        public static ParameterAddress P0_900_0_4 => 
            new ParameterAddress("CHAR", 0, 900, 0, 4);

        /// <summary>
        /// Gets address of 900_0_5.
        /// </summary>
        public static ParameterAddress P0_900_0_5 => 
            new ParameterAddress("CHAR", 0, 900, 0, 5);

        /// <summary>
        /// Gets address of 900_0_6.
        /// </summary>
        public static ParameterAddress P0_900_0_6 => 
            new ParameterAddress("CHAR", 0, 900, 0, 6);

        /// <summary>
        /// Gets address of 900_0_7.
        /// </summary>
        public static ParameterAddress P0_900_0_7 => 
            new ParameterAddress("CHAR", 0, 900, 0, 7);

        /// <summary>
        /// Gets address of 900_0_8.
        /// </summary>
        public static ParameterAddress P0_900_0_8 => 
            new ParameterAddress("CHAR", 0, 900, 0, 8);

        /// <summary>
        /// Gets address of 900_0_9.
        /// </summary>
        public static ParameterAddress P0_900_0_9 => 
            new ParameterAddress("CHAR", 0, 900, 0, 9);

        /// <summary>
        /// Gets address of 900_0_10.
        /// </summary>
        public static ParameterAddress P0_900_0_10 => 
            new ParameterAddress("CHAR", 0, 900, 0, 10);

        /// <summary>
        /// Gets address of 900_0_11.
        /// </summary>
        public static ParameterAddress P0_900_0_11 => 
            new ParameterAddress("CHAR", 0, 900, 0, 11);

        /// <summary>
        /// Gets address of 900_0_12.
        /// </summary>
        public static ParameterAddress P0_900_0_12 => 
            new ParameterAddress("CHAR", 0, 900, 0, 12);

        /// <summary>
        /// Gets address of 900_0_13.
        /// </summary>
        public static ParameterAddress P0_900_0_13 => 
            new ParameterAddress("CHAR", 0, 900, 0, 13);

        /// <summary>
        /// Gets address of 900_0_14.
        /// </summary>
        public static ParameterAddress P0_900_0_14 => 
            new ParameterAddress("CHAR", 0, 900, 0, 14);

        /// <summary>
        /// Gets address of 900_0_15.
        /// </summary>
        public static ParameterAddress P0_900_0_15 => 
            new ParameterAddress("CHAR", 0, 900, 0, 15);

        /// <summary>
        /// Gets address of 900_0_16.
        /// </summary>
        public static ParameterAddress P0_900_0_16 => 
            new ParameterAddress("CHAR", 0, 900, 0, 16);

        /// <summary>
        /// Gets address of 900_0_17.
        /// </summary>
        public static ParameterAddress P0_900_0_17 => 
            new ParameterAddress("CHAR", 0, 900, 0, 17);

        /// <summary>
        /// Gets address of 900_0_18.
        /// </summary>
        public static ParameterAddress P0_900_0_18 => 
            new ParameterAddress("CHAR", 0, 900, 0, 18);

        /// <summary>
        /// Gets address of 900_0_19.
        /// </summary>
        public static ParameterAddress P0_900_0_19 => 
            new ParameterAddress("CHAR", 0, 900, 0, 19);

        /// <summary>
        /// Gets address of 900_0_20.
        /// </summary>
        public static ParameterAddress P0_900_0_20 => 
            new ParameterAddress("CHAR", 0, 900, 0, 20);

        /// <summary>
        /// Gets address of 900_0_21.
        /// </summary>
        public static ParameterAddress P0_900_0_21 => 
            new ParameterAddress("CHAR", 0, 900, 0, 21);

        /// <summary>
        /// Gets address of 900_0_22.
        /// </summary>
        public static ParameterAddress P0_900_0_22 => 
            new ParameterAddress("CHAR", 0, 900, 0, 22);

        /// <summary>
        /// Gets address of 900_0_23.
        /// </summary>
        public static ParameterAddress P0_900_0_23 => 
            new ParameterAddress("CHAR", 0, 900, 0, 23);

        /// <summary>
        /// Gets address of 900_0_24.
        /// </summary>
        public static ParameterAddress P0_900_0_24 => 
            new ParameterAddress("CHAR", 0, 900, 0, 24);

        /// <summary>
        /// Gets address of 900_0_25.
        /// </summary>
        public static ParameterAddress P0_900_0_25 => 
            new ParameterAddress("CHAR", 0, 900, 0, 25);

        /// <summary>
        /// Gets address of 900_0_26.
        /// </summary>
        public static ParameterAddress P0_900_0_26 => 
            new ParameterAddress("CHAR", 0, 900, 0, 26);

        /// <summary>
        /// Gets address of 900_0_27.
        /// </summary>
        public static ParameterAddress P0_900_0_27 => 
            new ParameterAddress("CHAR", 0, 900, 0, 27);

        /// <summary>
        /// Gets address of 900_0_28.
        /// </summary>
        public static ParameterAddress P0_900_0_28 => 
            new ParameterAddress("CHAR", 0, 900, 0, 28);

        /// <summary>
        /// Gets address of 900_0_29.
        /// </summary>
        public static ParameterAddress P0_900_0_29 => 
            new ParameterAddress("CHAR", 0, 900, 0, 29);

        /// <summary>
        /// Gets address of 900_0_30.
        /// </summary>
        public static ParameterAddress P0_900_0_30 => 
            new ParameterAddress("CHAR", 0, 900, 0, 30);

        /// <summary>
        /// Gets address of 900_0_31.
        /// </summary>
        public static ParameterAddress P0_900_0_31 => 
            new ParameterAddress("CHAR", 0, 900, 0, 31);

        /// <summary>
        /// Gets address of 900_0_32.
        /// </summary>
        public static ParameterAddress P0_900_0_32 => 
            new ParameterAddress("CHAR", 0, 900, 0, 32);

        /// <summary>
        /// Gets address of 900_0_33.
        /// </summary>
        public static ParameterAddress P0_900_0_33 => 
            new ParameterAddress("CHAR", 0, 900, 0, 33);

        /// <summary>
        /// Gets address of 900_0_34.
        /// </summary>
        public static ParameterAddress P0_900_0_34 => 
            new ParameterAddress("CHAR", 0, 900, 0, 34);

        /// <summary>
        /// Gets address of 900_0_35.
        /// </summary>
        public static ParameterAddress P0_900_0_35 => 
            new ParameterAddress("CHAR", 0, 900, 0, 35);

        /// <summary>
        /// Gets address of 900_0_36.
        /// </summary>
        public static ParameterAddress P0_900_0_36 => 
            new ParameterAddress("CHAR", 0, 900, 0, 36);

        /// <summary>
        /// Gets address of 900_0_37.
        /// </summary>
        public static ParameterAddress P0_900_0_37 => 
            new ParameterAddress("CHAR", 0, 900, 0, 37);

        /// <summary>
        /// Gets address of 900_0_38.
        /// </summary>
        public static ParameterAddress P0_900_0_38 => 
            new ParameterAddress("CHAR", 0, 900, 0, 38);

        /// <summary>
        /// Gets address of 900_0_39.
        /// </summary>
        public static ParameterAddress P0_900_0_39 => 
            new ParameterAddress("CHAR", 0, 900, 0, 39);

        /// <summary>
        /// Gets address of 900_0_40.
        /// </summary>
        public static ParameterAddress P0_900_0_40 => 
            new ParameterAddress("CHAR", 0, 900, 0, 40);

        /// <summary>
        /// Gets address of 901_0_0.
        /// </summary>
        public static ParameterAddress P0_901_0_0 => 
            new ParameterAddress("CHAR", 0, 901, 0, 0);

        /// <summary>
        /// Gets address of 901_0_1.
        /// </summary>
        public static ParameterAddress P0_901_0_1 => 
            new ParameterAddress("CHAR", 0, 901, 0, 1);

        /// <summary>
        /// Gets address of 901_0_2.
        /// </summary>
        public static ParameterAddress P0_901_0_2 => 
            new ParameterAddress("CHAR", 0, 901, 0, 2);

        /// <summary>
        /// Gets address of 901_0_3.
        /// </summary>
        public static ParameterAddress P0_901_0_3 => 
            new ParameterAddress("CHAR", 0, 901, 0, 3);

        /// <summary>
        /// Gets address of 901_0_4.
        /// </summary>
        public static ParameterAddress P0_901_0_4 => 
            new ParameterAddress("CHAR", 0, 901, 0, 4);

        /// <summary>
        /// Gets address of 901_0_5.
        /// </summary>
        public static ParameterAddress P0_901_0_5 => 
            new ParameterAddress("CHAR", 0, 901, 0, 5);

        /// <summary>
        /// Gets address of 901_0_6.
        /// </summary>
        public static ParameterAddress P0_901_0_6 => 
            new ParameterAddress("CHAR", 0, 901, 0, 6);

        /// <summary>
        /// Gets address of 901_0_7.
        /// </summary>
        public static ParameterAddress P0_901_0_7 => 
            new ParameterAddress("CHAR", 0, 901, 0, 7);

        /// <summary>
        /// Gets address of 901_0_8.
        /// </summary>
        public static ParameterAddress P0_901_0_8 => 
            new ParameterAddress("CHAR", 0, 901, 0, 8);
    }
}
