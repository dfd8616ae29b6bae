/*
 * Supplies fixed parameter addresses as static read-only properties, each getter building a
 * ParameterAddress from a type-name string and four integers. The property name repeats those four
 * integers in order, so P1_112712_0_3 yields ("FLOAT32", 1, 112712, 0, 3). No state is shared:
 * there is no backing field, so every read constructs a new object and no call order matters.
 * Because the class is declared partial, these members merge into one ParameterAddresses type with
 * any other partial declarations of it in the same namespace.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// Both addresses under 112710 in this file have fourth argument 1 and differ only in the
        /// last argument, 2 and 3, with type string "SINT64". The name is only a label: if a name
        /// and its arguments ever disagree, callers get the address the arguments describe, not the
        /// one the name suggests.
        /// </summary>
        public static ParameterAddress P1_112710_1_2
        {
            // The type string is a plain literal with no link to the integers beside it. Entries
            // sharing a third argument in this file always share a type string, so changing the
            // type for one third argument means editing each of its getters.
            get { return new ParameterAddress("SINT64", 1, 112710, 1, 2); }                        

        }
        /// <summary>
        /// Same third and fourth arguments as the property above; only the last argument moves from
        /// 2 to 3.
        /// </summary>
        public static ParameterAddress P1_112710_1_3
        {
            get { return new ParameterAddress("SINT64", 1, 112710, 1, 3); }                        

        }
        /// <summary>
        /// 112711 fills a grid of eight addresses: fourth argument 0 or 1, each paired with last
        /// argument 0 through 3, declared with the last argument varying fastest, so the names run
        /// _0_0, _0_1, _0_2, _0_3, then _1_0 to _1_3.
        /// </summary>
        public static ParameterAddress P1_112711_0_0
        {
            // Each read runs the constructor again, so reading P1_112711_0_0 twice produces two
            // separate constructions carrying equal arguments; code that needs one shared instance
            // has to keep the first result itself.
            get { return new ParameterAddress("SINT64", 1, 112711, 0, 0); }                        

        }
        public static ParameterAddress P1_112711_0_1
        {
            get { return new ParameterAddress("SINT64", 1, 112711, 0, 1); }                        

        }
        public static ParameterAddress P1_112711_0_2
        {
            get { return new ParameterAddress("SINT64", 1, 112711, 0, 2); }                        

        }
        public static ParameterAddress P1_112711_0_3
        {
            get { return new ParameterAddress("SINT64", 1, 112711, 0, 3); }                        

        }
        /// <summary>
        /// The second row of the 112711 grid sets the fourth argument to 1 and restarts the last
        /// argument at 0.
        /// </summary>
        public static ParameterAddress P1_112711_1_0
        {
            get { return new ParameterAddress("SINT64", 1, 112711, 1, 0); }                        

        }
        public static ParameterAddress P1_112711_1_1
        {
            get { return new ParameterAddress("SINT64", 1, 112711, 1, 1); }                        

        }
        public static ParameterAddress P1_112711_1_2
        {
            get { return new ParameterAddress("SINT64", 1, 112711, 1, 2); }                        

        }
        public static ParameterAddress P1_112711_1_3
        {
            get { return new ParameterAddress("SINT64", 1, 112711, 1, 3); }                        

        }
        /// <summary>
        /// 112712 repeats the same eight-slot grid as 112711 but with "FLOAT32" as its type string,
        /// so the grid shape in this file does not depend on the data type.
        /// </summary>
        public static ParameterAddress P1_112712_0_0
        {
            // Traced example: P1_112712_0_0 passes ("FLOAT32", 1, 112712, 0, 0), and its neighbour
            // P1_112712_1_0 differs only in the fourth argument.
            get { return new ParameterAddress("FLOAT32", 1, 112712, 0, 0); }                        

        }
        public static ParameterAddress P1_112712_0_1
        {
            get { return new ParameterAddress("FLOAT32", 1, 112712, 0, 1); }                        

        }
        public static ParameterAddress P1_112712_0_2
        {
            get { return new ParameterAddress("FLOAT32", 1, 112712, 0, 2); }                        

        }
        public static ParameterAddress P1_112712_0_3
        {
            get { return new ParameterAddress("FLOAT32", 1, 112712, 0, 3); }                        

        }
        /// <summary>
        /// Second row of the 112712 grid, fourth argument 1, last argument again counting 0 to 3.
        /// </summary>
        public static ParameterAddress P1_112712_1_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 112712, 1, 0); }                        

        }
        public static ParameterAddress P1_112712_1_1
        {
            get { return new ParameterAddress("FLOAT32", 1, 112712, 1, 1); }                        

        }
        public static ParameterAddress P1_112712_1_2
        {
            get { return new ParameterAddress("FLOAT32", 1, 112712, 1, 2); }                        

        }
        public static ParameterAddress P1_112712_1_3
        {
            get { return new ParameterAddress("FLOAT32", 1, 112712, 1, 3); }                        

        }
        /// <summary>
        /// 112713 uses a named type string rather than a primitive name such as "SINT64"; the
        /// getter passes it through unchanged and performs no check on it.
        /// </summary>
        public static ParameterAddress P1_112713_0_0
        {
            // 112713 breaks the eight-slot grid: it has only two addresses, fourth argument 0 and
            // 1, with the last argument fixed at 0.
            get { return new ParameterAddress("PositionTriggerTrackOpMode", 1, 112713, 0, 0); }                        

        }
        public static ParameterAddress P1_112713_1_0
        {
            get { return new ParameterAddress("PositionTriggerTrackOpMode", 1, 112713, 1, 0); }                        

        }
        /// <summary>
        /// 112714 follows the same two-slot shape as 112713, with its own named type string
        /// "PositionTriggerSource".
        /// </summary>
        public static ParameterAddress P1_112714_0_0
        {
            get { return new ParameterAddress("PositionTriggerSource", 1, 112714, 0, 0); }                        

        }
        public static ParameterAddress P1_112714_1_0
        {
            get { return new ParameterAddress("PositionTriggerSource", 1, 112714, 1, 0); }                        

        }
        /// <summary>
        /// From 112715 through 112720 every third argument has exactly two addresses in this file,
        /// named _0_0 and _1_0, so the last argument is always 0 here.
        /// </summary>
        public static ParameterAddress P1_112715_0_0
        {
            get { return new ParameterAddress("SINT64", 1, 112715, 0, 0); }                        

        }
        public static ParameterAddress P1_112715_1_0
        {
            get { return new ParameterAddress("SINT64", 1, 112715, 1, 0); }                        

        }
        /// <summary>
        /// 112716 repeats the two-slot "SINT64" shape of 112715 with the next third argument.
        /// </summary>
        public static ParameterAddress P1_112716_0_0
        {
            get { return new ParameterAddress("SINT64", 1, 112716, 0, 0); }                        

        }
        public static ParameterAddress P1_112716_1_0
        {
            get { return new ParameterAddress("SINT64", 1, 112716, 1, 0); }                        

        }
        /// <summary>
        /// 112717 and 112718 keep the two-slot shape but switch the type string to "FLOAT32".
        /// </summary>
        public static ParameterAddress P1_112717_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 112717, 0, 0); }                        

        }
        public static ParameterAddress P1_112717_1_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 112717, 1, 0); }                        

        }
        public static ParameterAddress P1_112718_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 112718, 0, 0); }                        

        }
        public static ParameterAddress P1_112718_1_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 112718, 1, 0); }                        

        }
        /// <summary>
        /// 112719 goes back to "SINT64" in the two-slot shape; the type string can change from one
        /// third argument to the next without any pattern.
        /// </summary>
        public static ParameterAddress P1_112719_0_0
        {
            get { return new ParameterAddress("SINT64", 1, 112719, 0, 0); }                        

        }
        public static ParameterAddress P1_112719_1_0
        {
            get { return new ParameterAddress("SINT64", 1, 112719, 1, 0); }                        

        }
        /// <summary>
        /// 112720 is the last two-slot entry before the eight-slot grids resume, with type string
        /// "FLOAT32".
        /// </summary>
        public static ParameterAddress P1_112720_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 112720, 0, 0); }                        

        }
        public static ParameterAddress P1_112720_1_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 112720, 1, 0); }                        

        }
        /// <summary>
        /// 112721 returns to the eight-slot grid of 112711 and 112712, and all eight of its
        /// addresses carry the same named type string "PositionTriggerDirection".
        /// </summary>
        public static ParameterAddress P1_112721_0_0
        {
            get { return new ParameterAddress("PositionTriggerDirection", 1, 112721, 0, 0); }                        

        }
        public static ParameterAddress P1_112721_0_1
        {
            get { return new ParameterAddress("PositionTriggerDirection", 1, 112721, 0, 1); }                        

        }
        public static ParameterAddress P1_112721_0_2
        {
            get { return new ParameterAddress("PositionTriggerDirection", 1, 112721, 0, 2); }                        

        }
        public static ParameterAddress P1_112721_0_3
        {
            get { return new ParameterAddress("PositionTriggerDirection", 1, 112721, 0, 3); }                        

        }
        /// <summary>
        /// Second row of the 112721 grid: fourth argument 1, last argument 0 to 3, type string
        /// unchanged.
        /// </summary>
        public static ParameterAddress P1_112721_1_0
        {
            get { return new ParameterAddress("PositionTriggerDirection", 1, 112721, 1, 0); }                        

        }
        public static ParameterAddress P1_112721_1_1
        {
            get { return new ParameterAddress("PositionTriggerDirection", 1, 112721, 1, 1); }                        

        }
        public static ParameterAddress P1_112721_1_2
        {
            get { return new ParameterAddress("PositionTriggerDirection", 1, 112721, 1, 2); }                        

        }
        public static ParameterAddress P1_112721_1_3
        {
            get { return new ParameterAddress("PositionTriggerDirection", 1, 112721, 1, 3); }                        

        }
        /// <summary>
        /// 112722 uses the same eight-slot grid with type string "PositionTriggerMode";
        /// P1_112722_1_3 passes ("PositionTriggerMode", 1, 112722, 1, 3).
        /// </summary>
        public static ParameterAddress P1_112722_0_0
        {
            get { return new ParameterAddress("PositionTriggerMode", 1, 112722, 0, 0); }                        

        }
        public static ParameterAddress P1_112722_0_1
        {
            get { return new ParameterAddress("PositionTriggerMode", 1, 112722, 0, 1); }                        

        }
        public static ParameterAddress P1_112722_0_2
        {
            get { return new ParameterAddress("PositionTriggerMode", 1, 112722, 0, 2); }                        

        }
        public static ParameterAddress P1_112722_0_3
        {
            get { return new ParameterAddress("PositionTriggerMode", 1, 112722, 0, 3); }                        

        }
        /// <summary>
        /// Second row of the 112722 grid, mirroring the first row with fourth argument 1.
        /// </summary>
        public static ParameterAddress P1_112722_1_0
        {
            get { return new ParameterAddress("PositionTriggerMode", 1, 112722, 1, 0); }                        

        }
        public static ParameterAddress P1_112722_1_1
        {
            get { return new ParameterAddress("PositionTriggerMode", 1, 112722, 1, 1); }                        

        }
        public static ParameterAddress P1_112722_1_2
        {
            get { return new ParameterAddress("PositionTriggerMode", 1, 112722, 1, 2); }                        

        }
        public static ParameterAddress P1_112722_1_3
        {
            get { return new ParameterAddress("PositionTriggerMode", 1, 112722, 1, 3); }                        

        }
        /// <summary>
        /// 112723 and 112724 are consecutive eight-slot "SINT64" grids; they differ only in the
        /// third argument, so copying one block to make the other needs that argument and every
        /// name changed together.
        /// </summary>
        public static ParameterAddress P1_112723_0_0
        {
            get { return new ParameterAddress("SINT64", 1, 112723, 0, 0); }                        

        }
        public static ParameterAddress P1_112723_0_1
        {
            get { return new ParameterAddress("SINT64", 1, 112723, 0, 1); }                        

        }
        public static ParameterAddress P1_112723_0_2
        {
            get { return new ParameterAddress("SINT64", 1, 112723, 0, 2); }                        

        }
        public static ParameterAddress P1_112723_0_3
        {
            get { return new ParameterAddress("SINT64", 1, 112723, 0, 3); }                        

        }
        /// <summary>
        /// Second row of the 112723 grid.
        /// </summary>
        public static ParameterAddress P1_112723_1_0
        {
            get { return new ParameterAddress("SINT64", 1, 112723, 1, 0); }                        

        }
        public static ParameterAddress P1_112723_1_1
        {
            get { return new ParameterAddress("SINT64", 1, 112723, 1, 1); }                        

        }
        public static ParameterAddress P1_112723_1_2
        {
            get { return new ParameterAddress("SINT64", 1, 112723, 1, 2); }                        

        }
        public static ParameterAddress P1_112723_1_3
        {
            get { return new ParameterAddress("SINT64", 1, 112723, 1, 3); }                        

        }
        /// <summary>
        /// 112724 grid, laid out exactly like 112723 one value higher in the third argument.
        /// </summary>
        public static ParameterAddress P1_112724_0_0
        {
            get { return new ParameterAddress("SINT64", 1, 112724, 0, 0); }                        

        }
        public static ParameterAddress P1_112724_0_1
        {
            get { return new ParameterAddress("SINT64", 1, 112724, 0, 1); }                        

        }
        public static ParameterAddress P1_112724_0_2
        {
            get { return new ParameterAddress("SINT64", 1, 112724, 0, 2); }                        

        }
        public static ParameterAddress P1_112724_0_3
        {
            get { return new ParameterAddress("SINT64", 1, 112724, 0, 3); }                        

        }
        /// <summary>
        /// Second row of the 112724 grid.
        /// </summary>
        public static ParameterAddress P1_112724_1_0
        {
            get { return new ParameterAddress("SINT64", 1, 112724, 1, 0); }                        

        }
        public static ParameterAddress P1_112724_1_1
        {
            get { return new ParameterAddress("SINT64", 1, 112724, 1, 1); }                        

        }
        public static ParameterAddress P1_112724_1_2
        {
            get { return new ParameterAddress("SINT64", 1, 112724, 1, 2); }                        

        }
        public static ParameterAddress P1_112724_1_3
        {
            get { return new ParameterAddress("SINT64", 1, 112724, 1, 3); }                        

        }
        /// <summary>
        /// 112725 is the last eight-slot grid in this file, with type string "FLOAT32".
        /// </summary>
        public static ParameterAddress P1_112725_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 112725, 0, 0); }                        

        }
        public static ParameterAddress P1_112725_0_1
        {
            get { return new ParameterAddress("FLOAT32", 1, 112725, 0, 1); }                        

        }
        public static ParameterAddress P1_112725_0_2
        {
            get { return new ParameterAddress("FLOAT32", 1, 112725, 0, 2); }                        

        }
        public static ParameterAddress P1_112725_0_3
        {
            get { return new ParameterAddress("FLOAT32", 1, 112725, 0, 3); }                        

        }
        /// <summary>
        /// Second row of the 112725 grid; P1_112725_1_3 is the highest last-argument value in this
        /// file.
        /// </summary>
        public static ParameterAddress P1_112725_1_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 112725, 1, 0); }                        

        }
        public static ParameterAddress P1_112725_1_1
        {
            get { return new ParameterAddress("FLOAT32", 1, 112725, 1, 1); }                        

        }
        public static ParameterAddress P1_112725_1_2
        {
            get { return new ParameterAddress("FLOAT32", 1, 112725, 1, 2); }                        

        }
        public static ParameterAddress P1_112725_1_3
        {
            get { return new ParameterAddress("FLOAT32", 1, 112725, 1, 3); }                        

        }
        /// <summary>
        /// From 112726 through 112737 the two-slot shape returns, with the fourth argument 0 or 1
        /// and the last argument always 0.
        /// </summary>
        public static ParameterAddress P1_112726_0_0
        {
            get { return new ParameterAddress("SINT64", 1, 112726, 0, 0); }                        

        }
        public static ParameterAddress P1_112726_1_0
        {
            get { return new ParameterAddress("SINT64", 1, 112726, 1, 0); }                        

        }
        /// <summary>
        /// 112727 repeats the "SINT64" two-slot shape of 112726.
        /// </summary>
        public static ParameterAddress P1_112727_0_0
        {
            get { return new ParameterAddress("SINT64", 1, 112727, 0, 0); }                        

        }
        public static ParameterAddress P1_112727_1_0
        {
            get { return new ParameterAddress("SINT64", 1, 112727, 1, 0); }                        

        }
        /// <summary>
        /// 112728 and 112729 use the "BOOL" type string, still in the two-slot shape.
        /// </summary>
        public static ParameterAddress P1_112728_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 112728, 0, 0); }                        

        }
        public static ParameterAddress P1_112728_1_0
        {
            get { return new ParameterAddress("BOOL", 1, 112728, 1, 0); }                        

        }
        public static ParameterAddress P1_112729_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 112729, 0, 0); }                        

        }
        public static ParameterAddress P1_112729_1_0
        {
            get { return new ParameterAddress("BOOL", 1, 112729, 1, 0); }                        

        }
        /// <summary>
        /// 112730 is the only third argument here with the "UINT08" type string.
        /// </summary>
        public static ParameterAddress P1_112730_0_0
        {
            get { return new ParameterAddress("UINT08", 1, 112730, 0, 0); }                        

        }
        public static ParameterAddress P1_112730_1_0
        {
            get { return new ParameterAddress("UINT08", 1, 112730, 1, 0); }                        

        }
        /// <summary>
        /// 112731 uses "UINT32"; the same type string appears again at 112735.
        /// </summary>
        public static ParameterAddress P1_112731_0_0
        {
            get { return new ParameterAddress("UINT32", 1, 112731, 0, 0); }                        

        }
        public static ParameterAddress P1_112731_1_0
        {
            get { return new ParameterAddress("UINT32", 1, 112731, 1, 0); }                        

        }
        /// <summary>
        /// 112732 through 112734 are three consecutive two-slot "SINT64" entries.
        /// </summary>
        public static ParameterAddress P1_112732_0_0
        {
            get { return new ParameterAddress("SINT64", 1, 112732, 0, 0); }                        

        }
        public static ParameterAddress P1_112732_1_0
        {
            get { return new ParameterAddress("SINT64", 1, 112732, 1, 0); }                        

        }
        public static ParameterAddress P1_112733_0_0
        {
            get { return new ParameterAddress("SINT64", 1, 112733, 0, 0); }                        

        }
        public static ParameterAddress P1_112733_1_0
        {
            get { return new ParameterAddress("SINT64", 1, 112733, 1, 0); }                        

        }
        public static ParameterAddress P1_112734_0_0
        {
            get { return new ParameterAddress("SINT64", 1, 112734, 0, 0); }                        

        }
        public static ParameterAddress P1_112734_1_0
        {
            get { return new ParameterAddress("SINT64", 1, 112734, 1, 0); }                        

        }
        /// <summary>
        /// 112735 repeats the "UINT32" type string in the two-slot shape.
        /// </summary>
        public static ParameterAddress P1_112735_0_0
        {
            get { return new ParameterAddress("UINT32", 1, 112735, 0, 0); }                        

        }
        public static ParameterAddress P1_112735_1_0
        {
            get { return new ParameterAddress("UINT32", 1, 112735, 1, 0); }                        

        }
        /// <summary>
        /// 112736 and 112737 close the file as two-slot "SINT64" entries.
        /// </summary>
        public static ParameterAddress P1_112736_0_0
        {
            get { return new ParameterAddress("SINT64", 1, 112736, 0, 0); }                        

        }
        public static ParameterAddress P1_112736_1_0
        {
            get { return new ParameterAddress("SINT64", 1, 112736, 1, 0); }                        

        }
        /// <summary>
        /// Entries are declared in ascending order of third, then fourth, then last argument; the
        /// order has no runtime effect, because each property stands alone and builds its value
        /// only when read.
        /// </summary>
        public static ParameterAddress P1_112737_0_0
        {
            get { return new ParameterAddress("SINT64", 1, 112737, 0, 0); }                        

        }
        /// <summary>
        /// Every address in this file passes 1 as its second argument and 0 or 1 as its fourth, and
        /// this final property follows the same rule.
        /// </summary>
        public static ParameterAddress P1_112737_1_0
        {
            get { return new ParameterAddress("SINT64", 1, 112737, 1, 0); }                        

        }
    }
}
