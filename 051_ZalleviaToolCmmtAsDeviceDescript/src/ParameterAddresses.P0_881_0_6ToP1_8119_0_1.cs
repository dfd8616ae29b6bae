namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    using XMLHandler.XMLInterpreterBase.Data;

    /// <summary>
    /// Class containing all parameter addresses.
    /// </summary>
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_881_0_6 => new ParameterAddress("UINT32", 0, 881, 0, 6);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_881_0_7 => new ParameterAddress("UINT32", 0, 881, 0, 7);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_881_0_8 => new ParameterAddress("UINT32", 0, 881, 0, 8);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_881_0_9 => new ParameterAddress("UINT32", 0, 881, 0, 9);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_881_0_10 => new ParameterAddress("UINT32", 0, 881, 0, 10);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_881_0_11 => new ParameterAddress("UINT32", 0, 881, 0, 11);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_881_0_12 => new ParameterAddress("UINT32", 0, 881, 0, 12);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_881_0_13 => new ParameterAddress("UINT32", 0, 881, 0, 13);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_881_0_14 => new ParameterAddress("UINT32", 0, 881, 0, 14);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_881_0_15 => new ParameterAddress("UINT32", 0, 881, 0, 15);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_881_1_0 => new ParameterAddress("UINT32", 0, 881, 1, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_881_1_1 => new ParameterAddress("UINT32", 0, 881, 1, 1);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_881_1_2 => new ParameterAddress("UINT32", 0, 881, 1, 2);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_881_1_3 => new ParameterAddress("UINT32", 0, 881, 1, 3);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_881_1_4 => new ParameterAddress("UINT32", 0, 881, 1, 4);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_881_1_5 => new ParameterAddress("UINT32", 0, 881, 1, 5);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_881_1_6 => new ParameterAddress("UINT32", 0, 881, 1, 6);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_881_1_7 => new ParameterAddress("UINT32", 0, 881, 1, 7);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_881_1_8 => new ParameterAddress("UINT32", 0, 881, 1, 8);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_881_1_9 => new ParameterAddress("UINT32", 0, 881, 1, 9);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_881_1_10 => new ParameterAddress("UINT32", 0, 881, 1, 10);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_881_1_11 => new ParameterAddress("UINT32", 0, 881, 1, 11);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_881_1_12 => new ParameterAddress("UINT32", 0, 881, 1, 12);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_881_1_13 => new ParameterAddress("UINT32", 0, 881, 1, 13);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_881_1_14 => new ParameterAddress("UINT32", 0, 881, 1, 14);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_881_1_15 => new ParameterAddress("UINT32", 0, 881, 1, 15);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_881_2_0 => new ParameterAddress("UINT32", 0, 881, 2, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_881_2_1 => new ParameterAddress("UINT32", 0, 881, 2, 1);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_881_2_2 => new ParameterAddress("UINT32", 0, 881, 2, 2);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_881_2_3 => new ParameterAddress("UINT32", 0, 881, 2, 3);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_881_2_4 => new ParameterAddress("UINT32", 0, 881, 2, 4);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_881_2_5 => new ParameterAddress("UINT32", 0, 881, 2, 5);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_881_2_6 => new ParameterAddress("UINT32", 0, 881, 2, 6);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_881_2_7 => new ParameterAddress("UINT32", 0, 881, 2, 7);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_881_2_8 => new ParameterAddress("UINT32", 0, 881, 2, 8);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_881_2_9 => new ParameterAddress("UINT32", 0, 881, 2, 9);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_881_2_10 => new ParameterAddress("UINT32", 0, 881, 2, 10);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_881_2_11 => new ParameterAddress("UINT32", 0, 881, 2, 11);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_881_2_12 => new ParameterAddress("UINT32", 0, 881, 2, 12);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_881_2_13 => new ParameterAddress("UINT32", 0, 881, 2, 13);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_881_2_14 => new ParameterAddress("UINT32", 0, 881, 2, 14);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_881_2_15 => new ParameterAddress("UINT32", 0, 881, 2, 15);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_1050_0_0 => new ParameterAddress("RteSyncMode", 0, 1050, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_1051_0_0 => new ParameterAddress("FLOAT32", 0, 1051, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_1052_0_0 => new ParameterAddress("FLOAT32", 0, 1052, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_1053_0_0 => new ParameterAddress("UINT16", 0, 1053, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_1054_0_0 => new ParameterAddress("FLOAT32", 0, 1054, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_1055_0_0 => new ParameterAddress("FLOAT32", 0, 1055, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_1056_0_0 => new ParameterAddress("UINT16", 0, 1056, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_1057_0_0 => new ParameterAddress("FLOAT32", 0, 1057, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_1058_0_0 => new ParameterAddress("FLOAT32", 0, 1058, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_1059_0_0 => new ParameterAddress("UINT16", 0, 1059, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_1060_0_0 => new ParameterAddress("UINT16", 0, 1060, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_1061_0_0 => new ParameterAddress("BOOL", 0, 1061, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_1062_0_0 => new ParameterAddress("FLOAT32", 0, 1062, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_1063_0_0 => new ParameterAddress("FLOAT32", 0, 1063, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_1770_0_0 => new ParameterAddress("UINT32", 0, 1770, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_7600_0_0 => new ParameterAddress("UINT16", 0, 7600, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_7601_0_0 => new ParameterAddress("UINT32", 0, 7601, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_7602_0_0 => new ParameterAddress("UINT08", 0, 7602, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_7603_0_0 => new ParameterAddress("CHAR", 0, 7603, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_7604_0_0 => new ParameterAddress("CHAR", 0, 7604, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_7605_0_0 => new ParameterAddress("CHAR", 0, 7605, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_7606_0_0 => new ParameterAddress("UINT16", 0, 7606, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_7607_0_0 => new ParameterAddress("UINT32", 0, 7607, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_7608_0_0 => new ParameterAddress("UINT32", 0, 7608, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_7609_0_0 => new ParameterAddress("UINT32", 0, 7609, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_43543_0_0 => new ParameterAddress("UINT32", 0, 43543, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_43544_0_0 => new ParameterAddress("UINT16", 0, 43544, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_43545_0_0 => new ParameterAddress("UINT08", 0, 43545, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_43546_0_0 => new ParameterAddress("UINT08", 0, 43546, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_43547_0_0 => new ParameterAddress("UINT08", 0, 43547, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_43548_0_0 => new ParameterAddress("BOOL", 0, 43548, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_43549_0_0 => new ParameterAddress("UINT16", 0, 43549, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_43550_0_0 => new ParameterAddress("UINT64", 0, 43550, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_44550_0_0 => new ParameterAddress("FoeStateType", 0, 44550, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_44551_0_0 => new ParameterAddress("FileType", 0, 44551, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P0_44552_0_0 => new ParameterAddress("UINT32", 0, 44552, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P1_730_0_0 => new ParameterAddress("UINT16", 1, 730, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P1_731_0_0 => new ParameterAddress("UINT16", 1, 731, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P1_732_0_0 => new ParameterAddress("C4smOpm", 1, 732, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P1_733_0_0 => new ParameterAddress("C4smOpm", 1, 733, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P1_734_0_0 => new ParameterAddress("UINT32", 1, 734, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P1_735_0_0 => new ParameterAddress("C4smState", 1, 735, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P1_736_0_0 => new ParameterAddress("C4smSubState", 1, 736, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P1_737_0_0 => new ParameterAddress("C4smSubState", 1, 737, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P1_738_0_0 => new ParameterAddress("C4smSubState", 1, 738, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P1_7851_0_0 => new ParameterAddress("coeSIUnitPositionCodes", 1, 7851, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P1_7852_0_0 => new ParameterAddress("coeSIUnitVelocityCodes", 1, 7852, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P1_7853_0_0 => new ParameterAddress("coeSIUnitAccelerationCodes", 1, 7853, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P1_7854_0_0 => new ParameterAddress("coeSIUnitJerkCodes", 1, 7854, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P1_7860_0_0 => new ParameterAddress("UINT32", 1, 7860, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P1_7861_0_0 => new ParameterAddress("UINT32", 1, 7861, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P1_7862_0_0 => new ParameterAddress("UINT32", 1, 7862, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P1_7863_0_0 => new ParameterAddress("UINT32", 1, 7863, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P1_8111_0_0 => new ParameterAddress("FLOAT32", 1, 8111, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P1_8118_0_0 => new ParameterAddress("UINT08", 1, 8118, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P1_8119_0_0 => new ParameterAddress("SINT08", 1, 8119, 0, 0);

        /// <summary>
        /// Gets parameter address.
        /// </summary>
        public static ParameterAddress P1_8119_0_1 => new ParameterAddress("SINT08", 1, 8119, 0, 1);
    }
}
