namespace Zallevia.Tool.CmmtAs.CommonLib
{
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

    /// <summary>
    /// Defines the <see cref="ParameterAddresses" />.
    /// </summary>
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// Gets the P0_11295001_0_46.
        /// </summary>
        public static ParameterAddress P0_11295001_0_46 => new ParameterAddress("CHAR", 0, 11295001, 0, 46);

        /// <summary>
        /// Gets the P0_11295001_0_47.
        /// </summary>
        public static ParameterAddress P0_11295001_0_47 => new ParameterAddress("CHAR", 0, 11295001, 0, 47);

        /// <summary>
        /// Gets the P0_11295001_0_48.
        /// </summary>
        public static ParameterAddress P0_11295001_0_48 => new ParameterAddress("CHAR", 0, 11295001, 0, 48);

        /// <summary>
        /// Gets the P0_11295001_0_49.
        /// </summary>
        public static ParameterAddress P0_11295001_0_49 => new ParameterAddress("CHAR", 0, 11295001, 0, 49);

        /// <summary>
        /// Gets the P0_11295001_0_50.
        /// </summary>
        public static ParameterAddress P0_11295001_0_50 => new ParameterAddress("CHAR", 0, 11295001, 0, 50);

        /// <summary>
        /// Gets the P0_11295001_0_51.
        /// </summary>
        public static ParameterAddress P0_11295001_0_51 => new ParameterAddress("CHAR", 0, 11295001, 0, 51);

        /// <summary>
        /// Gets the P0_11295001_0_52.
        /// </summary>
        public static ParameterAddress P0_11295001_0_52 => new ParameterAddress("CHAR", 0, 11295001, 0, 52);

        /// <summary>
        /// Gets the P0_11295001_0_53.
        /// </summary>
        public static ParameterAddress P0_11295001_0_53 => new ParameterAddress("CHAR", 0, 11295001, 0, 53);

        /// <summary>
        /// Gets the P0_11295001_0_54.
        /// </summary>
        public static ParameterAddress P0_11295001_0_54 => new ParameterAddress("CHAR", 0, 11295001, 0, 54);

        /// <summary>
        /// Gets the P0_11295001_0_55.
        /// </summary>
        public static ParameterAddress P0_11295001_0_55 => new ParameterAddress("CHAR", 0, 11295001, 0, 55);

        /// <summary>
        /// Gets the P0_11295001_0_56.
        /// </summary>
        public static ParameterAddress P0_11295001_0_56 => new ParameterAddress("CHAR", 0, 11295001, 0, 56);

        /// <summary>
        /// Gets the P0_11295001_0_57.
        /// </summary>
        public static ParameterAddress P0_11295001_0_57 => new ParameterAddress("CHAR", 0, 11295001, 0, 57);

        /// <summary>
        /// Gets the P0_11295001_0_58.
        /// </summary>
        public static ParameterAddress P0_11295001_0_58 => new ParameterAddress("CHAR", 0, 11295001, 0, 58);

        /// <summary>
        /// Gets the P0_11295001_0_59.
        /// </summary>
        public static ParameterAddress P0_11295001_0_59 => new ParameterAddress("CHAR", 0, 11295001, 0, 59);

        /// <summary>
        /// Gets the P0_11295001_0_60.
        /// </summary>
        public static ParameterAddress P0_11295001_0_60 => new ParameterAddress("CHAR", 0, 11295001, 0, 60);

        /// <summary>
        /// Gets the P0_11295001_0_61.
        /// </summary>
        public static ParameterAddress P0_11295001_0_61 => new ParameterAddress("CHAR", 0, 11295001, 0, 61);

        /// <summary>
        /// Gets the P0_11295001_0_62.
        /// </summary>
        public static ParameterAddress P0_11295001_0_62 => new ParameterAddress("CHAR", 0, 11295001, 0, 62);

        /// <summary>
        /// Gets the P0_11295001_0_63.
        /// </summary>
        public static ParameterAddress P0_11295001_0_63 => new ParameterAddress("CHAR", 0, 11295001, 0, 63);

        /// <summary>
        /// Gets the P0_11295001_0_64.
        /// </summary>
        public static ParameterAddress P0_11295001_0_64 => new ParameterAddress("CHAR", 0, 11295001, 0, 64);

