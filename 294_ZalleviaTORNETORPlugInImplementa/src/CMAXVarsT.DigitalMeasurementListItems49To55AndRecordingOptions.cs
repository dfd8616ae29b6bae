/*
 * Builds the default parameter data for two CMAX trace lists. The Item49InitData to Item55InitData
 * classes each build a 13-slot record of named text values for one status signal of the digital
 * measurement list: its names, check and display flags, and an input mask with exactly one bit
 * set. ParameterRecordingOptionListT creates four recording-option members named Item0 to Item3.
 * In DoInit it loads its own InitData, whose four entries carry the same names and give each
 * option a default check state and a bit position. Every value is written as a string, so numbers,
 * hex masks and booleans all reach the loader as text.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX {
    
    using Zallevia.Common.Parameter;
    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInBase;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    using System.Collections;

    /// <summary>
    /// This class holds variables, data and objects directly related to the parameterization for CMAX.
    /// </summary>
    public partial class CMAXVarsT : DrivesVarsT, ICMAXVarsT, IDrivesVarsT, IPlugInVars {
        public partial class TypeTraceConfigurationT  : GenBaseComplexVar, ITypeTraceConfigurationT { 
            public partial class DigitalMeasurementListT : GenBaseArrayVar, IDigitalMeasurementListT, IEnumerable {
                public partial class InitData : ctArrayData {
                    /// <summary>
                    /// Default record for list entry Item49. Its slot order (Reference, LongName,
                    /// IsChecked, ShortName, PhysicalValue, PhysicalType, PhysicalUnit, PairKey,
                    /// BitMask, OperationModes, MaskSpsInputData, MaskSpsOutputData, DisplayEnable)
                    /// is the same in all seven records for items 49 to 55. A change to the layout
                    /// therefore has to be made in each of them.
                    /// </summary>
                    public class Item49InitData : ctComplexData {
                        public  Item49InitData () {
                        // The record name carries the item's index in the list, so Item49 here
                        // pairs with the class name; a mismatch would attach these defaults to a
                        // differently named entry.
                        this.Name = "Item49";
                        // The size 13 matches the thirteen assignments below at indices 0 to 12.
                        // Adding a field without enlarging the array throws
                        // IndexOutOfRangeException. Enlarging it without filling the new slot
                        // leaves a null entry in Items.
                        this.Items = new ctParameterData[13];
                        // One local is reused, but a new ctSimpleData is created before each slot
                        // is filled. That is why every slot holds its own object; setting Name and
                        // Value again without the new would overwrite the object already stored in
                        // the previous slot.
                        ctSimpleData simpleData;
                        simpleData = new ctSimpleData();
                        simpleData.Name = "Reference";
                        // Reference is "14" in all seven records for items 49 to 55; like every
                        // value here it is stored as text, not as a number.
                        simpleData.Value = "14";
                        this.Items[0] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "LongName";
                            // LongName and PhysicalValue hold identical text in each record from
                            // Item49 to Item55, so changing one without the other makes them
                            // differ for the first time in this range.
                            simpleData.Value = "Trace.Parameter.StatusSignal.RSB.RCC";
                            this.Items[1] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "IsChecked";
                            // IsChecked starts as "false" for all seven signals in this range, so
                            // none of them is selected by default.
                            simpleData.Value = "false";
                            this.Items[2] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "ShortName";
                            // For Item49 the ShortName and the PairKey below are the same text,
                            // "RSB.RCC"; the two part ways only for Item54 and Item55.
                            simpleData.Value = "RSB.RCC";
                            this.Items[3] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "PhysicalValue";
                            simpleData.Value = "Trace.Parameter.StatusSignal.RSB.RCC";
                            this.Items[4] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "PhysicalType";
                            // PhysicalType and PhysicalUnit are both "Digital" in every record for
                            // items 49 to 55.
                            simpleData.Value = "Digital";
                            this.Items[5] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "PhysicalUnit";
                            simpleData.Value = "Digital";
                            this.Items[6] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "PairKey";
                            simpleData.Value = "RSB.RCC";
                            this.Items[7] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "BitMask";
                            // BitMask is written in hex notation ("0x0"), while both MaskSps
                            // values further down are plain decimal text, so the record mixes the
                            // two notations.
                            simpleData.Value = "0x0";
                            this.Items[8] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "OperationModes";
                            // OperationModes is "0x1" in each of the seven records, again in hex
                            // notation.
                            simpleData.Value = "0x1";
                            this.Items[9] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "MaskSpsInputData";
                            // 8589934592 is 2^33, a mask with only bit 33 set. It is larger than
                            // 2147483647, the int maximum, so the number does not fit a 32-bit
                            // integer and needs a 64-bit type to keep the bit.
                            simpleData.Value = "8589934592";
                            this.Items[10] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "MaskSpsOutputData";
                            // The output mask is "0": no bit is set for this signal in any of the
                            // records from Item49 to Item55.
                            simpleData.Value = "0";
                            this.Items[11] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "DisplayEnable";
                            // DisplayEnable is "true" for Item49 to Item53 and "false" only for
                            // Item54 and Item55.
                            simpleData.Value = "true";
                            this.Items[12] = simpleData;
                        }
                    }
                    /// <summary>
                    /// Default record for Item50. It has the same layout and constants as Item49;
                    /// only the name text (RSB.COM1) and the input mask differ.
                    /// </summary>
                    public class Item50InitData : ctComplexData {
                        public  Item50InitData () {
                        this.Name = "Item50";
                        this.Items = new ctParameterData[13];
                        ctSimpleData simpleData;
                        simpleData = new ctSimpleData();
                        simpleData.Name = "Reference";
                        simpleData.Value = "14";
                        this.Items[0] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "LongName";
                            // LongName, ShortName, PhysicalValue and PairKey all change together
                            // from item to item; in this record they all refer to RSB.COM1.
                            simpleData.Value = "Trace.Parameter.StatusSignal.RSB.COM1";
                            this.Items[1] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "IsChecked";
                            simpleData.Value = "false";
                            this.Items[2] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "ShortName";
                            simpleData.Value = "RSB.COM1";
                            this.Items[3] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "PhysicalValue";
                            simpleData.Value = "Trace.Parameter.StatusSignal.RSB.COM1";
                            this.Items[4] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "PhysicalType";
                            simpleData.Value = "Digital";
                            this.Items[5] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "PhysicalUnit";
                            simpleData.Value = "Digital";
                            this.Items[6] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "PairKey";
                            simpleData.Value = "RSB.COM1";
                            this.Items[7] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "BitMask";
                            simpleData.Value = "0x0";
                            this.Items[8] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "OperationModes";
                            simpleData.Value = "0x1";
                            this.Items[9] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "MaskSpsInputData";
                            // 17179869184 is 2^34, exactly twice Item49's 2^33. Each record in
                            // this run moves the single set bit one place up.
                            simpleData.Value = "17179869184";
                            this.Items[10] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "MaskSpsOutputData";
                            simpleData.Value = "0";
                            this.Items[11] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "DisplayEnable";
                            simpleData.Value = "true";
                            this.Items[12] = simpleData;
                        }
                    }
                    /// <summary>
                    /// Default record for Item51 (RSB.RCE). Apart from the names and its input mask
                    /// it repeats the constants of Item49.
                    /// </summary>
                    public class Item51InitData : ctComplexData {
                        public  Item51InitData () {
                        this.Name = "Item51";
                        this.Items = new ctParameterData[13];
                        ctSimpleData simpleData;
                        simpleData = new ctSimpleData();
                        simpleData.Name = "Reference";
                        simpleData.Value = "14";
                        this.Items[0] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "LongName";
                            // The RSB.RCE text appears in LongName, ShortName, PhysicalValue and
                            // PairKey; all four have to be edited together to rename the signal.
                            simpleData.Value = "Trace.Parameter.StatusSignal.RSB.RCE";
                            this.Items[1] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "IsChecked";
                            simpleData.Value = "false";
                            this.Items[2] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "ShortName";
                            simpleData.Value = "RSB.RCE";
                            this.Items[3] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "PhysicalValue";
                            simpleData.Value = "Trace.Parameter.StatusSignal.RSB.RCE";
                            this.Items[4] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "PhysicalType";
                            simpleData.Value = "Digital";
                            this.Items[5] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "PhysicalUnit";
                            simpleData.Value = "Digital";
                            this.Items[6] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "PairKey";
                            simpleData.Value = "RSB.RCE";
                            this.Items[7] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "BitMask";
                            simpleData.Value = "0x0";
                            this.Items[8] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "OperationModes";
                            simpleData.Value = "0x1";
                            this.Items[9] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "MaskSpsInputData";
                            // 34359738368 is 2^35, twice Item50's value, so bit 35 is the only one
                            // set.
                            simpleData.Value = "34359738368";
                            this.Items[10] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "MaskSpsOutputData";
                            simpleData.Value = "0";
                            this.Items[11] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "DisplayEnable";
                            simpleData.Value = "true";
                            this.Items[12] = simpleData;
                        }
                    }
                    /// <summary>
                    /// Default record for Item52 (RSB.VLIM), built the same way as the records
                    /// before it.
                    /// </summary>
                    public class Item52InitData : ctComplexData {
                        public  Item52InitData () {
                        this.Name = "Item52";
                        this.Items = new ctParameterData[13];
                        ctSimpleData simpleData;
                        simpleData = new ctSimpleData();
                        simpleData.Name = "Reference";
                        simpleData.Value = "14";
                        this.Items[0] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "LongName";
                            // As in the other records, LongName below is repeated verbatim in
                            // PhysicalValue.
                            simpleData.Value = "Trace.Parameter.StatusSignal.RSB.VLIM";
                            this.Items[1] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "IsChecked";
                            simpleData.Value = "false";
                            this.Items[2] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "ShortName";
                            simpleData.Value = "RSB.VLIM";
                            this.Items[3] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "PhysicalValue";
                            simpleData.Value = "Trace.Parameter.StatusSignal.RSB.VLIM";
                            this.Items[4] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "PhysicalType";
                            simpleData.Value = "Digital";
                            this.Items[5] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "PhysicalUnit";
                            simpleData.Value = "Digital";
                            this.Items[6] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "PairKey";
                            simpleData.Value = "RSB.VLIM";
                            this.Items[7] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "BitMask";
                            simpleData.Value = "0x0";
                            this.Items[8] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "OperationModes";
                            simpleData.Value = "0x1";
                            this.Items[9] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "MaskSpsInputData";
                            // 68719476736 is 2^36: bit 36, continuing the doubling from 2^33 at
                            // Item49.
                            simpleData.Value = "68719476736";
                            this.Items[10] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "MaskSpsOutputData";
                            simpleData.Value = "0";
                            this.Items[11] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "DisplayEnable";
                            simpleData.Value = "true";
                            this.Items[12] = simpleData;
                        }
                    }
                    /// <summary>
                    /// Default record for Item53 (RSB.XLIM). It is the last record in this run
                    /// whose ShortName equals its PairKey and whose DisplayEnable is "true".
                    /// </summary>
                    public class Item53InitData : ctComplexData {
                        public  Item53InitData () {
                        this.Name = "Item53";
                        this.Items = new ctParameterData[13];
                        ctSimpleData simpleData;
                        simpleData = new ctSimpleData();
                        simpleData.Name = "Reference";
                        simpleData.Value = "14";
                        this.Items[0] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "LongName";
                            // LongName text for RSB.XLIM; PhysicalValue below carries the same
                            // string.
                            simpleData.Value = "Trace.Parameter.StatusSignal.RSB.XLIM";
                            this.Items[1] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "IsChecked";
                            simpleData.Value = "false";
                            this.Items[2] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "ShortName";
                            simpleData.Value = "RSB.XLIM";
                            this.Items[3] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "PhysicalValue";
                            simpleData.Value = "Trace.Parameter.StatusSignal.RSB.XLIM";
                            this.Items[4] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "PhysicalType";
                            simpleData.Value = "Digital";
                            this.Items[5] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "PhysicalUnit";
                            simpleData.Value = "Digital";
                            this.Items[6] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "PairKey";
                            simpleData.Value = "RSB.XLIM";
                            this.Items[7] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "BitMask";
                            simpleData.Value = "0x0";
                            this.Items[8] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "OperationModes";
                            simpleData.Value = "0x1";
                            this.Items[9] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "MaskSpsInputData";
                            // 137438953472 is 2^37, twice Item52's mask, so bit 37 is set.
                            simpleData.Value = "137438953472";
                            this.Items[10] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "MaskSpsOutputData";
                            simpleData.Value = "0";
                            this.Items[11] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "DisplayEnable";
                            simpleData.Value = "true";
                            this.Items[12] = simpleData;
                        }
                    }
                    /// <summary>
                    /// Default record for Item54. Unlike Items 49 to 53, its ShortName is "RSB.-"
                    /// and its DisplayEnable is "false", while the long names and PairKey use
                    /// RSB.B6.
                    /// </summary>
                    public class Item54InitData : ctComplexData {
                        public  Item54InitData () {
                        this.Name = "Item54";
                        this.Items = new ctParameterData[13];
                        ctSimpleData simpleData;
                        simpleData = new ctSimpleData();
                        simpleData.Name = "Reference";
                        simpleData.Value = "14";
                        this.Items[0] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "LongName";
                            // LongName and PhysicalValue name RSB.B6 even though the ShortName
                            // does not.
                            simpleData.Value = "Trace.Parameter.StatusSignal.RSB.B6";
                            this.Items[1] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "IsChecked";
                            simpleData.Value = "false";
                            this.Items[2] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "ShortName";
                            // "RSB.-" is also Item55's ShortName, so the short name alone cannot
                            // tell these two entries apart.
                            simpleData.Value = "RSB.-";
                            this.Items[3] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "PhysicalValue";
                            simpleData.Value = "Trace.Parameter.StatusSignal.RSB.B6";
                            this.Items[4] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "PhysicalType";
                            simpleData.Value = "Digital";
                            this.Items[5] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "PhysicalUnit";
                            simpleData.Value = "Digital";
                            this.Items[6] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "PairKey";
                            // PairKey stays distinct ("RSB.B6" here, "RSB.B7" in Item55) even
                            // where the ShortName is shared.
                            simpleData.Value = "RSB.B6";
                            this.Items[7] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "BitMask";
                            simpleData.Value = "0x0";
                            this.Items[8] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "OperationModes";
                            simpleData.Value = "0x1";
                            this.Items[9] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "MaskSpsInputData";
                            // 274877906944 is 2^38, twice Item53's value, so this record still
                            // carries its own single bit.
                            simpleData.Value = "274877906944";
                            this.Items[10] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "MaskSpsOutputData";
                            simpleData.Value = "0";
                            this.Items[11] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "DisplayEnable";
                            // DisplayEnable is "false" here, one of only two records in items 49
                            // to 55 with that default.
                            simpleData.Value = "false";
                            this.Items[12] = simpleData;
                        }
                    }
                    /// <summary>
                    /// Default record for Item55. It matches Item54 in form, with a shared "RSB.-"
                    /// short name and display disabled, but names RSB.B7 and uses the next mask
                    /// bit.
                    /// </summary>
                    public class Item55InitData : ctComplexData {
                        public  Item55InitData () {
                        this.Name = "Item55";
                        this.Items = new ctParameterData[13];
                        ctSimpleData simpleData;
                        simpleData = new ctSimpleData();
                        simpleData.Name = "Reference";
                        simpleData.Value = "14";
                        this.Items[0] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "LongName";
                            // LongName for RSB.B7; it is repeated in PhysicalValue and differs
                            // from Item54 only in the final character.
                            simpleData.Value = "Trace.Parameter.StatusSignal.RSB.B7";
                            this.Items[1] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "IsChecked";
                            simpleData.Value = "false";
                            this.Items[2] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "ShortName";
                            // The same ShortName text as Item54; any code that looks up entries by
                            // ShortName would find two matches in this range.
                            simpleData.Value = "RSB.-";
                            this.Items[3] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "PhysicalValue";
                            simpleData.Value = "Trace.Parameter.StatusSignal.RSB.B7";
                            this.Items[4] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "PhysicalType";
                            simpleData.Value = "Digital";
                            this.Items[5] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "PhysicalUnit";
                            simpleData.Value = "Digital";
                            this.Items[6] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "PairKey";
                            // "RSB.B7" keeps this record's PairKey distinct from Item54's
                            // "RSB.B6".
                            simpleData.Value = "RSB.B7";
                            this.Items[7] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "BitMask";
                            simpleData.Value = "0x0";
                            this.Items[8] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "OperationModes";
                            simpleData.Value = "0x1";
                            this.Items[9] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "MaskSpsInputData";
                            // 549755813888 is 2^39, the highest single bit in this run. Item49 to
                            // Item55 together cover bits 33 to 39, each mask used by exactly one
                            // record.
                            simpleData.Value = "549755813888";
                            this.Items[10] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "MaskSpsOutputData";
                            simpleData.Value = "0";
                            this.Items[11] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "DisplayEnable";
                            // Display is disabled by default, the same as in Item54.
                            simpleData.Value = "false";
                            this.Items[12] = simpleData;
                        }
                    }
                }
            }
            /// <summary>
            /// List variable holding four parameter-recording options. The constructor creates the
            /// members, DoInit loads their defaults from the nested InitData, and the explicit
            /// interface members expose the members, their count and the list itself through
            /// IParameterRecordingOptionListT.
            /// </summary>
            public class ParameterRecordingOptionListT : GenBaseArrayVar, IParameterRecordingOptionListT, IEnumerable {
                /// <summary>
                /// Passes a ParameterRecordingOptionT named "Item" to the base as the template
                /// member. It then adds four members whose names, Item0 to Item3, match the Name of
                /// each InitData entry in the same order.
                /// </summary>
                public  ParameterRecordingOptionListT (string name, VariantFactory varFactory): 
                        base (name, new ParameterRecordingOptionT("Item", varFactory)) {
                    // DefaultSaveData is switched on before any member is added.
                    this.DefaultSaveData = true;
                    // BeginInit is called on the template member only; the four members added next
                    // are constructed without a BeginInit call in this constructor.
                    this.TemplateMember.BeginInit();
                    // The members must stay in the same count and names as the InitData entries
                    // (four, Item0 to Item3); adding a fifth here needs a matching Item4InitData
                    // and a larger array in InitData.
                    this.Add(new ParameterRecordingOptionT("Item0", varFactory));
                    this.Add(new ParameterRecordingOptionT("Item1", varFactory));
                    this.Add(new ParameterRecordingOptionT("Item2", varFactory));
                    this.Add(new ParameterRecordingOptionT("Item3", varFactory));
                }
                
                /// <summary>
                /// Copy constructor; all copying is done by the base class, and this type adds no
                /// fields of its own to copy.
                /// </summary>
                public  ParameterRecordingOptionListT (ParameterRecordingOptionListT source): 
                        base (source) {
                }
                          
                /// <summary>
                /// Protected copy variant that passes the beginInit and excludeExpressions flags to
                /// the base constructor unchanged, so their effect is decided there.
                /// </summary>
                protected  ParameterRecordingOptionListT (ParameterRecordingOptionListT source, bool beginInit, bool excludeExpressions): 
                        base (source, beginInit, excludeExpressions) {
                }
                
                /// <summary>
                /// The base initialization runs first, and only then are this list's defaults
                /// loaded. That way the values from InitData are applied after, not before,
                /// whatever the base sets up.
                /// </summary>
                protected override void DoInit (CalculatorFactory calcFactory) {
                    base.DoInit (calcFactory);
                    // A new InitData is built on every call, so each load gets its own fresh set
                    // of record objects rather than sharing one.
                    this.LoadData(new InitData());
                }
                /// <summary>
                /// Explicit interface indexer. It reads Members[i] and casts it to
                /// IParameterRecordingOptionT; a member that does not implement that interface
                /// makes the cast throw InvalidCastException, and any bounds check on i is left to
                /// Members.
                /// </summary>
                IParameterRecordingOptionT IParameterRecordingOptionListT.this [int i] {
                    get {
                        return ((IParameterRecordingOptionT)(this.Members[i]));
                    }
                }
                int IParameterRecordingOptionListT.GetCount() {
                    // Returns the base Count. After the constructor this is 4, one for each Add
                    // call.
                    return this.Count;
                }
                ParameterRecordingOptionListT IParameterRecordingOptionListT.GetVar() {
                    // Hands back this same instance rather than a copy, so changes made through
                    // the returned object affect this list.
                    return this;
                }
                /// <summary>
                /// Default data for the four recording options. Each entry holds three text values:
                /// Name, IsChecked and BitPosition.
                /// </summary>
                public class InitData : ctArrayData {
                    public InitData () {
                        // Four slots, one for each member added in the constructor, filled in the
                        // same order as Item0 to Item3.
                        this.Items = new ctParameterData[4];
                        this.Items[0] = new Item0InitData();
                        this.Items[1] = new Item1InitData();
                        this.Items[2] = new Item2InitData();
                        this.Items[3] = new Item3InitData();
                    }
                    /// <summary>
                    /// Defaults for Item0, the ReadBySPS option. Bit position 0 corresponds to mask
                    /// 1 (1 shifted left by 0).
                    /// </summary>
                    public class Item0InitData : ctComplexData {
                        public  Item0InitData () {
                        this.Name = "Item0";
                        this.Items = new ctParameterData[3];
                        ctSimpleData simpleData;
                        simpleData = new ctSimpleData();
                        simpleData.Name = "Name";
                        // Name holds the option's key text, not the member name; the member name
                        // is set separately through this.Name above.
                        simpleData.Value = "Trace.ParameterRecordingOption.ReadBySPS";
                        this.Items[0] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "IsChecked";
                            // ReadBySPS starts unchecked, so its mask value 1 is not part of the
                            // default combination.
                            simpleData.Value = "false";
                            this.Items[1] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "BitPosition";
                            // Position "0" is the lowest bit. The positions used in this list are
                            // 0, 1, 4 and 5, each option having its own bit.
                            simpleData.Value = "0";
                            this.Items[2] = simpleData;
                        }
                    }
                    /// <summary>
                    /// Defaults for Item1, the WriteBySPS option, at bit position 1 (mask 2).
                    /// </summary>
                    public class Item1InitData : ctComplexData {
                        public  Item1InitData () {
                        this.Name = "Item1";
                        this.Items = new ctParameterData[3];
                        ctSimpleData simpleData;
                        simpleData = new ctSimpleData();
                        simpleData.Name = "Name";
                        simpleData.Value = "Trace.ParameterRecordingOption.WriteBySPS";
                        this.Items[0] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "IsChecked";
                            // This is the only option checked by default. With the defaults as
                            // they stand, the combined mask is therefore 2.
                            simpleData.Value = "true";
                            this.Items[1] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "BitPosition";
                            // Position "1" gives mask 2; combined with Item0's mask 1, the two SPS
                            // options cover values 1 and 2.
                            simpleData.Value = "1";
                            this.Items[2] = simpleData;
                        }
                    }
                    /// <summary>
                    /// Reads by TORNETOR. Bit position 4 gives mask 16, so positions 2 and 3 are
                    /// skipped.
                    /// </summary>
                    public class Item2InitData : ctComplexData {
                        /// <summary>
                        /// ReadByTORNETOR starts unchecked, so its mask 16 adds nothing to the
                        /// default combination of 2.
                        /// </summary>
                        public  Item2InitData () {
                        this.Name = "Item2";
                        this.Items = new ctParameterData[3];
                        ctSimpleData simpleData;
                        simpleData = new ctSimpleData();
                        simpleData.Name = "Name";
                        simpleData.Value = "Trace.ParameterRecordingOption.ReadByTORNETOR";
                        this.Items[0] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "IsChecked";
                            simpleData.Value = "false";
                            this.Items[1] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "BitPosition";
                            // Stored as text like the other positions; it must stay unique among
                            // the four options so that no two of them share a bit.
                            simpleData.Value = "4";
                            this.Items[2] = simpleData;
                        }
                    }
                    /// <summary>
                    /// Writes by TORNETOR. Bit position 5 gives mask 32. With every option checked the
                    /// combined mask is 1+2+16+32 = 51.
                    /// </summary>
                    public class Item3InitData : ctComplexData {
                        /// <summary>
                        /// WriteByTORNETOR also starts unchecked. With all four defaults applied,
                        /// only Item1's bit is set, giving a combined mask of 2.
                        /// </summary>
                        public  Item3InitData () {
                        this.Name = "Item3";
                        this.Items = new ctParameterData[3];
                        ctSimpleData simpleData;
                        simpleData = new ctSimpleData();
                        simpleData.Name = "Name";
                        simpleData.Value = "Trace.ParameterRecordingOption.WriteByTORNETOR";
                        this.Items[0] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "IsChecked";
                            simpleData.Value = "false";
                            this.Items[1] = simpleData;
                            simpleData = new ctSimpleData();
                            simpleData.Name = "BitPosition";
                            // Position "5" is the highest bit used in this list; a new option
                            // would need a position not already taken by 0, 1, 4 or 5.
                            simpleData.Value = "5";
                            this.Items[2] = simpleData;
                        }
                    }
                }
            }
        }
    }
}
