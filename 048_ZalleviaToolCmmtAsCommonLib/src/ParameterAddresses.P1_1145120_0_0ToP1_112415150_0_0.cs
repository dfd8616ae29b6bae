namespace Zallevia.Tool.CmmtAs.CommonLib
{
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

    /// <summary>
    /// Static class for static Parameter Adresses.
    /// </summary>
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// for Paramter 1_1145120_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1145120_0_0</returns>
        public static ParameterAddress P1_1145120_0_0 => new ParameterAddress("BOOL", 1, 1145120, 0, 0);

        /// <summary>
        /// for Paramter 1_1145121_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1145121_0_0</returns>
        public static ParameterAddress P1_1145121_0_0 => new ParameterAddress("BOOL", 1, 1145121, 0, 0);

        /// <summary>
        /// for Paramter 1_1145130_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1145130_0_0</returns>
        public static ParameterAddress P1_1145130_0_0 => new ParameterAddress("BOOL", 1, 1145130, 0, 0);

        /// <summary>
        /// for Paramter 1_1145131_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1145131_0_0</returns>
        public static ParameterAddress P1_1145131_0_0 => new ParameterAddress("BOOL", 1, 1145131, 0, 0);

        /// <summary>
        /// for Paramter 1_1145140_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1145140_0_0</returns>
        public static ParameterAddress P1_1145140_0_0 => new ParameterAddress("BOOL", 1, 1145140, 0, 0);

        /// <summary>
        /// for Paramter 1_1145141_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1145141_0_0</returns>
        public static ParameterAddress P1_1145141_0_0 => new ParameterAddress("BOOL", 1, 1145141, 0, 0);

        /// <summary>
        /// for Paramter 1_1145150_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1145150_0_0</returns>
        public static ParameterAddress P1_1145150_0_0 => new ParameterAddress("BOOL", 1, 1145150, 0, 0);

        /// <summary>
        /// for Paramter 1_1145151_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1145151_0_0</returns>
        public static ParameterAddress P1_1145151_0_0 => new ParameterAddress("BOOL", 1, 1145151, 0, 0);

        /// <summary>
        /// for Paramter 1_1145990_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1145990_0_0</returns>
        public static ParameterAddress P1_1145990_0_0 => new ParameterAddress("UINT16", 1, 1145990, 0, 0);

        /// <summary>
        /// for Paramter 1_1146070_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1146070_0_0</returns>
        public static ParameterAddress P1_1146070_0_0 => new ParameterAddress("BOOL", 1, 1146070, 0, 0);

        /// <summary>
        /// for Paramter 1_1146080_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1146080_0_0</returns>
        public static ParameterAddress P1_1146080_0_0 => new ParameterAddress("BOOL", 1, 1146080, 0, 0);

        /// <summary>
        /// for Paramter 1_1146110_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1146110_0_0</returns>
        public static ParameterAddress P1_1146110_0_0 => new ParameterAddress("BOOL", 1, 1146110, 0, 0);

        /// <summary>
        /// for Paramter 1_1146120_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1146120_0_0</returns>
        public static ParameterAddress P1_1146120_0_0 => new ParameterAddress("UINT08", 1, 1146120, 0, 0);

        /// <summary>
        /// for Paramter 1_1146990_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1146990_0_0</returns>
        public static ParameterAddress P1_1146990_0_0 => new ParameterAddress("UINT16", 1, 1146990, 0, 0);

        /// <summary>
        /// for Paramter 1_1147000_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1147000_0_0</returns>
        public static ParameterAddress P1_1147000_0_0 => new ParameterAddress("BOOL", 1, 1147000, 0, 0);

        /// <summary>
        /// for Paramter 1_1147010_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1147010_0_0</returns>
        public static ParameterAddress P1_1147010_0_0 => new ParameterAddress("BOOL", 1, 1147010, 0, 0);

        /// <summary>
        /// for Paramter 1_1147020_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1147020_0_0</returns>
        public static ParameterAddress P1_1147020_0_0 => new ParameterAddress("BOOL", 1, 1147020, 0, 0);

        /// <summary>
        /// for Paramter 1_1147030_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1147030_0_0</returns>
        public static ParameterAddress P1_1147030_0_0 => new ParameterAddress("BOOL", 1, 1147030, 0, 0);

        /// <summary>
        /// for Paramter 1_1147040_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1147040_0_0</returns>
        public static ParameterAddress P1_1147040_0_0 => new ParameterAddress("BOOL", 1, 1147040, 0, 0);

        /// <summary>
        /// for Paramter 1_1147041_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1147041_0_0</returns>
        public static ParameterAddress P1_1147041_0_0 => new ParameterAddress("BOOL", 1, 1147041, 0, 0);

        /// <summary>
        /// for Paramter 1_1147050_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1147050_0_0</returns>
        public static ParameterAddress P1_1147050_0_0 => new ParameterAddress("BOOL", 1, 1147050, 0, 0);

        /// <summary>
        /// for Paramter 1_1147051_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1147051_0_0</returns>
        public static ParameterAddress P1_1147051_0_0 => new ParameterAddress("BOOL", 1, 1147051, 0, 0);

        /// <summary>
        /// for Paramter 1_1147060_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1147060_0_0</returns>
        public static ParameterAddress P1_1147060_0_0 => new ParameterAddress("BOOL", 1, 1147060, 0, 0);

        /// <summary>
        /// for Paramter 1_1147061_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1147061_0_0</returns>
        public static ParameterAddress P1_1147061_0_0 => new ParameterAddress("BOOL", 1, 1147061, 0, 0);

        /// <summary>
        /// for Paramter 1_1147070_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1147070_0_0</returns>
        public static ParameterAddress P1_1147070_0_0 => new ParameterAddress("BOOL", 1, 1147070, 0, 0);

        /// <summary>
        /// for Paramter 1_1147080_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1147080_0_0</returns>
        public static ParameterAddress P1_1147080_0_0 => new ParameterAddress("BOOL", 1, 1147080, 0, 0);

        /// <summary>
        /// for Paramter 1_1147090_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1147090_0_0</returns>
        public static ParameterAddress P1_1147090_0_0 => new ParameterAddress("BOOL", 1, 1147090, 0, 0);

        /// <summary>
        /// for Paramter 1_1147100_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1147100_0_0</returns>
        public static ParameterAddress P1_1147100_0_0 => new ParameterAddress("BOOL", 1, 1147100, 0, 0);

        /// <summary>
        /// for Paramter 1_1147110_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1147110_0_0</returns>
        public static ParameterAddress P1_1147110_0_0 => new ParameterAddress("BOOL", 1, 1147110, 0, 0);

        /// <summary>
        /// for Paramter 1_1147111_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1147111_0_0</returns>
        public static ParameterAddress P1_1147111_0_0 => new ParameterAddress("BOOL", 1, 1147111, 0, 0);

        /// <summary>
        /// for Paramter 1_1147120_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1147120_0_0</returns>
        public static ParameterAddress P1_1147120_0_0 => new ParameterAddress("BOOL", 1, 1147120, 0, 0);

        /// <summary>
        /// for Paramter 1_1147121_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1147121_0_0</returns>
        public static ParameterAddress P1_1147121_0_0 => new ParameterAddress("BOOL", 1, 1147121, 0, 0);

        /// <summary>
        /// for Paramter 1_1147130_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1147130_0_0</returns>
        public static ParameterAddress P1_1147130_0_0 => new ParameterAddress("BOOL", 1, 1147130, 0, 0);

        /// <summary>
        /// for Paramter 1_1147131_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1147131_0_0</returns>
        public static ParameterAddress P1_1147131_0_0 => new ParameterAddress("BOOL", 1, 1147131, 0, 0);

        /// <summary>
        /// for Paramter 1_1147140_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1147140_0_0</returns>
        public static ParameterAddress P1_1147140_0_0 => new ParameterAddress("BOOL", 1, 1147140, 0, 0);

        /// <summary>
        /// for Paramter 1_1147141_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1147141_0_0</returns>
        public static ParameterAddress P1_1147141_0_0 => new ParameterAddress("BOOL", 1, 1147141, 0, 0);

        /// <summary>
        /// for Paramter 1_1147150_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1147150_0_0</returns>
        public static ParameterAddress P1_1147150_0_0 => new ParameterAddress("BOOL", 1, 1147150, 0, 0);

        /// <summary>
        /// for Paramter 1_1147151_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1147151_0_0</returns>
        public static ParameterAddress P1_1147151_0_0 => new ParameterAddress("BOOL", 1, 1147151, 0, 0);

        /// <summary>
        /// for Paramter 1_1147990_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1147990_0_0</returns>
        public static ParameterAddress P1_1147990_0_0 => new ParameterAddress("UINT16", 1, 1147990, 0, 0);

        /// <summary>
        /// for Paramter 1_1148070_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1148070_0_0</returns>
        public static ParameterAddress P1_1148070_0_0 => new ParameterAddress("BOOL", 1, 1148070, 0, 0);

        /// <summary>
        /// for Paramter 1_1148080_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1148080_0_0</returns>
        public static ParameterAddress P1_1148080_0_0 => new ParameterAddress("BOOL", 1, 1148080, 0, 0);

        /// <summary>
        /// for Paramter 1_1148110_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1148110_0_0</returns>
        public static ParameterAddress P1_1148110_0_0 => new ParameterAddress("BOOL", 1, 1148110, 0, 0);

        /// <summary>
        /// for Paramter 1_1148120_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1148120_0_0</returns>
        public static ParameterAddress P1_1148120_0_0 => new ParameterAddress("UINT08", 1, 1148120, 0, 0);

        /// <summary>
        /// for Paramter 1_1148990_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1148990_0_0</returns>
        public static ParameterAddress P1_1148990_0_0 => new ParameterAddress("UINT16", 1, 1148990, 0, 0);

        /// <summary>
        /// for Paramter 1_1124900_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_1124900_0_0</returns>
        public static ParameterAddress P1_1124900_0_0 => new ParameterAddress("BOOL", 1, 1124900, 0, 0);

        /// <summary>
        /// for Paramter 1_11249010_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_11249010_0_0</returns>
        public static ParameterAddress P1_11249010_0_0 => new ParameterAddress("BOOL", 1, 11249010, 0, 0);

        /// <summary>
        /// for Paramter 1_11249020_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_11249020_0_0</returns>
        public static ParameterAddress P1_11249020_0_0 => new ParameterAddress("BOOL", 1, 11249020, 0, 0);

        /// <summary>
        /// for Paramter 1_11249030_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_11249030_0_0</returns>
        public static ParameterAddress P1_11249030_0_0 => new ParameterAddress("BOOL", 1, 11249030, 0, 0);

        /// <summary>
        /// for Paramter 1_11249050_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_11249050_0_0</returns>
        public static ParameterAddress P1_11249050_0_0 => new ParameterAddress("BOOL", 1, 11249050, 0, 0);

        /// <summary>
        /// for Paramter 1_11249060_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_11249060_0_0</returns>
        public static ParameterAddress P1_11249060_0_0 => new ParameterAddress("BOOL", 1, 11249060, 0, 0);

        /// <summary>
        /// for Paramter 1_11249070_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_11249070_0_0</returns>
        public static ParameterAddress P1_11249070_0_0 => new ParameterAddress("BOOL", 1, 11249070, 0, 0);

        /// <summary>
        /// for Paramter 1_11249080_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_11249080_0_0</returns>
        public static ParameterAddress P1_11249080_0_0 => new ParameterAddress("BOOL", 1, 11249080, 0, 0);

        /// <summary>
        /// for Paramter 1_11249110_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_11249110_0_0</returns>
        public static ParameterAddress P1_11249110_0_0 => new ParameterAddress("BOOL", 1, 11249110, 0, 0);

        /// <summary>
        /// for Paramter 1_11249120_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_11249120_0_0</returns>
        public static ParameterAddress P1_11249120_0_0 => new ParameterAddress("BOOL", 1, 11249120, 0, 0);

        /// <summary>
        /// for Paramter 1_11249130_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_11249130_0_0</returns>
        public static ParameterAddress P1_11249130_0_0 => new ParameterAddress("BOOL", 1, 11249130, 0, 0);

        /// <summary>
        /// for Paramter 1_11249990_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_11249990_0_0</returns>
        public static ParameterAddress P1_11249990_0_0 => new ParameterAddress("UINT16", 1, 11249990, 0, 0);

        /// <summary>
        /// for Paramter 1_112412000_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_112412000_0_0</returns>
        public static ParameterAddress P1_112412000_0_0 => new ParameterAddress("UINT08", 1, 112412000, 0, 0);

        /// <summary>
        /// for Paramter 1_112412080_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_112412080_0_0</returns>
        public static ParameterAddress P1_112412080_0_0 => new ParameterAddress("BOOL", 1, 112412080, 0, 0);

        /// <summary>
        /// for Paramter 1_112412090_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_112412090_0_0</returns>
        public static ParameterAddress P1_112412090_0_0 => new ParameterAddress("BOOL", 1, 112412090, 0, 0);

        /// <summary>
        /// for Paramter 1_112412100_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_112412100_0_0</returns>
        public static ParameterAddress P1_112412100_0_0 => new ParameterAddress("BOOL", 1, 112412100, 0, 0);

        /// <summary>
        /// for Paramter 1_112412110_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_112412110_0_0</returns>
        public static ParameterAddress P1_112412110_0_0 => new ParameterAddress("BOOL", 1, 112412110, 0, 0);

        /// <summary>
        /// for Paramter 1_112412130_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_112412130_0_0</returns>
        public static ParameterAddress P1_112412130_0_0 => new ParameterAddress("BOOL", 1, 112412130, 0, 0);

        /// <summary>
        /// for Paramter 1_112412140_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_112412140_0_0</returns>
        public static ParameterAddress P1_112412140_0_0 => new ParameterAddress("BOOL", 1, 112412140, 0, 0);

        /// <summary>
        /// for Paramter 1_112412150_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_112412150_0_0</returns>
        public static ParameterAddress P1_112412150_0_0 => new ParameterAddress("BOOL", 1, 112412150, 0, 0);

        /// <summary>
        /// for Paramter 1_112412990_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_112412990_0_0</returns>
        public static ParameterAddress P1_112412990_0_0 => new ParameterAddress("UINT16", 1, 112412990, 0, 0);

        /// <summary>
        /// for Paramter 1_112413000_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_112413000_0_0</returns>
        public static ParameterAddress P1_112413000_0_0 => new ParameterAddress("BOOL", 1, 112413000, 0, 0);

        /// <summary>
        /// for Paramter 1_112413010_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_112413010_0_0</returns>
        public static ParameterAddress P1_112413010_0_0 => new ParameterAddress("BOOL", 1, 112413010, 0, 0);

        /// <summary>
        /// for Paramter 1_112413020_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_112413020_0_0</returns>
        public static ParameterAddress P1_112413020_0_0 => new ParameterAddress("BOOL", 1, 112413020, 0, 0);

        /// <summary>
        /// for Paramter 1_112413040_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_112413040_0_0</returns>
        public static ParameterAddress P1_112413040_0_0 => new ParameterAddress("BOOL", 1, 112413040, 0, 0);

        /// <summary>
        /// for Paramter 1_112413050_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_112413050_0_0</returns>
        public static ParameterAddress P1_112413050_0_0 => new ParameterAddress("BOOL", 1, 112413050, 0, 0);

        /// <summary>
        /// for Paramter 1_112413060_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_112413060_0_0</returns>
        public static ParameterAddress P1_112413060_0_0 => new ParameterAddress("BOOL", 1, 112413060, 0, 0);

        /// <summary>
        /// for Paramter 1_112413070_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_112413070_0_0</returns>
        public static ParameterAddress P1_112413070_0_0 => new ParameterAddress("BOOL", 1, 112413070, 0, 0);

        /// <summary>
        /// for Paramter 1_112413080_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_112413080_0_0</returns>
        public static ParameterAddress P1_112413080_0_0 => new ParameterAddress("BOOL", 1, 112413080, 0, 0);

        /// <summary>
        /// for Paramter 1_112413090_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_112413090_0_0</returns>
        public static ParameterAddress P1_112413090_0_0 => new ParameterAddress("BOOL", 1, 112413090, 0, 0);

        /// <summary>
        /// for Paramter 1_112413100_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_112413100_0_0</returns>
        public static ParameterAddress P1_112413100_0_0 => new ParameterAddress("BOOL", 1, 112413100, 0, 0);

        /// <summary>
        /// for Paramter 1_112413110_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_112413110_0_0</returns>
        public static ParameterAddress P1_112413110_0_0 => new ParameterAddress("BOOL", 1, 112413110, 0, 0);

        /// <summary>
        /// for Paramter 1_112413120_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_112413120_0_0</returns>
        public static ParameterAddress P1_112413120_0_0 => new ParameterAddress("BOOL", 1, 112413120, 0, 0);

        /// <summary>
        /// for Paramter 1_112413130_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_112413130_0_0</returns>
        public static ParameterAddress P1_112413130_0_0 => new ParameterAddress("BOOL", 1, 112413130, 0, 0);

        /// <summary>
        /// for Paramter 1_112413140_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_112413140_0_0</returns>
        public static ParameterAddress P1_112413140_0_0 => new ParameterAddress("BOOL", 1, 112413140, 0, 0);

        /// <summary>
        /// for Paramter 1_112413150_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_112413150_0_0</returns>
        public static ParameterAddress P1_112413150_0_0 => new ParameterAddress("BOOL", 1, 112413150, 0, 0);

        /// <summary>
        /// for Paramter 1_112413990_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_112413990_0_0</returns>
        public static ParameterAddress P1_112413990_0_0 => new ParameterAddress("UINT16", 1, 112413990, 0, 0);

        /// <summary>
        /// for Paramter 1_112411000_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_112411000_0_0</returns>
        public static ParameterAddress P1_112411000_0_0 => new ParameterAddress("UINT08", 1, 112411000, 0, 0);

        /// <summary>
        /// for Paramter 1_112411080_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_112411080_0_0</returns>
        public static ParameterAddress P1_112411080_0_0 => new ParameterAddress("BOOL", 1, 112411080, 0, 0);

        /// <summary>
        /// for Paramter 1_112411090_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_112411090_0_0</returns>
        public static ParameterAddress P1_112411090_0_0 => new ParameterAddress("PDPositioningDirection", 1, 112411090, 0, 0);

        /// <summary>
        /// for Paramter 1_112411120_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_112411120_0_0</returns>
        public static ParameterAddress P1_112411120_0_0 => new ParameterAddress("BOOL", 1, 112411120, 0, 0);

        /// <summary>
        /// for Paramter 1_112411140_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_112411140_0_0</returns>
        public static ParameterAddress P1_112411140_0_0 => new ParameterAddress("BOOL", 1, 112411140, 0, 0);

        /// <summary>
        /// for Paramter 1_112411150_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_112411150_0_0</returns>
        public static ParameterAddress P1_112411150_0_0 => new ParameterAddress("BOOL", 1, 112411150, 0, 0);

        /// <summary>
        /// for Paramter 1_112411990_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_112411990_0_0</returns>
        public static ParameterAddress P1_112411990_0_0 => new ParameterAddress("UINT16", 1, 112411990, 0, 0);

        /// <summary>
        /// for Paramter 1_112414000_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_112414000_0_0</returns>
        public static ParameterAddress P1_112414000_0_0 => new ParameterAddress("BOOL", 1, 112414000, 0, 0);

        /// <summary>
        /// for Paramter 1_112414010_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_112414010_0_0</returns>
        public static ParameterAddress P1_112414010_0_0 => new ParameterAddress("BOOL", 1, 112414010, 0, 0);

        /// <summary>
        /// for Paramter 1_112414050_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_112414050_0_0</returns>
        public static ParameterAddress P1_112414050_0_0 => new ParameterAddress("BOOL", 1, 112414050, 0, 0);

        /// <summary>
        /// for Paramter 1_112414100_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_112414100_0_0</returns>
        public static ParameterAddress P1_112414100_0_0 => new ParameterAddress("BOOL", 1, 112414100, 0, 0);

        /// <summary>
        /// for Paramter 1_112414110_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_112414110_0_0</returns>
        public static ParameterAddress P1_112414110_0_0 => new ParameterAddress("BOOL", 1, 112414110, 0, 0);

        /// <summary>
        /// for Paramter 1_112414140_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_112414140_0_0</returns>
        public static ParameterAddress P1_112414140_0_0 => new ParameterAddress("BOOL", 1, 112414140, 0, 0);

        /// <summary>
        /// for Paramter 1_112414150_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_112414150_0_0</returns>
        public static ParameterAddress P1_112414150_0_0 => new ParameterAddress("BOOL", 1, 112414150, 0, 0);

        /// <summary>
        /// for Paramter 1_112414990_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_112414990_0_0</returns>
        public static ParameterAddress P1_112414990_0_0 => new ParameterAddress("UINT16", 1, 112414990, 0, 0);

        /// <summary>
        /// for Paramter 1_112415000_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_112415000_0_0</returns>
        public static ParameterAddress P1_112415000_0_0 => new ParameterAddress("UINT08", 1, 112415000, 0, 0);

        /// <summary>
        /// for Paramter 1_112415150_0_0
        /// </summary>
        /// <returns>the address for the parameter 1_112415150_0_0</returns>
        public static ParameterAddress P1_112415150_0_0 => new ParameterAddress("BOOL", 1, 112415150, 0, 0);
    }
}