        /// <summary>
        /// Gets the P0_11295001_0_65.
        /// </summary>
        public static ParameterAddress P0_11295001_0_65 => new ParameterAddress("CHAR", 0, 11295001, 0, 65);

        /// <summary>
        /// Gets the P0_11295001_0_66.
        /// </summary>
        public static ParameterAddress P0_11295001_0_66 => new ParameterAddress("CHAR", 0, 11295001, 0, 66);

        /// <summary>
        /// Gets the P0_11295001_0_67.
        /// </summary>
        public static ParameterAddress P0_11295001_0_67 => new ParameterAddress("CHAR", 0, 11295001, 0, 67);

        /// <summary>
        /// Gets the P0_11295001_0_68.
        /// </summary>
        public static ParameterAddress P0_11295001_0_68 => new ParameterAddress("CHAR", 0, 11295001, 0, 68);

        /// <summary>
        /// Gets the P0_11295001_0_69.
        /// </summary>
        public static ParameterAddress P0_11295001_0_69 => new ParameterAddress("CHAR", 0, 11295001, 0, 69);

        /// <summary>
        /// Gets the P0_11295001_0_70.
        /// </summary>
        public static ParameterAddress P0_11295001_0_70 => new ParameterAddress("CHAR", 0, 11295001, 0, 70);

        /// <summary>
        /// Gets the P0_11295001_0_71.
        /// </summary>
        public static ParameterAddress P0_11295001_0_71 => new ParameterAddress("CHAR", 0, 11295001, 0, 71);

        /// <summary>
        /// Gets the P0_11295001_0_72.
        /// </summary>
        public static ParameterAddress P0_11295001_0_72 => new ParameterAddress("CHAR", 0, 11295001, 0, 72);

        /// <summary>
        /// Gets the P0_11295001_0_73.
        /// </summary>
        public static ParameterAddress P0_11295001_0_73 => new ParameterAddress("CHAR", 0, 11295001, 0, 73);

        /// <summary>
        /// Gets the P0_11295001_0_74.
        /// </summary>
        public static ParameterAddress P0_11295001_0_74 => new ParameterAddress("CHAR", 0, 11295001, 0, 74);

        /// <summary>
        /// Gets the P0_11295001_0_75.
        /// </summary>
        public static ParameterAddress P0_11295001_0_75 => new ParameterAddress("CHAR", 0, 11295001, 0, 75);

        /// <summary>
        /// Gets the P0_11295001_0_76.
        /// </summary>
        public static ParameterAddress P0_11295001_0_76 => new ParameterAddress("CHAR", 0, 11295001, 0, 76);

        /// <summary>
        /// Gets the P0_11295001_0_77.
        /// </summary>
        public static ParameterAddress P0_11295001_0_77 => new ParameterAddress("CHAR", 0, 11295001, 0, 77);

        /// <summary>
        /// Gets the P0_11295001_0_78.
        /// </summary>
        public static ParameterAddress P0_11295001_0_78 => new ParameterAddress("CHAR", 0, 11295001, 0, 78);

        /// <summary>
        /// Gets the P0_11295001_0_79.
        /// </summary>
        public static ParameterAddress P0_11295001_0_79 => new ParameterAddress("CHAR", 0, 11295001, 0, 79);

        /// <summary>
        /// Gets the P0_11295001_0_80.
        /// </summary>
        public static ParameterAddress P0_11295001_0_80 => new ParameterAddress("CHAR", 0, 11295001, 0, 80);

        /// <summary>
        /// Gets the P0_11295001_0_81.
        /// </summary>
        public static ParameterAddress P0_11295001_0_81 => new ParameterAddress("CHAR", 0, 11295001, 0, 81);

        /// <summary>
        /// Gets the P0_11295001_0_82.
        /// </summary>
        public static ParameterAddress P0_11295001_0_82 => new ParameterAddress("CHAR", 0, 11295001, 0, 82);

        /// <summary>
        /// Gets the P0_11295001_0_83.
        /// </summary>
        public static ParameterAddress P0_11295001_0_83 => new ParameterAddress("CHAR", 0, 11295001, 0, 83);

        /// <summary>
        /// Gets the P0_11295001_0_84.
        /// </summary>
        public static ParameterAddress P0_11295001_0_84 => new ParameterAddress("CHAR", 0, 11295001, 0, 84);

