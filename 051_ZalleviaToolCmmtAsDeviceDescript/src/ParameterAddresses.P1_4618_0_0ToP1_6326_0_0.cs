/*
 * Exposes a fixed table of read-only ParameterAddress values, with one static property per
 * address. Each getter calls the ParameterAddress constructor with a string label and four
 * integers. The property name spells out those integers, so P1_4618_0_0 yields the arguments 1,
 * 4618, 0 and 0; in every entry here the first integer is 1, the last two are 0, and only the
 * second varies. The getters hold no state, take no input and need no call order, and each read
 * builds a new value rather than returning a stored one. Labels come from six strings:
 * DiagnosisLevel, DiagnosisOptions, FLOAT32, BOOL, SINT64 and UINT32.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// Every property here has the same shape: the name P1_N_0_0 matches the call
        /// ParameterAddress(label, 1, N, 0, 0). Renaming a property or editing its numbers must
        /// keep name and arguments in step, because nothing in this code checks that they agree.
        /// </summary>
        public static ParameterAddress P1_4618_0_0
        {
            // Because the getter contains a new expression, two reads of P1_4618_0_0 give two
            // separately constructed values. Callers comparing addresses depend on how
            // ParameterAddress defines equality, not on receiving the same instance back.
            get { return new ParameterAddress("DiagnosisLevel", 1, 4618, 0, 0); }
        }

        /// <summary>
        /// DiagnosisOptions at 4619 sits right after DiagnosisLevel at 4618. In this list most
        /// DiagnosisLevel entries are followed by a DiagnosisOptions entry at the next number, for
        /// example 4620 and 4621, or 4622 and 4623.
        /// </summary>
        public static ParameterAddress P1_4619_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 1, 4619, 0, 0); }
        }

        public static ParameterAddress P1_4620_0_0
        {
            get { return new ParameterAddress("DiagnosisLevel", 1, 4620, 0, 0); }
        }

        public static ParameterAddress P1_4621_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 1, 4621, 0, 0); }
        }

        public static ParameterAddress P1_4622_0_0
        {
            get { return new ParameterAddress("DiagnosisLevel", 1, 4622, 0, 0); }
        }

        public static ParameterAddress P1_4623_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 1, 4623, 0, 0); }
        }

        public static ParameterAddress P1_4624_0_0
        {
            get { return new ParameterAddress("DiagnosisLevel", 1, 4624, 0, 0); }
        }

        public static ParameterAddress P1_4625_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 1, 4625, 0, 0); }
        }

        /// <summary>
        /// 4626 and 4627 break the alternating pattern with FLOAT32, so a label cannot be inferred
        /// from the number alone; it has to be read from each getter.
        /// </summary>
        public static ParameterAddress P1_4626_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 4626, 0, 0); }
        }

        public static ParameterAddress P1_4627_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 4627, 0, 0); }
        }

        /// <summary>
        /// BOOL appears three times in this list, at 4628, 4631 and 4675.
        /// </summary>
        public static ParameterAddress P1_4628_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 4628, 0, 0); }
        }

        /// <summary>
        /// SINT64 is used at 4629, 4630, 4684 and 4685, in consecutive pairs each time.
        /// </summary>
        public static ParameterAddress P1_4629_0_0
        {
            get { return new ParameterAddress("SINT64", 1, 4629, 0, 0); }
        }

        public static ParameterAddress P1_4630_0_0
        {
            get { return new ParameterAddress("SINT64", 1, 4630, 0, 0); }
        }

        public static ParameterAddress P1_4631_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 4631, 0, 0); }
        }

        /// <summary>
        /// From 4632 through 4641 the entries alternate DiagnosisLevel and DiagnosisOptions without
        /// interruption, five pairs in total.
        /// </summary>
        public static ParameterAddress P1_4632_0_0
        {
            get { return new ParameterAddress("DiagnosisLevel", 1, 4632, 0, 0); }
        }

        public static ParameterAddress P1_4633_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 1, 4633, 0, 0); }
        }

        public static ParameterAddress P1_4634_0_0
        {
            get { return new ParameterAddress("DiagnosisLevel", 1, 4634, 0, 0); }
        }

        public static ParameterAddress P1_4635_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 1, 4635, 0, 0); }
        }

        public static ParameterAddress P1_4636_0_0
        {
            get { return new ParameterAddress("DiagnosisLevel", 1, 4636, 0, 0); }
        }

        public static ParameterAddress P1_4637_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 1, 4637, 0, 0); }
        }

        public static ParameterAddress P1_4638_0_0
        {
            get { return new ParameterAddress("DiagnosisLevel", 1, 4638, 0, 0); }
        }

        public static ParameterAddress P1_4639_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 1, 4639, 0, 0); }
        }

        public static ParameterAddress P1_4640_0_0
        {
            get { return new ParameterAddress("DiagnosisLevel", 1, 4640, 0, 0); }
        }

        public static ParameterAddress P1_4641_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 1, 4641, 0, 0); }
        }

        /// <summary>
        /// 4642 to 4644 are three FLOAT32 entries in a row, between the pair ending at 4641 and the
        /// pair starting at 4645.
        /// </summary>
        public static ParameterAddress P1_4642_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 4642, 0, 0); }
        }

        public static ParameterAddress P1_4643_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 4643, 0, 0); }
        }

        public static ParameterAddress P1_4644_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 4644, 0, 0); }
        }

        public static ParameterAddress P1_4645_0_0
        {
            // 4645 to 4650 are three back-to-back DiagnosisLevel and DiagnosisOptions pairs.
            get { return new ParameterAddress("DiagnosisLevel", 1, 4645, 0, 0); }
        }

        public static ParameterAddress P1_4646_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 1, 4646, 0, 0); }
        }

        public static ParameterAddress P1_4647_0_0
        {
            get { return new ParameterAddress("DiagnosisLevel", 1, 4647, 0, 0); }
        }

        public static ParameterAddress P1_4648_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 1, 4648, 0, 0); }
        }

        public static ParameterAddress P1_4649_0_0
        {
            get { return new ParameterAddress("DiagnosisLevel", 1, 4649, 0, 0); }
        }

        public static ParameterAddress P1_4650_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 1, 4650, 0, 0); }
        }

        /// <summary>
        /// The numbering jumps here: no property exists in this list for 4651 to 4659, so 4660
        /// follows 4650 directly.
        /// </summary>
        public static ParameterAddress P1_4660_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 4660, 0, 0); }
        }

        /// <summary>
        /// 4661 and 4662 form a pair between the single FLOAT32 at 4660 and the FLOAT32 run that
        /// starts at 4663.
        /// </summary>
        public static ParameterAddress P1_4661_0_0
        {
            get { return new ParameterAddress("DiagnosisLevel", 1, 4661, 0, 0); }
        }

        public static ParameterAddress P1_4662_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 1, 4662, 0, 0); }
        }

        /// <summary>
        /// 4663 through 4668 form a run of six FLOAT32 entries.
        /// </summary>
        public static ParameterAddress P1_4663_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 4663, 0, 0); }
        }

        public static ParameterAddress P1_4664_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 4664, 0, 0); }
        }

        public static ParameterAddress P1_4665_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 4665, 0, 0); }
        }

        public static ParameterAddress P1_4666_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 4666, 0, 0); }
        }

        public static ParameterAddress P1_4667_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 4667, 0, 0); }
        }

        public static ParameterAddress P1_4668_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 4668, 0, 0); }
        }

        /// <summary>
        /// 4669 to 4672 are two more DiagnosisLevel and DiagnosisOptions pairs following that
        /// FLOAT32 run.
        /// </summary>
        public static ParameterAddress P1_4669_0_0
        {
            get { return new ParameterAddress("DiagnosisLevel", 1, 4669, 0, 0); }
        }

        public static ParameterAddress P1_4670_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 1, 4670, 0, 0); }
        }

        public static ParameterAddress P1_4671_0_0
        {
            get { return new ParameterAddress("DiagnosisLevel", 1, 4671, 0, 0); }
        }

        public static ParameterAddress P1_4672_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 1, 4672, 0, 0); }
        }

        /// <summary>
        /// The list skips 4673 and 4674, so BOOL at 4675 comes straight after the pair at 4671 and
        /// 4672.
        /// </summary>
        public static ParameterAddress P1_4675_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 4675, 0, 0); }
        }

        public static ParameterAddress P1_4676_0_0
        {
            get { return new ParameterAddress("DiagnosisLevel", 1, 4676, 0, 0); }
        }

        public static ParameterAddress P1_4677_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 1, 4677, 0, 0); }
        }

        public static ParameterAddress P1_4678_0_0
        {
            get { return new ParameterAddress("DiagnosisLevel", 1, 4678, 0, 0); }
        }

        public static ParameterAddress P1_4679_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 1, 4679, 0, 0); }
        }

        /// <summary>
        /// 4680 and 4681 have no property here; 4682 and 4683 are a FLOAT32 pair ahead of the two
        /// SINT64 entries.
        /// </summary>
        public static ParameterAddress P1_4682_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 4682, 0, 0); }
        }

        public static ParameterAddress P1_4683_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 4683, 0, 0); }
        }

        public static ParameterAddress P1_4684_0_0
        {
            get { return new ParameterAddress("SINT64", 1, 4684, 0, 0); }
        }

        public static ParameterAddress P1_4685_0_0
        {
            get { return new ParameterAddress("SINT64", 1, 4685, 0, 0); }
        }

        /// <summary>
        /// 4686 and 4687 form a pair following the SINT64 entries at 4684 and 4685.
        /// </summary>
        public static ParameterAddress P1_4686_0_0
        {
            get { return new ParameterAddress("DiagnosisLevel", 1, 4686, 0, 0); }
        }

        public static ParameterAddress P1_4687_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 1, 4687, 0, 0); }
        }

        /// <summary>
        /// UINT32 appears only at 4688 and 4689 in this list.
        /// </summary>
        public static ParameterAddress P1_4688_0_0
        {
            get { return new ParameterAddress("UINT32", 1, 4688, 0, 0); }
        }

        public static ParameterAddress P1_4689_0_0
        {
            get { return new ParameterAddress("UINT32", 1, 4689, 0, 0); }
        }

        /// <summary>
        /// 4690 is a single FLOAT32 ahead of the pair at 4691 and 4692.
        /// </summary>
        public static ParameterAddress P1_4690_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 4690, 0, 0); }
        }

        public static ParameterAddress P1_4691_0_0
        {
            get { return new ParameterAddress("DiagnosisLevel", 1, 4691, 0, 0); }
        }

        public static ParameterAddress P1_4692_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 1, 4692, 0, 0); }
        }

        /// <summary>
        /// 4693 and 4694 are the last entries of the 46xx numbers here; the next property jumps to
        /// 4891.
        /// </summary>
        public static ParameterAddress P1_4693_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 4693, 0, 0); }
        }

        public static ParameterAddress P1_4694_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 4694, 0, 0); }
        }

        public static ParameterAddress P1_4891_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 1, 4891, 0, 0); }
        }

        public static ParameterAddress P1_4892_0_0
        {
            get { return new ParameterAddress("DiagnosisLevel", 1, 4892, 0, 0); }
        }

        /// <summary>
        /// 5810 stands alone between 4892 and 6100 and is the only entry in the 58xx range in this
        /// list.
        /// </summary>
        public static ParameterAddress P1_5810_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 5810, 0, 0); }
        }

        /// <summary>
        /// From 6100 a regular grouping resumes: FLOAT32 pairs such as 6100 and 6101, or 6104 and
        /// 6105, are each followed by a DiagnosisLevel and DiagnosisOptions pair at the next two
        /// numbers.
        /// </summary>
        public static ParameterAddress P1_6100_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 6100, 0, 0); }
        }

        public static ParameterAddress P1_6101_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 6101, 0, 0); }
        }

        public static ParameterAddress P1_6102_0_0
        {
            get { return new ParameterAddress("DiagnosisLevel", 1, 6102, 0, 0); }
        }

        public static ParameterAddress P1_6103_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 1, 6103, 0, 0); }
        }

        public static ParameterAddress P1_6104_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 6104, 0, 0); }
        }

        public static ParameterAddress P1_6105_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 6105, 0, 0); }
        }

        public static ParameterAddress P1_6106_0_0
        {
            get { return new ParameterAddress("DiagnosisLevel", 1, 6106, 0, 0); }
        }

        public static ParameterAddress P1_6107_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 1, 6107, 0, 0); }
        }

        public static ParameterAddress P1_6108_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 6108, 0, 0); }
        }

        public static ParameterAddress P1_6109_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 6109, 0, 0); }
        }

        public static ParameterAddress P1_6110_0_0
        {
            get { return new ParameterAddress("DiagnosisLevel", 1, 6110, 0, 0); }
        }

        public static ParameterAddress P1_6111_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 1, 6111, 0, 0); }
        }

        /// <summary>
        /// 6112 is a single FLOAT32 before the last pair of this group, at 6113 and 6114.
        /// </summary>
        public static ParameterAddress P1_6112_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 6112, 0, 0); }
        }

        public static ParameterAddress P1_6113_0_0
        {
            get { return new ParameterAddress("DiagnosisLevel", 1, 6113, 0, 0); }
        }

        public static ParameterAddress P1_6114_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 1, 6114, 0, 0); }
        }

        /// <summary>
        /// 6310 to 6317 are all FLOAT32 except that 6312 has no property here, so the run holds
        /// seven entries.
        /// </summary>
        public static ParameterAddress P1_6310_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 6310, 0, 0); }
        }

        public static ParameterAddress P1_6311_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 6311, 0, 0); }
        }

        public static ParameterAddress P1_6313_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 6313, 0, 0); }
        }

        public static ParameterAddress P1_6314_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 6314, 0, 0); }
        }

        public static ParameterAddress P1_6315_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 6315, 0, 0); }
        }

        public static ParameterAddress P1_6316_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 6316, 0, 0); }
        }

        public static ParameterAddress P1_6317_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 6317, 0, 0); }
        }

        /// <summary>
        /// 6318 is skipped as well, and 6319 to 6326 close the list with four DiagnosisLevel and
        /// DiagnosisOptions pairs.
        /// </summary>
        public static ParameterAddress P1_6319_0_0
        {
            get { return new ParameterAddress("DiagnosisLevel", 1, 6319, 0, 0); }
        }

        public static ParameterAddress P1_6320_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 1, 6320, 0, 0); }
        }

        public static ParameterAddress P1_6321_0_0
        {
            get { return new ParameterAddress("DiagnosisLevel", 1, 6321, 0, 0); }
        }

        public static ParameterAddress P1_6322_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 1, 6322, 0, 0); }
        }

        public static ParameterAddress P1_6323_0_0
        {
            get { return new ParameterAddress("DiagnosisLevel", 1, 6323, 0, 0); }
        }

        public static ParameterAddress P1_6324_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 1, 6324, 0, 0); }
        }

        public static ParameterAddress P1_6325_0_0
        {
            get { return new ParameterAddress("DiagnosisLevel", 1, 6325, 0, 0); }
        }

        /// <summary>
        /// 6326 is the highest number in this list. Adding an address means writing another getter
        /// whose name and constructor arguments match, in the same way as the entries above.
        /// </summary>
        public static ParameterAddress P1_6326_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 1, 6326, 0, 0); }
        }
    }
}
