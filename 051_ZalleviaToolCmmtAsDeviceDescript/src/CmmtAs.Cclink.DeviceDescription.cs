/*
 * Exposes a fixed table of parameter addresses as static, read-only properties, where each getter
 * builds a ParameterAddress from one string literal and four integers. The property name spells
 * out the four integers in argument order, so P0_5761_0_0 yields (0, 5761, 0, 0). The string
 * literal is not part of the name and many entries share the same one, so only the numbers tell
 * the entries apart. The class holds no fields, caches or shared state, and no call order is
 * needed. Every read runs the constructor again, and in every entry here the first and third
 * integers are 0, with the fourth non-zero only in the 6427 group.
 */
namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    using Zallevia.Tool.CmmtAs.DeviceDescription;
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;


    public static partial class ParameterAddresses
    {

        /// <summary>
        /// Starts the run from 5721 to 5727, in which the string alternates by parity. Odd numbers
        /// 5721, 5723, 5725 and 5727 get DiagnosisOptions and even numbers 5722, 5724 and 5726 get
        /// DiagnosisLevel, so the run opens and closes on DiagnosisOptions.
        /// </summary>
        public static ParameterAddress P0_5721_0_0
        {
            // Only a getter is declared, so callers can read an address from this class but never
            // assign one through it.
            get
            {
                // The getter constructs the value on every access and keeps nothing, so whatever a
                // caller does with the result has no effect on the next read of this property or
                // any other.
                return new ParameterAddress("DiagnosisOptions", 0, 5721, 0, 0);
            }
        }

        public static ParameterAddress P0_5722_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisLevel", 0, 5722, 0, 0);
            }
        }

        public static ParameterAddress P0_5723_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisOptions", 0, 5723, 0, 0);
            }
        }

        public static ParameterAddress P0_5724_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisLevel", 0, 5724, 0, 0);
            }
        }

        public static ParameterAddress P0_5725_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisOptions", 0, 5725, 0, 0);
            }
        }

        public static ParameterAddress P0_5726_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisLevel", 0, 5726, 0, 0);
            }
        }

        public static ParameterAddress P0_5727_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisOptions", 0, 5727, 0, 0);
            }
        }

        /// <summary>
        /// 5728 breaks the alternating diagnosis pattern and is the only PmState entry. When adding
        /// or editing entries nearby, set each string from its own number rather than copying the
        /// neighbouring pattern.
        /// </summary>
        public static ParameterAddress P0_5728_0_0
        {
            get
            {
                return new ParameterAddress("PmState", 0, 5728, 0, 0);
            }
        }

        /// <summary>
        /// 5729 and 5730 share the PmLoadedParameterset string but differ in number. This is one of
        /// many cases showing that the string alone cannot identify an entry.
        /// </summary>
        public static ParameterAddress P0_5729_0_0
        {
            get
            {
                return new ParameterAddress("PmLoadedParameterset", 0, 5729, 0, 0);
            }
        }

        public static ParameterAddress P0_5730_0_0
        {
            get
            {
                return new ParameterAddress("PmLoadedParameterset", 0, 5730, 0, 0);
            }
        }

        /// <summary>
        /// The numbers jump from 5730 to 5760. From 5760 to 5771 a CHAR, UINT16, UINT16 triple
        /// repeats four times: 5760, 5763, 5766 and 5769 use CHAR, and the other eight numbers in
        /// that span use UINT16.
        /// </summary>
        public static ParameterAddress P0_5760_0_0
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 5760, 0, 0);
            }
        }

        public static ParameterAddress P0_5761_0_0
        {
            get
            {
                // Example of the triple: 5760 is CHAR, and 5761 and 5762 are its two UINT16
                // followers. The same shape recurs at 5763 to 5765, 5766 to 5768 and 5769 to 5771.
                return new ParameterAddress("UINT16", 0, 5761, 0, 0);
            }
        }

        public static ParameterAddress P0_5762_0_0
        {
            get
            {
                return new ParameterAddress("UINT16", 0, 5762, 0, 0);
            }
        }

        public static ParameterAddress P0_5763_0_0
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 5763, 0, 0);
            }
        }

        public static ParameterAddress P0_5764_0_0
        {
            get
            {
                return new ParameterAddress("UINT16", 0, 5764, 0, 0);
            }
        }

        public static ParameterAddress P0_5765_0_0
        {
            get
            {
                return new ParameterAddress("UINT16", 0, 5765, 0, 0);
            }
        }

        public static ParameterAddress P0_5766_0_0
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 5766, 0, 0);
            }
        }

        public static ParameterAddress P0_5767_0_0
        {
            get
            {
                return new ParameterAddress("UINT16", 0, 5767, 0, 0);
            }
        }

        public static ParameterAddress P0_5768_0_0
        {
            get
            {
                return new ParameterAddress("UINT16", 0, 5768, 0, 0);
            }
        }

        public static ParameterAddress P0_5769_0_0
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 5769, 0, 0);
            }
        }

        public static ParameterAddress P0_5770_0_0
        {
            get
            {
                return new ParameterAddress("UINT16", 0, 5770, 0, 0);
            }
        }

        public static ParameterAddress P0_5771_0_0
        {
            get
            {
                return new ParameterAddress("UINT16", 0, 5771, 0, 0);
            }
        }

        /// <summary>
        /// The triple pattern ends here, and 5772 through 5777 are six consecutive CHAR entries.
        /// The numbers then jump past 5778 and 5779.
        /// </summary>
        public static ParameterAddress P0_5772_0_0
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 5772, 0, 0);
            }
        }

        public static ParameterAddress P0_5773_0_0
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 5773, 0, 0);
            }
        }

        public static ParameterAddress P0_5774_0_0
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 5774, 0, 0);
            }
        }

        public static ParameterAddress P0_5775_0_0
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 5775, 0, 0);
            }
        }

        public static ParameterAddress P0_5776_0_0
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 5776, 0, 0);
            }
        }

        public static ParameterAddress P0_5777_0_0
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 5777, 0, 0);
            }
        }

        /// <summary>
        /// 5780 to 5783 alternate again with the same parity as the 5721 run. Even 5780 and 5782
        /// use DiagnosisLevel and odd 5781 and 5783 use DiagnosisOptions.
        /// </summary>
        public static ParameterAddress P0_5780_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisLevel", 0, 5780, 0, 0);
            }
        }

        public static ParameterAddress P0_5781_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisOptions", 0, 5781, 0, 0);
            }
        }

        public static ParameterAddress P0_5782_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisLevel", 0, 5782, 0, 0);
            }
        }

        public static ParameterAddress P0_5783_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisOptions", 0, 5783, 0, 0);
            }
        }

        /// <summary>
        /// 5812 is the only SyncModes entry and stands alone between the 5780 group and the 6000
        /// group.
        /// </summary>
        public static ParameterAddress P0_5812_0_0
        {
            get
            {
                return new ParameterAddress("SyncModes", 0, 5812, 0, 0);
            }
        }

        /// <summary>
        /// 6000 to 6004 use the string sequence UINT16, UINT32, UINT16, UINT16, TriggerEvent. 6006
        /// to 6010 repeat exactly that sequence six numbers higher, and 6005 is skipped.
        /// </summary>
        public static ParameterAddress P0_6000_0_0
        {
            get
            {
                return new ParameterAddress("UINT16", 0, 6000, 0, 0);
            }
        }

        public static ParameterAddress P0_6001_0_0
        {
            get
            {
                // 6001 is the only UINT32 in the first five-entry sequence. Its counterpart six
                // numbers up, 6007, is also UINT32.
                return new ParameterAddress("UINT32", 0, 6001, 0, 0);
            }
        }

        public static ParameterAddress P0_6002_0_0
        {
            get
            {
                return new ParameterAddress("UINT16", 0, 6002, 0, 0);
            }
        }

        public static ParameterAddress P0_6003_0_0
        {
            get
            {
                return new ParameterAddress("UINT16", 0, 6003, 0, 0);
            }
        }

        public static ParameterAddress P0_6004_0_0
        {
            get
            {
                return new ParameterAddress("TriggerEvent", 0, 6004, 0, 0);
            }
        }

        /// <summary>
        /// Opens the second copy of the five-entry sequence. Adding 6 to each number from 6000 to
        /// 6004 gives 6006 to 6010 with the same strings, for example 6004 and 6010 both use
        /// TriggerEvent.
        /// </summary>
        public static ParameterAddress P0_6006_0_0
        {
            get
            {
                return new ParameterAddress("UINT16", 0, 6006, 0, 0);
            }
        }

        public static ParameterAddress P0_6007_0_0
        {
            get
            {
                return new ParameterAddress("UINT32", 0, 6007, 0, 0);
            }
        }

        public static ParameterAddress P0_6008_0_0
        {
            get
            {
                return new ParameterAddress("UINT16", 0, 6008, 0, 0);
            }
        }

        public static ParameterAddress P0_6009_0_0
        {
            get
            {
                return new ParameterAddress("UINT16", 0, 6009, 0, 0);
            }
        }

        public static ParameterAddress P0_6010_0_0
        {
            get
            {
                return new ParameterAddress("TriggerEvent", 0, 6010, 0, 0);
            }
        }

        /// <summary>
        /// After 6010 the numbers jump to 6013, the only TriggerThresholdUnion entry. Nothing else
        /// follows until 6410.
        /// </summary>
        public static ParameterAddress P0_6013_0_0
        {
            get
            {
                return new ParameterAddress("TriggerThresholdUnion", 0, 6013, 0, 0);
            }
        }

        /// <summary>
        /// 6410 and 6411 open the next block with a DiagnosisLevel then DiagnosisOptions pair, even
        /// then odd, matching the parity used at 5780.
        /// </summary>
        public static ParameterAddress P0_6410_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisLevel", 0, 6410, 0, 0);
            }
        }

        public static ParameterAddress P0_6411_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisOptions", 0, 6411, 0, 0);
            }
        }

        /// <summary>
        /// 6412 to 6414 are UINT32, 6415 is BOOL and 6416 returns to UINT32, so the string changes
        /// entry by entry even inside a short span.
        /// </summary>
        public static ParameterAddress P0_6412_0_0
        {
            get
            {
                return new ParameterAddress("UINT32", 0, 6412, 0, 0);
            }
        }

        public static ParameterAddress P0_6413_0_0
        {
            get
            {
                return new ParameterAddress("UINT32", 0, 6413, 0, 0);
            }
        }

        public static ParameterAddress P0_6414_0_0
        {
            get
            {
                return new ParameterAddress("UINT32", 0, 6414, 0, 0);
            }
        }

        /// <summary>
        /// 6415 is the only BOOL entry in the whole list.
        /// </summary>
        public static ParameterAddress P0_6415_0_0
        {
            get
            {
                return new ParameterAddress("BOOL", 0, 6415, 0, 0);
            }
        }

        public static ParameterAddress P0_6416_0_0
        {
            get
            {
                return new ParameterAddress("UINT32", 0, 6416, 0, 0);
            }
        }

        /// <summary>
        /// 6417 to 6419 are three consecutive CHAR entries, the last CHAR strings in the list.
        /// </summary>
        public static ParameterAddress P0_6417_0_0
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 6417, 0, 0);
            }
        }

        public static ParameterAddress P0_6418_0_0
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 6418, 0, 0);
            }
        }

        public static ParameterAddress P0_6419_0_0
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 6419, 0, 0);
            }
        }

        /// <summary>
        /// 6420 is the first UINT08 entry. UINT08 recurs at the four 6427 entries and at 6428 to
        /// 6430.
        /// </summary>
        public static ParameterAddress P0_6420_0_0
        {
            get
            {
                return new ParameterAddress("UINT08", 0, 6420, 0, 0);
            }
        }

        public static ParameterAddress P0_6421_0_0
        {
            get
            {
                return new ParameterAddress("UINT32", 0, 6421, 0, 0);
            }
        }

        /// <summary>
        /// 6422 to 6424 are three UINT16 entries, followed by FLOAT32 at 6425 and 6426.
        /// </summary>
        public static ParameterAddress P0_6422_0_0
        {
            get
            {
                return new ParameterAddress("UINT16", 0, 6422, 0, 0);
            }
        }

        public static ParameterAddress P0_6423_0_0
        {
            get
            {
                return new ParameterAddress("UINT16", 0, 6423, 0, 0);
            }
        }

        public static ParameterAddress P0_6424_0_0
        {
            get
            {
                return new ParameterAddress("UINT16", 0, 6424, 0, 0);
            }
        }

        public static ParameterAddress P0_6425_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 6425, 0, 0);
            }
        }

        public static ParameterAddress P0_6426_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 6426, 0, 0);
            }
        }

        /// <summary>
        /// 6427 is the only number declared more than once: four times, with the last argument 0,
        /// 1, 2 and 3. The name suffix tracks that argument, so P0_6427_0_2 builds (0, 6427, 0, 2).
        /// </summary>
        public static ParameterAddress P0_6427_0_0
        {
            get
            {
                return new ParameterAddress("UINT08", 0, 6427, 0, 0);
            }
        }

        /// <summary>
        /// Differs from P0_6427_0_0 only in the last argument. Any lookup or comparison that
        /// ignores that argument would treat all four 6427 entries as the same address.
        /// </summary>
        public static ParameterAddress P0_6427_0_1
        {
            get
            {
                return new ParameterAddress("UINT08", 0, 6427, 0, 1);
            }
        }

        public static ParameterAddress P0_6427_0_2
        {
            get
            {
                return new ParameterAddress("UINT08", 0, 6427, 0, 2);
            }
        }

        /// <summary>
        /// 3 is the highest last argument used anywhere in this list. Every entry outside the 6427
        /// group passes 0 there.
        /// </summary>
        public static ParameterAddress P0_6427_0_3
        {
            get
            {
                return new ParameterAddress("UINT08", 0, 6427, 0, 3);
            }
        }

        /// <summary>
        /// 6428 to 6430 keep the UINT08 string of the 6427 group, but each has a single entry with
        /// last argument 0.
        /// </summary>
        public static ParameterAddress P0_6428_0_0
        {
            get
            {
                return new ParameterAddress("UINT08", 0, 6428, 0, 0);
            }
        }

        public static ParameterAddress P0_6429_0_0
        {
            get
            {
                return new ParameterAddress("UINT08", 0, 6429, 0, 0);
            }
        }

        public static ParameterAddress P0_6430_0_0
        {
            get
            {
                return new ParameterAddress("UINT08", 0, 6430, 0, 0);
            }
        }

        /// <summary>
        /// 6431 is the only SINT32 entry. The only other signed integer string is SINT16 at 6453.
        /// </summary>
        public static ParameterAddress P0_6431_0_0
        {
            get
            {
                return new ParameterAddress("SINT32", 0, 6431, 0, 0);
            }
        }

        public static ParameterAddress P0_6432_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 6432, 0, 0);
            }
        }

        /// <summary>
        /// The numbers jump from 6432 to 6438, where FLOAT32 entries resume and run through 6440.
        /// </summary>
        public static ParameterAddress P0_6438_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 6438, 0, 0);
            }
        }

        public static ParameterAddress P0_6439_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 6439, 0, 0);
            }
        }

        public static ParameterAddress P0_6440_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 6440, 0, 0);
            }
        }

        /// <summary>
        /// 6441 is a UINT32 entry between FLOAT32 entries, 6438 to 6440 before it and 6442 to 6443
        /// after it.
        /// </summary>
        public static ParameterAddress P0_6441_0_0
        {
            get
            {
                return new ParameterAddress("UINT32", 0, 6441, 0, 0);
            }
        }

        public static ParameterAddress P0_6442_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 6442, 0, 0);
            }
        }

        public static ParameterAddress P0_6443_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 6443, 0, 0);
            }
        }

        /// <summary>
        /// The numbers jump from 6443 to 6449. 6449 is the only EncoderStates entry and 6450 the
        /// only QuadratureEncoderFilterTime entry.
        /// </summary>
        public static ParameterAddress P0_6449_0_0
        {
            get
            {
                return new ParameterAddress("EncoderStates", 0, 6449, 0, 0);
            }
        }

        public static ParameterAddress P0_6450_0_0
        {
            get
            {
                return new ParameterAddress("QuadratureEncoderFilterTime", 0, 6450, 0, 0);
            }
        }

        /// <summary>
        /// 6451 is skipped, so 6452 follows 6450 directly and uses UINT16.
        /// </summary>
        public static ParameterAddress P0_6452_0_0
        {
            get
            {
                return new ParameterAddress("UINT16", 0, 6452, 0, 0);
            }
        }

        public static ParameterAddress P0_6453_0_0
        {
            get
            {
                return new ParameterAddress("SINT16", 0, 6453, 0, 0);
            }
        }

        /// <summary>
        /// 6454 to 6458 are five consecutive UINT32 entries, followed by three FLOAT32 entries from
        /// 6459 to 6461.
        /// </summary>
        public static ParameterAddress P0_6454_0_0
        {
            get
            {
                return new ParameterAddress("UINT32", 0, 6454, 0, 0);
            }
        }

        public static ParameterAddress P0_6455_0_0
        {
            get
            {
                return new ParameterAddress("UINT32", 0, 6455, 0, 0);
            }
        }

        public static ParameterAddress P0_6456_0_0
        {
            get
            {
                return new ParameterAddress("UINT32", 0, 6456, 0, 0);
            }
        }

        public static ParameterAddress P0_6457_0_0
        {
            get
            {
                return new ParameterAddress("UINT32", 0, 6457, 0, 0);
            }
        }

        public static ParameterAddress P0_6458_0_0
        {
            get
            {
                return new ParameterAddress("UINT32", 0, 6458, 0, 0);
            }
        }

        public static ParameterAddress P0_6459_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 6459, 0, 0);
            }
        }

        public static ParameterAddress P0_6460_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 6460, 0, 0);
            }
        }

        public static ParameterAddress P0_6461_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 6461, 0, 0);
            }
        }

        /// <summary>
        /// 6462 and 6463 close the 6400 block with the same DiagnosisLevel, DiagnosisOptions order
        /// and parity seen at 6410 and 6411.
        /// </summary>
        public static ParameterAddress P0_6462_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisLevel", 0, 6462, 0, 0);
            }
        }

        public static ParameterAddress P0_6463_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisOptions", 0, 6463, 0, 0);
            }
        }

        /// <summary>
        /// The numbers jump from 6463 to 6510, and 6510 to 6512 are three FLOAT32 entries.
        /// </summary>
        public static ParameterAddress P0_6510_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 6510, 0, 0);
            }
        }

        public static ParameterAddress P0_6511_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 6511, 0, 0);
            }
        }

        public static ParameterAddress P0_6512_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 6512, 0, 0);
            }
        }

        /// <summary>
        /// From 6513 to 6517 the parity is the opposite of the 5700 runs. Odd 6513, 6515 and 6517
        /// use DiagnosisLevel and even 6514 and 6516 use DiagnosisOptions.
        /// </summary>
        public static ParameterAddress P0_6513_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisLevel", 0, 6513, 0, 0);
            }
        }

        public static ParameterAddress P0_6514_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisOptions", 0, 6514, 0, 0);
            }
        }

        public static ParameterAddress P0_6515_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisLevel", 0, 6515, 0, 0);
            }
        }

        public static ParameterAddress P0_6516_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisOptions", 0, 6516, 0, 0);
            }
        }

        /// <summary>
        /// 6517 is the highest number in the list and ends it with DiagnosisLevel, so the 6513 to
        /// 6517 run holds three DiagnosisLevel entries and two DiagnosisOptions entries.
        /// </summary>
        public static ParameterAddress P0_6517_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisLevel", 0, 6517, 0, 0);
            }
        }
    }
}