        /// <summary>
        /// Gets the P0_11295001_0_85.
        /// </summary>
        public static ParameterAddress P0_11295001_0_85 => new ParameterAddress("CHAR", 0, 11295001, 0, 85);

        /// <summary>
        /// Gets the P0_11295001_0_86.
        /// </summary>
        public static ParameterAddress P0_11295001_0_86 => new ParameterAddress("CHAR", 0, 11295001, 0, 86);

        /// <summary>
        /// Gets the P0_11295001_0_87.
        /// </summary>
        public static ParameterAddress P0_11295001_0_87 => new ParameterAddress("CHAR", 0, 11295001, 0, 87);

        /// <summary>
        /// Gets the P0_11295001_0_88.
        /// </summary>
        public static ParameterAddress P0_11295001_0_88 => new ParameterAddress("CHAR", 0, 11295001, 0, 88);

        /// <summary>
        /// Gets the P0_11295001_0_89.
        /// </summary>
        public static ParameterAddress P0_11295001_0_89 => new ParameterAddress("CHAR", 0, 11295001, 0, 89);

        /// <summary>
        /// Gets the P0_11295001_0_90.
        /// </summary>
        public static ParameterAddress P0_11295001_0_90 => new ParameterAddress("CHAR", 0, 11295001, 0, 90);

        /// <summary>
        /// Gets the P0_11295001_0_91.
        /// </summary>
        public static ParameterAddress P0_11295001_0_91 => new ParameterAddress("CHAR", 0, 11295001, 0, 91);

        /// <summary>
        /// Gets the P0_11295001_0_92.
        /// </summary>
        public static ParameterAddress P0_11295001_0_92 => new ParameterAddress("CHAR", 0, 11295001, 0, 92);

        /// <summary>
        /// Gets the P0_11295001_0_93.
        /// </summary>
        public static ParameterAddress P0_11295001_0_93 => new ParameterAddress("CHAR", 0, 11295001, 0, 93);

        /// <summary>
        /// Gets the P0_11295001_0_94.
        /// </summary>
        public static ParameterAddress P0_11295001_0_94 => new ParameterAddress("CHAR", 0, 11295001, 0, 94);

        /// <summary>
        /// Gets the P0_11295001_0_95.
        /// </summary>
        public static ParameterAddress P0_11295001_0_95 => new ParameterAddress("CHAR", 0, 11295001, 0, 95);

        /// <summary>
        /// Gets the P0_11295001_0_96.
        /// </summary>
        public static ParameterAddress P0_11295001_0_96 => new ParameterAddress("CHAR", 0, 11295001, 0, 96);

        /// <summary>
        /// Gets the P0_11295001_0_97.
        /// </summary>
        public static ParameterAddress P0_11295001_0_97 => new ParameterAddress("CHAR", 0, 11295001, 0, 97);

        /// <summary>
        /// Gets the P0_11295001_0_98.
        /// </summary>
        public static ParameterAddress P0_11295001_0_98 => new ParameterAddress("CHAR", 0, 11295001, 0, 98);

        /// <summary>
        /// Gets the P0_11295001_0_99.
        /// </summary>
        public static ParameterAddress P0_11295001_0_99 => new ParameterAddress("CHAR", 0, 11295001, 0, 99);

        /// <summary>
        /// Gets the P0_11295001_0_100.
        /// </summary>
        public static ParameterAddress P0_11295001_0_100 => new ParameterAddress("CHAR", 0, 11295001, 0, 100);

        /// <summary>
        /// Gets the P0_11295001_0_101.
        /// </summary>
        public static ParameterAddress P0_11295001_0_101 => new ParameterAddress("CHAR", 0, 11295001, 0, 101);

        /// <summary>
        /// Gets the P0_11295001_0_102.
        /// </summary>
        public static ParameterAddress P0_11295001_0_102 => new ParameterAddress("CHAR", 0, 11295001, 0, 102);

        /// <summary>
        /// Gets the P0_11295001_0_103.
        /// </summary>
        public static ParameterAddress P0_11295001_0_103 => new ParameterAddress("CHAR", 0, 11295001, 0, 103);

        /// <summary>
        /// Gets the P0_11295001_0_104.
        /// </summary>
        public static ParameterAddress P0_11295001_0_104 => new ParameterAddress("CHAR", 0, 11295001, 0, 104);

