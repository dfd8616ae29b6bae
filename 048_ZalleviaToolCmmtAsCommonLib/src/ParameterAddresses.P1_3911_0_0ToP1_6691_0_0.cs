/*
 * Exposes a set of static, read-only properties, each of which returns a newly constructed
 * ParameterAddress built from one constant string and four constant integers. No state is shared
 * or cached, since every getter is a single constructor call. Reads can therefore happen in any
 * order and any number of times. Each property name spells out its four integers in argument order
 * as P{first}_{second}_{third}_{fourth}. In this file the first integer is always 1 and the third
 * is always 0, while the second varies widely. The fourth integer is nonzero only in the indexed
 * groups at 1155 to 1158 and 11591 to 11594.
 */
namespace Zallevia.Tool.CmmtAs.CommonLib
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// Every property follows the same pattern: the getter passes a constant string and the
        /// integers spelled out in its own name to the ParameterAddress constructor. Here the name
        /// splits at the underscores into 1, 3911, 0 and 0, which are exactly the four integer
        /// arguments in order, with BOOL as the string. When adding or renaming an entry, keep the
        /// name and the arguments in step, because nothing in the code checks that they agree.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_3911_0_0
        {
            get
            {
                // A new object is constructed on every read and none is stored. Two reads of the
                // same property therefore get separate results, and a change made to one returned
                // object cannot reach a later read.
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("BOOL", 1, 3911, 0, 0);
            }
        }

        /// <summary>
        /// This entry and the two after it pass FLOAT32. Their second integers jump from 12101 to
        /// 12111 and 12112, so the entries do not form a contiguous numbered range. Each must be
        /// reached by its exact name.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_12101_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 1, 12101, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_12111_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 1, 12111, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_12112_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 1, 12112, 0, 0);
            }
        }

        /// <summary>
        /// The second integer 11280050 is the largest in this file. It is an ordinary int literal,
        /// far below 2147483647, so it needs no suffix or cast.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_11280050_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("UINT32", 1, 11280050, 0, 0);
            }
        }

        /// <summary>
        /// Entries are not sorted by number: 1555 comes after 11280050 and before 3010. Finding a
        /// given address means matching on the name, not relying on position.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_1555_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 1, 1555, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_1556_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 1, 1556, 0, 0);
            }
        }

        /// <summary>
        /// In the run from 3010 to 3018 the string varies by entry. It is SINT64 at 3010 and 3016,
        /// FLOAT32 at 3011 to 3015 and at 3017, and TrajectoryGeneratorState at 3018. Changing one
        /// entry's string changes only that property's result, because no getter reads another.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_3010_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("SINT64", 1, 3010, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_3011_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 1, 3011, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_3012_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 1, 3012, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_3013_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 1, 3013, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_3014_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 1, 3014, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_3015_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 1, 3015, 0, 0);
            }
        }

        /// <summary>
        /// P1_3016_0_0 is the second SINT64 entry in the 3010 run. Its only difference from
        /// P1_3010_0_0 is the second integer, 3016 instead of 3010.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_3016_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("SINT64", 1, 3016, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_3017_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 1, 3017, 0, 0);
            }
        }

        /// <summary>
        /// P1_3018_0_0 is the first entry whose string is not one of BOOL, FLOAT32, UINT32 or
        /// SINT64. The getter passes TrajectoryGeneratorState through unchanged, exactly as it does
        /// the other strings.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_3018_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("TrajectoryGeneratorState", 1, 3018, 0, 0);
            }
        }

        /// <summary>
        /// From here to 30143, each DiagnosisLevel entry is directly followed by a DiagnosisOptions
        /// entry whose second integer is one higher. The pairs are 30127/30128, then 30130/30131
        /// through 30142/30143. The same Level-then-Options layout at consecutive numbers recurs at
        /// 1130225/1130226, 9413 to 9420, 11415/11416, 12203/12204 and 6650/6651.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_30127_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisLevel", 1, 30127, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_30128_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisOptions", 1, 30128, 0, 0);
            }
        }

        /// <summary>
        /// P1_30129_0_0 is the only FLOAT32 entry inside the 30127 to 30143 run. It sits between
        /// the first Level/Options pair and the second, so the pairs after it start at 30130.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_30129_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 1, 30129, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_30130_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisLevel", 1, 30130, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_30131_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisOptions", 1, 30131, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_30132_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisLevel", 1, 30132, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_30133_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisOptions", 1, 30133, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_30134_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisLevel", 1, 30134, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_30135_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisOptions", 1, 30135, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_30136_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisLevel", 1, 30136, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_30137_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisOptions", 1, 30137, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_30138_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisLevel", 1, 30138, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_30139_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisOptions", 1, 30139, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_30140_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisLevel", 1, 30140, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_30141_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisOptions", 1, 30141, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_30142_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisLevel", 1, 30142, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_30143_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisOptions", 1, 30143, 0, 0);
            }
        }

        /// <summary>
        /// P1_1130225_0_0 and the entry after it form one more Level/Options pair, at second
        /// integers 1130225 and 1130226. They follow the 30143 entry with no numeric link to it.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_1130225_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisLevel", 1, 1130225, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_1130226_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisOptions", 1, 1130226, 0, 0);
            }
        }

        /// <summary>
        /// The run from 940 to 949 has ten entries. Eight pass FLOAT32, while 941 passes
        /// MonitorStatus and 942 passes TemperatureSensorType. All ten use 0 for both trailing
        /// integers.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_940_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 1, 940, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_941_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("MonitorStatus", 1, 941, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_942_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("TemperatureSensorType", 1, 942, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_943_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 1, 943, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_944_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 1, 944, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_945_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 1, 945, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_946_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 1, 946, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_947_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 1, 947, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_948_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 1, 948, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_949_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 1, 949, 0, 0);
            }
        }

        /// <summary>
        /// After 949 the second integer continues at 9410, not 950, so P1_9410_0_0 through
        /// P1_9421_0_0 form a separate run. Sorting the names as text would put P1_9410_0_0 before
        /// P1_949_0_0, the reverse of their numeric order.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_9410_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 1, 9410, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_9411_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 1, 9411, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_9412_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 1, 9412, 0, 0);
            }
        }

        /// <summary>
        /// From 9413 to 9420, four Level/Options pairs sit at consecutive second integers:
        /// 9413/9414, 9415/9416, 9417/9418 and 9419/9420.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_9413_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisLevel", 1, 9413, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_9414_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisOptions", 1, 9414, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_9415_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisLevel", 1, 9415, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_9416_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisOptions", 1, 9416, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_9417_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisLevel", 1, 9417, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_9418_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisOptions", 1, 9418, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_9419_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisLevel", 1, 9419, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_9420_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisOptions", 1, 9420, 0, 0);
            }
        }

        /// <summary>
        /// P1_9421_0_0 closes the 9410 run with a UINT32 entry after the four diagnosis pairs.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_9421_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("UINT32", 1, 9421, 0, 0);
            }
        }

        /// <summary>
        /// P1_1150_0_0 and P1_1151_0_0 both pass UserUnit, and P1_1152_0_0 passes UnitManagerState.
        /// Like every string here, these are plain literals whose content the compiler does not
        /// check, so a changed spelling silently changes what the constructor receives.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_1150_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("UserUnit", 1, 1150, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_1151_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("UserUnit", 1, 1151, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_1152_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("UnitManagerState", 1, 1152, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_1153_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 1, 1153, 0, 0);
            }
        }

        /// <summary>
        /// P1_1154_0_0 is the only UINT32 entry between 1150 and 1159. Its neighbours at 1153 and
        /// 1155 pass FLOAT32.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_1154_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("UINT32", 1, 1154, 0, 0);
            }
        }

        /// <summary>
        /// The 1155 to 1158 entries are the first in file order whose last integer is not 0. Each
        /// of 1155, 1156, 1157 and 1158 has three FLOAT32 properties, with last integer 0, 1 and 2,
        /// making twelve properties in all.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_1155_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 1, 1155, 0, 0);
            }
        }

        /// <summary>
        /// P1_1155_0_1 differs from P1_1155_0_0 only in the final argument, 1 instead of 0. The
        /// last segment of the name tracks that argument, so P1_1155_0_2 below passes 2.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_1155_0_1
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 1, 1155, 0, 1);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_1155_0_2
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 1, 1155, 0, 2);
            }
        }

        /// <summary>
        /// The 1156 group repeats the 1155 layout exactly: FLOAT32 with last integer 0, 1 and 2,
        /// and the same 1 and 0 in the first and third integer positions.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_1156_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 1, 1156, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_1156_0_1
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 1, 1156, 0, 1);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_1156_0_2
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 1, 1156, 0, 2);
            }
        }

        /// <summary>
        /// The 1157 group follows the same three-entry layout, with last integer 0, 1 and 2.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_1157_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 1, 1157, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_1157_0_1
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 1, 1157, 0, 1);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_1157_0_2
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 1, 1157, 0, 2);
            }
        }

        /// <summary>
        /// The 1158 group is the last of the three-entry FLOAT32 groups. Its final entry,
        /// P1_1158_0_2, passes 2 as the last integer.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_1158_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 1, 1158, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_1158_0_1
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 1, 1158, 0, 1);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_1158_0_2
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 1, 1158, 0, 2);
            }
        }

        /// <summary>
        /// P1_1159_0_0 passes DiagnosisLevel, and the next entry passes DiagnosisOptions with
        /// second integer 11590. That entry starts the run that goes on to 11594.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_1159_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisLevel", 1, 1159, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_11590_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisOptions", 1, 11590, 0, 0);
            }
        }

        /// <summary>
        /// From 11591 to 11594, each second integer has two UINT32 properties, with last integer 0
        /// and 1, making eight in all. As in the 1155 groups, only the final argument separates the
        /// members of each pair.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_11591_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("UINT32", 1, 11591, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_11591_0_1
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("UINT32", 1, 11591, 0, 1);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_11592_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("UINT32", 1, 11592, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_11592_0_1
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("UINT32", 1, 11592, 0, 1);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_11593_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("UINT32", 1, 11593, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_11593_0_1
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("UINT32", 1, 11593, 0, 1);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_11594_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("UINT32", 1, 11594, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_11594_0_1
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("UINT32", 1, 11594, 0, 1);
            }
        }

        /// <summary>
        /// P1_11415_0_0 and P1_11416_0_0 pass DiagnosisLevel and then DiagnosisOptions at
        /// consecutive numbers. P1_12203_0_0 and P1_12204_0_0 below follow the same layout.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_11415_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisLevel", 1, 11415, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_11416_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisOptions", 1, 11416, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_12203_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisLevel", 1, 12203, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_12204_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisOptions", 1, 12204, 0, 0);
            }
        }

        /// <summary>
        /// The 660 to 669 entries skip some numbers: 662, 663, 666 and 667 have no property. Code
        /// that names one of those properties fails to compile rather than failing at run time.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_660_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("UINT32", 1, 660, 0, 0);
            }
        }

        /// <summary>
        /// P1_661_0_0, P1_665_0_0 and P1_668_0_0 pass ZADStatus, ZADAlgorithm and ZADMode. These
        /// strings are used as written, and the getters add no mapping or check on them.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_661_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("ZADStatus", 1, 661, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_664_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 1, 664, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_665_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("ZADAlgorithm", 1, 665, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_668_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("ZADMode", 1, 668, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_669_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 1, 669, 0, 0);
            }
        }

        /// <summary>
        /// P1_6650_0_0 and P1_6651_0_0 form the last DiagnosisLevel/DiagnosisOptions pair, at
        /// consecutive second integers.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_6650_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisLevel", 1, 6650, 0, 0);
            }
        }

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_6651_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisOptions", 1, 6651, 0, 0);
            }
        }

        /// <summary>
        /// P1_6691_0_0, a FLOAT32 entry, is the final property. A new entry needs only another
        /// getter of the same shape, with a name that no other member of the class already uses,
        /// since C# rejects two members of one class with the same name.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_6691_0_0
        {
            get
            {
                return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 1, 6691, 0, 0);
            }
        }
    }
}
