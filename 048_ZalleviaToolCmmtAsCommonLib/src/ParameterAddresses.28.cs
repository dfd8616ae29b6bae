namespace Zallevia.Tool.CmmtAs.CommonLib
{
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

    /// <summary>
    /// Provides all parameter addresses used in the application.
    /// </summary>
    public static partial class ParameterAddresses
    {
		public static ParameterAddress P0_3132_0_0 => new ParameterAddress(dataType: "FLOAT32", driveGroup: 0, index: 3132, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_3133_0_0 => new ParameterAddress(dataType: "SINT32", driveGroup: 0, index: 3133, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_3137_0_0 => new ParameterAddress(dataType: "FLOAT32", driveGroup: 0, index: 3137, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_3138_0_0 => new ParameterAddress(dataType: "SINT32", driveGroup: 0, index: 3138, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_3142_0_0 => new ParameterAddress(dataType: "FLOAT32", driveGroup: 0, index: 3142, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_3147_0_0 => new ParameterAddress(dataType: "FLOAT32", driveGroup: 0, index: 3147, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_3148_0_0 => new ParameterAddress(dataType: "SINT32", driveGroup: 0, index: 3148, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_3152_0_0 => new ParameterAddress(dataType: "FLOAT32", driveGroup: 0, index: 3152, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_3157_0_0 => new ParameterAddress(dataType: "FLOAT32", driveGroup: 0, index: 3157, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_3162_0_0 => new ParameterAddress(dataType: "FLOAT32", driveGroup: 0, index: 3162, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_3167_0_0 => new ParameterAddress(dataType: "FLOAT32", driveGroup: 0, index: 3167, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_3172_0_0 => new ParameterAddress(dataType: "FLOAT32", driveGroup: 0, index: 3172, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_3173_0_0 => new ParameterAddress(dataType: "SINT32", driveGroup: 0, index: 3173, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_3177_0_0 => new ParameterAddress(dataType: "FLOAT32", driveGroup: 0, index: 3177, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_3178_0_0 => new ParameterAddress(dataType: "SINT32", driveGroup: 0, index: 3178, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_3180_0_0 => new ParameterAddress(dataType: "FLOAT32", driveGroup: 0, index: 3180, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_3181_0_0 => new ParameterAddress(dataType: "FLOAT32", driveGroup: 0, index: 3181, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_3182_0_0 => new ParameterAddress(dataType: "FLOAT32", driveGroup: 0, index: 3182, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_3183_0_0 => new ParameterAddress(dataType: "FLOAT32", driveGroup: 0, index: 3183, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_3184_0_0 => new ParameterAddress(dataType: "FLOAT32", driveGroup: 0, index: 3184, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_3185_0_0 => new ParameterAddress(dataType: "FLOAT32", driveGroup: 0, index: 3185, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_3186_0_0 => new ParameterAddress(dataType: "SINT32", driveGroup: 0, index: 3186, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_3187_0_0 => new ParameterAddress(dataType: "FLOAT32", driveGroup: 0, index: 3187, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_3347_0_0 => new ParameterAddress(dataType: "FLOAT32", driveGroup: 0, index: 3347, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_3352_0_0 => new ParameterAddress(dataType: "FLOAT32", driveGroup: 0, index: 3352, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_3357_0_0 => new ParameterAddress(dataType: "FLOAT32", driveGroup: 0, index: 3357, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_3367_0_0 => new ParameterAddress(dataType: "FLOAT32", driveGroup: 0, index: 3367, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_3368_0_0 => new ParameterAddress(dataType: "SINT32", driveGroup: 0, index: 3368, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_3372_0_0 => new ParameterAddress(dataType: "FLOAT32", driveGroup: 0, index: 3372, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_3373_0_0 => new ParameterAddress(dataType: "SINT32", driveGroup: 0, index: 3373, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_31220_0_0 => new ParameterAddress(dataType: "SINT32", driveGroup: 0, index: 31220, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_31221_0_0 => new ParameterAddress(dataType: "SINT32", driveGroup: 0, index: 31221, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_31222_0_0 => new ParameterAddress(dataType: "SINT32", driveGroup: 0, index: 31222, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_33310_0_0 => new ParameterAddress(dataType: "FLOAT32", driveGroup: 0, index: 33310, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_33311_0_0 => new ParameterAddress(dataType: "CHAR", driveGroup: 0, index: 33311, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_33311_0_1 => new ParameterAddress(dataType: "CHAR", driveGroup: 0, index: 33311, subIndex: 0, arrayOffset: 1);
		public static ParameterAddress P0_33312_0_0 => new ParameterAddress(dataType: "UINT16", driveGroup: 0, index: 33312, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_3030_0_0 => new ParameterAddress(dataType: "CHAR", driveGroup: 0, index: 3030, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_3030_0_1 => new ParameterAddress(dataType: "CHAR", driveGroup: 0, index: 3030, subIndex: 0, arrayOffset: 1);
		public static ParameterAddress P0_3031_0_0 => new ParameterAddress(dataType: "UINT16", driveGroup: 0, index: 3031, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_3130_0_0 => new ParameterAddress(dataType: "FLOAT32", driveGroup: 0, index: 3130, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_3131_0_0 => new ParameterAddress(dataType: "FLOAT32", driveGroup: 0, index: 3131, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_3134_0_0 => new ParameterAddress(dataType: "FLOAT32", driveGroup: 0, index: 3134, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_3135_0_0 => new ParameterAddress(dataType: "FLOAT32", driveGroup: 0, index: 3135, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_3136_0_0 => new ParameterAddress(dataType: "FLOAT32", driveGroup: 0, index: 3136, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_3139_0_0 => new ParameterAddress(dataType: "FLOAT32", driveGroup: 0, index: 3139, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_3140_0_0 => new ParameterAddress(dataType: "FLOAT32", driveGroup: 0, index: 3140, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_103800_0_0 => new ParameterAddress(dataType: "UINT32", driveGroup: 0, index: 103800, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_103801_0_0 => new ParameterAddress(dataType: "SINT32", driveGroup: 0, index: 103801, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_103802_0_0 => new ParameterAddress(dataType: "SINT64", driveGroup: 0, index: 103802, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_103803_0_0 => new ParameterAddress(dataType: "UINT32", driveGroup: 0, index: 103803, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_103804_0_0 => new ParameterAddress(dataType: "UINT32", driveGroup: 0, index: 103804, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_103805_0_0 => new ParameterAddress(dataType: "BOOL", driveGroup: 0, index: 103805, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_103806_0_0 => new ParameterAddress(dataType: "FLOAT32", driveGroup: 0, index: 103806, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_103807_0_0 => new ParameterAddress(dataType: "FLOAT32", driveGroup: 0, index: 103807, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_103808_0_0 => new ParameterAddress(dataType: "DiagnosisLevel", driveGroup: 0, index: 103808, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_103809_0_0 => new ParameterAddress(dataType: "DiagnosisOptions", driveGroup: 0, index: 103809, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_103810_0_0 => new ParameterAddress(dataType: "UINT32", driveGroup: 0, index: 103810, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_103811_0_0 => new ParameterAddress(dataType: "FLOAT32", driveGroup: 0, index: 103811, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_103812_0_0 => new ParameterAddress(dataType: "UINT32", driveGroup: 0, index: 103812, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_103815_0_0 => new ParameterAddress(dataType: "FLOAT32", driveGroup: 0, index: 103815, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_103816_0_0 => new ParameterAddress(dataType: "UINT32", driveGroup: 0, index: 103816, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_103817_0_0 => new ParameterAddress(dataType: "EncoderStates", driveGroup: 0, index: 103817, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_103818_0_0 => new ParameterAddress(dataType: "BOOL", driveGroup: 0, index: 103818, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_103819_0_0 => new ParameterAddress(dataType: "DiagnosisLevel", driveGroup: 0, index: 103819, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_103820_0_0 => new ParameterAddress(dataType: "DiagnosisOptions", driveGroup: 0, index: 103820, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_103821_0_0 => new ParameterAddress(dataType: "DiagnosisLevel", driveGroup: 0, index: 103821, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_103822_0_0 => new ParameterAddress(dataType: "DiagnosisOptions", driveGroup: 0, index: 103822, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_103823_0_0 => new ParameterAddress(dataType: "DiagnosisLevel", driveGroup: 0, index: 103823, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_103824_0_0 => new ParameterAddress(dataType: "DiagnosisOptions", driveGroup: 0, index: 103824, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_103825_0_0 => new ParameterAddress(dataType: "BOOL", driveGroup: 0, index: 103825, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_103826_0_0 => new ParameterAddress(dataType: "BOOL", driveGroup: 0, index: 103826, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_103827_0_0 => new ParameterAddress(dataType: "BOOL", driveGroup: 0, index: 103827, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_103828_0_0 => new ParameterAddress(dataType: "BOOL", driveGroup: 0, index: 103828, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_103829_0_0 => new ParameterAddress(dataType: "BOOL", driveGroup: 0, index: 103829, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_103830_0_0 => new ParameterAddress(dataType: "BOOL", driveGroup: 0, index: 103830, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_103831_0_0 => new ParameterAddress(dataType: "BOOL", driveGroup: 0, index: 103831, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_103832_0_0 => new ParameterAddress(dataType: "FLOAT32", driveGroup: 0, index: 103832, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_490_0_0 => new ParameterAddress(dataType: "FLOAT32", driveGroup: 0, index: 490, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_491_0_0 => new ParameterAddress(dataType: "FLOAT32", driveGroup: 0, index: 491, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_492_0_0 => new ParameterAddress(dataType: "FLOAT32", driveGroup: 0, index: 492, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_493_0_0 => new ParameterAddress(dataType: "FLOAT32", driveGroup: 0, index: 493, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_494_0_0 => new ParameterAddress(dataType: "FLOAT32", driveGroup: 0, index: 494, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_495_0_0 => new ParameterAddress(dataType: "FLOAT32", driveGroup: 0, index: 495, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_501_0_0 => new ParameterAddress(dataType: "DiagnosisLevel", driveGroup: 0, index: 501, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_502_0_0 => new ParameterAddress(dataType: "DiagnosisOptions", driveGroup: 0, index: 502, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_503_0_0 => new ParameterAddress(dataType: "DiagnosisLevel", driveGroup: 0, index: 503, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_504_0_0 => new ParameterAddress(dataType: "DiagnosisOptions", driveGroup: 0, index: 504, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_517_0_0 => new ParameterAddress(dataType: "DiagnosisLevel", driveGroup: 0, index: 517, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_518_0_0 => new ParameterAddress(dataType: "DiagnosisOptions", driveGroup: 0, index: 518, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_519_0_0 => new ParameterAddress(dataType: "DiagnosisLevel", driveGroup: 0, index: 519, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_4865_0_0 => new ParameterAddress(dataType: "DiagnosisLevel", driveGroup: 0, index: 4865, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_4866_0_0 => new ParameterAddress(dataType: "DiagnosisOptions", driveGroup: 0, index: 4866, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_4990_0_0 => new ParameterAddress(dataType: "FLOAT32", driveGroup: 0, index: 4990, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_4992_0_0 => new ParameterAddress(dataType: "FLOAT32", driveGroup: 0, index: 4992, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_4995_0_0 => new ParameterAddress(dataType: "BOOL", driveGroup: 0, index: 4995, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_5111_0_0 => new ParameterAddress(dataType: "DiagnosisLevel", driveGroup: 0, index: 5111, subIndex: 0, arrayOffset: 0);
		public static ParameterAddress P0_5112_0_0 => new ParameterAddress(dataType: "DiagnosisOptions", driveGroup: 0, index: 5112, subIndex: 0, arrayOffset: 0);
	}
}