        /// <summary>
        /// Gets the P0_11295001_0_105.
        /// </summary>
        public static ParameterAddress P0_11295001_0_105 => new ParameterAddress("CHAR", 0, 11295001, 0, 105);

        /// <summary>
        /// Gets the P0_11295001_0_106.
        /// </summary>
        public static ParameterAddress P0_11295001_0_106 => new ParameterAddress("CHAR", 0, 11295001, 0, 106);

        /// <summary>
        /// Gets the P0_11295001_0_107.
        /// </summary>
        public static ParameterAddress P0_11295001_0_107 => new ParameterAddress("CHAR", 0, 11295001, 0, 107);

        /// <summary>
        /// Gets the P0_11295001_0_108.
        /// </summary>
        public static ParameterAddress P0_11295001_0_108 => new ParameterAddress("CHAR", 0, 11295001, 0, 108);

        /// <summary>
        /// Gets the P0_11295001_0_109.
        /// </summary>
        public static ParameterAddress P0_11295001_0_109 => new ParameterAddress("CHAR", 0, 11295001, 0, 109);

        /// <summary>
        /// Gets the P0_11295001_0_110.
        /// </summary>
        public static ParameterAddress P0_11295001_0_110 => new ParameterAddress("CHAR", 0, 11295001, 0, 110);

        /// <summary>
        /// Gets the P0_11295001_0_111.
        /// </summary>
        public static ParameterAddress P0_11295001_0_111 => new ParameterAddress("CHAR", 0, 11295001, 0, 111);

        /// <summary>
        /// Gets the P0_11295001_0_112.
        /// </summary>
        public static ParameterAddress P0_11295001_0_112 => new ParameterAddress("CHAR", 0, 11295001, 0, 112);

        /// <summary>
        /// Gets the P0_11295001_0_113.
        /// </summary>
        public static ParameterAddress P0_11295001_0_113 => new ParameterAddress("CHAR", 0, 11295001, 0, 113);

        /// <summary>
        /// Gets the P0_11295001_0_114.
        /// </summary>
        public static ParameterAddress P0_11295001_0_114 => new ParameterAddress("CHAR", 0, 11295001, 0, 114);

        /// <summary>
        /// Gets the P0_11295001_0_115.
        /// </summary>
        public static ParameterAddress P0_11295001_0_115 => new ParameterAddress("CHAR", 0, 11295001, 0, 115);

        /// <summary>
        /// Gets the P0_11295001_0_116.
        /// </summary>
        public static ParameterAddress P0_11295001_0_116 => new ParameterAddress("CHAR", 0, 11295001, 0, 116);

        /// <summary>
        /// Gets the P0_11295001_0_117.
        /// </summary>
        public static ParameterAddress P0_11295001_0_117 => new ParameterAddress("CHAR", 0, 11295001, 0, 117);

        /// <summary>
        /// Gets the P0_11295001_0_118.
        /// </summary>
        public static ParameterAddress P0_11295001_0_118 => new ParameterAddress("CHAR", 0, 11295001, 0, 118);

        /// <summary>
        /// Gets the P0_11295001_0_119.
        /// </summary>
        public static ParameterAddress P0_11295001_0_119 => new ParameterAddress("CHAR", 0, 11295001, 0, 119);

        /// <summary>
        /// Gets the P0_11295001_0_120.
        /// </summary>
        public static ParameterAddress P0_11295001_0_120 => new ParameterAddress("CHAR", 0, 11295001, 0, 120);

        /// <summary>
        /// Gets the P0_11295001_0_121.
        /// </summary>
        public static ParameterAddress P0_11295001_0_121 => new ParameterAddress("CHAR", 0, 11295001, 0, 121);

        /// <summary>
        /// Gets the P0_11295001_0_122.
        /// </summary>
        public static ParameterAddress P0_11295001_0_122 => new ParameterAddress("CHAR", 0, 11295001, 0, 122);

        /// <summary>
        /// Gets the P0_11295001_0_123.
        /// </summary>
        public static ParameterAddress P0_11295001_0_123 => new ParameterAddress("CHAR", 0, 11295001, 0, 123);

        /// <summary>
        /// Gets the P0_11295001_0_124.
        /// </summary>
        public static ParameterAddress P0_11295001_0_124 => new ParameterAddress("CHAR", 0, 11295001, 0, 124);

        /// <summary>
        /// Gets the P0_11295001_0_125.
        /// </summary>
        public static ParameterAddress P0_11295001_0_125 => new ParameterAddress("CHAR", 0, 11295001, 0, 125);

        /// <summary>
        /// Gets the P0_11295001_0_126.
        /// </summary>
        public static ParameterAddress P0_11295001_0_126 => new ParameterAddress("CHAR", 0, 11295001, 0, 126);

        /// <summary>
        /// Gets the P0_11295001_0_127.
        /// </summary>
        public static ParameterAddress P0_11295001_0_127 => new ParameterAddress("CHAR", 0, 11295001, 0, 127);

        /// <summary>
        /// Gets the P0_11295001_0_128.
        /// </summary>
        public static ParameterAddress P0_11295001_0_128 => new ParameterAddress("CHAR", 0, 11295001, 0, 128);

        /// <summary>
        /// Gets the P0_11295001_0_129.
        /// </summary>
        public static ParameterAddress P0_11295001_0_129 => new ParameterAddress("CHAR", 0, 11295001, 0, 129);

        /// <summary>
        /// Gets the P0_11295001_0_130.
        /// </summary>
        public static ParameterAddress P0_11295001_0_130 => new ParameterAddress("CHAR", 0, 11295001, 0, 130);

        /// <summary>
        /// Gets the P0_11295001_0_131.
        /// </summary>
        public static ParameterAddress P0_11295001_0_131 => new ParameterAddress("CHAR", 0, 11295001, 0, 131);

        /// <summary>
        /// Gets the P0_11295001_0_132.
        /// </summary>
        public static ParameterAddress P0_11295001_0_132 => new ParameterAddress("CHAR", 0, 11295001, 0, 132);

        /// <summary>
        /// Gets the P0_11295001_0_133.
        /// </summary>
        public static ParameterAddress P0_11295001_0_133 => new ParameterAddress("CHAR", 0, 11295001, 0, 133);

        /// <summary>
        /// Gets the P0_11295001_0_134.
        /// </summary>
        public static ParameterAddress P0_11295001_0_134 => new ParameterAddress("CHAR", 0, 11295001, 0, 134);

        /// <summary>
        /// Gets the P0_11295001_0_135.
        /// </summary>
        public static ParameterAddress P0_11295001_0_135 => new ParameterAddress("CHAR", 0, 11295001, 0, 135);

        /// <summary>
        /// Gets the P0_11295001_0_136.
        /// </summary>
        public static ParameterAddress P0_11295001_0_136 => new ParameterAddress("CHAR", 0, 11295001, 0, 136);

        /// <summary>
        /// Gets the P0_11295001_0_137.
        /// </summary>
        public static ParameterAddress P0_11295001_0_137 => new ParameterAddress("CHAR", 0, 11295001, 0, 137);

        /// <summary>
        /// Gets the P0_11295001_0_138.
        /// </summary>
        public static ParameterAddress P0_11295001_0_138 => new ParameterAddress("CHAR", 0, 11295001, 0, 138);

        /// <summary>
        /// Gets the P0_11295001_0_139.
        /// </summary>
        public static ParameterAddress P0_11295001_0_139 => new ParameterAddress("CHAR", 0, 11295001, 0, 139);

        /// <summary>
        /// Gets the P0_11295001_0_140.
        /// </summary>
        public static ParameterAddress P0_11295001_0_140 => new ParameterAddress("CHAR", 0, 11295001, 0, 140);

        /// <summary>
        /// Gets the P0_11295001_0_141.
        /// </summary>
        public static ParameterAddress P0_11295001_0_141 => new ParameterAddress("CHAR", 0, 11295001, 0, 141);

        /// <summary>
        /// Gets the P0_11295001_0_142.
        /// </summary>
        public static ParameterAddress P0_11295001_0_142 => new ParameterAddress("CHAR", 0, 11295001, 0, 142);

        /// <summary>
        /// Gets the P0_11295001_0_143.
        /// </summary>
        public static ParameterAddress P0_11295001_0_143 => new ParameterAddress("CHAR", 0, 11295001, 0, 143);
    }
}
