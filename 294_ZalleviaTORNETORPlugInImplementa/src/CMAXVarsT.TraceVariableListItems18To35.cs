/*
 * Supplies fixed starting values for the trace list entries Item18 to Item35 and builds a list of
 * analog measurement parameters. Each ItemNInitData constructor names its complex data node after
 * its item and fills a four-slot array with simple named values (Id, Name, IsChecked,
 * RecordDataType), all held as text. The Id rises by one per entry, from 103 for Item18 to 120 for
 * Item35, and the Name suffix trails the item number by 15. AnalogMeasurementListT hands a
 * template member to its base, turns on default saving, begins initialization of that template and
 * then adds members named Item0 to Item33. DoInit runs the base initialization before loading an
 * InitData container, and the explicit interface members expose the indexed members, the count and
 * the list object itself.
 */
using Common = Zallevia.Common;
using Parameter = Zallevia.Common.Parameter;
using PlugInBase = Zallevia.TORNETOR.PlugInBase;
using Drives = Zallevia.TORNETOR.PlugInBase.Drives;
using EditorSDK = Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX {
    using Data = Zallevia.EditorSDK.Data;
    
    public partial class CMAXVarsT : Drives.DrivesVarsT, ICMAXVarsT {
        
        #region TypeTraceConfigurationT
        
        /// <summary>
        /// Core implementation of full interface TypeTraceConfigurationT
        /// </summary>
        public partial class TypeTraceConfigurationT : Data.GenBaseComplexVar, ITypeTraceConfigurationT {
            
            #region TraceVariableListT
            
            /// <summary>
            /// Core implementation of full interface TraceVariableListT
            /// </summary>
            public partial class TraceVariableListT : Data.GenBaseArrayVar, ITraceVariableListT {
                
                #region InitData
                
                /// <summary>
                /// Container for initialization data of variable 'TraceVariableListT'. This may be default data or values loaded from a stored device.
                /// </summary>
                public partial class InitData : Parameter.ctArrayData {
                    
                    #region Item18InitData
                    
                    /// <summary>
                    /// Initial data node for the trace list entry Item18, made of one complex value
                    /// that holds four simple named values.
                    /// </summary>
                    public class Item18InitData : Parameter.ctComplexData {
                        
                        public Item18InitData() {
                            // The node name is set before Items is filled; the name Item18 goes
                            // with the Id 103 written below.
                            Name = "Item18";
                            // Exactly four slots are allocated, so each block below must write an
                            // index from 0 to 3; adding a fifth field means raising this length as
                            // well.
                            Items = new Parameter.ctParameterData[4];
                            {
                                // Each field is built inside its own brace block, so the local
                                // name data can be declared again for the next field without a
                                // clash.
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "Id";
                                // Id is stored as the text 103, not as a number, so a reader has
                                // to parse it before doing any arithmetic on it.
                                data.Value = "103";
                                Items[0] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "Name";
                                // The display name suffix is the item number minus 15: for Item18
                                // that gives 18 - 15 = 3, hence ControllerTestSignal3.
                                data.Value = "ControllerTestSignal3";
                                Items[1] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "IsChecked";
                                // IsChecked starts as the text false here and in every other entry
                                // of this file.
                                data.Value = "false";
                                Items[2] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "RecordDataType";
                                // RecordDataType is the text 5 in all eighteen entries shown here.
                                data.Value = "5";
                                // Slot 3 is the last valid index of the four-slot array; writing
                                // Items[4] would throw IndexOutOfRangeException.
                                Items[3] = data;
                            }
                        }
                    }
                    #endregion
                    
                    #region Item19InitData
                    
                    /// <summary>
                    /// Entry Item19 repeats the Item18 layout with each counter one higher: Id 104
                    /// and name suffix 4.
                    /// </summary>
                    public class Item19InitData : Parameter.ctComplexData {
                        
                        /// <summary>
                        /// Each construction creates new ctSimpleData objects, so two
                        /// Item19InitData instances never share field objects.
                        /// </summary>
                        public Item19InitData() {
                            Name = "Item19";
                            Items = new Parameter.ctParameterData[4];
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "Id";
                                data.Value = "104";
                                // The slot index fixes where each field sits in Items; the field
                                // name plays no part in that position.
                                Items[0] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "Name";
                                data.Value = "ControllerTestSignal4";
                                // The name differs from the node name: Item19 carries
                                // ControllerTestSignal4 because the suffix trails the item number
                                // by 15.
                                Items[1] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "IsChecked";
                                data.Value = "false";
                                Items[2] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "RecordDataType";
                                data.Value = "5";
                                Items[3] = data;
                            }
                        }
                    }
                    #endregion
                    
                    #region Item20InitData
                    
                    /// <summary>
                    /// Entry Item20, worked through the shared rule: 20 + 85 gives the Id 105, and
                    /// 20 - 15 gives the name suffix 5.
                    /// </summary>
                    public class Item20InitData : Parameter.ctComplexData {
                        
                        public Item20InitData() {
                            // Because Name and Items are assigned in the constructor, every new
                            // Item20InitData starts with the same values, and changes made to one
                            // instance after construction stay with that instance.
                            Name = "Item20";
                            Items = new Parameter.ctParameterData[4];
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "Id";
                                data.Value = "105";
                                Items[0] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "Name";
                                data.Value = "ControllerTestSignal5";
                                Items[1] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "IsChecked";
                                data.Value = "false";
                                // Slot 2 holds IsChecked; its value false is text, so turning it
                                // into a bool takes a parse step.
                                Items[2] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "RecordDataType";
                                data.Value = "5";
                                Items[3] = data;
                            }
                        }
                    }
                    #endregion
                    
                    #region Item21InitData
                    
                    /// <summary>
                    /// Entry Item21, with Id 106 and name suffix 6; the remaining fields match
                    /// every other entry.
                    /// </summary>
                    public class Item21InitData : Parameter.ctComplexData {
                        
                        public Item21InitData() {
                            Name = "Item21";
                            // The array exists before the blocks that fill it, so while the
                            // constructor runs, the slots not yet written are still null.
                            Items = new Parameter.ctParameterData[4];
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "Id";
                                data.Value = "106";
                                Items[0] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "Name";
                                data.Value = "ControllerTestSignal6";
                                Items[1] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "IsChecked";
                                data.Value = "false";
                                Items[2] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "RecordDataType";
                                data.Value = "5";
                                // Once this slot is written, no slot of Items is null and the node
                                // is complete.
                                Items[3] = data;
                            }
                        }
                    }
                    #endregion
                    
                    #region Item22InitData
                    
                    /// <summary>
                    /// Entry Item22, with Id 107 and name suffix 7.
                    /// </summary>
                    public class Item22InitData : Parameter.ctComplexData {
                        
                        public Item22InitData() {
                            Name = "Item22";
                            Items = new Parameter.ctParameterData[4];
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "Id";
                                // The Ids across these entries are distinct and run without gaps
                                // from 103 to 120, so an Item36 that follows the same rule would
                                // take 121.
                                data.Value = "107";
                                Items[0] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "Name";
                                // 22 - 15 = 7, which gives ControllerTestSignal7.
                                data.Value = "ControllerTestSignal7";
                                Items[1] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "IsChecked";
                                data.Value = "false";
                                Items[2] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "RecordDataType";
                                data.Value = "5";
                                Items[3] = data;
                            }
                        }
                    }
                    #endregion
                    
                    #region Item23InitData
                    
                    /// <summary>
                    /// Entry Item23, with Id 108 and name suffix 8.
                    /// </summary>
                    public class Item23InitData : Parameter.ctComplexData {
                        
                        public Item23InitData() {
                            Name = "Item23";
                            Items = new Parameter.ctParameterData[4];
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "Id";
                                // 23 + 85 = 108, which keeps the Id one above Item22's 107.
                                data.Value = "108";
                                Items[0] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "Name";
                                data.Value = "ControllerTestSignal8";
                                Items[1] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "IsChecked";
                                data.Value = "false";
                                Items[2] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                // The field name RecordDataType is spelled the same way in every
                                // entry, so a change made here alone would set this entry apart
                                // from its neighbours.
                                data.Name = "RecordDataType";
                                data.Value = "5";
                                Items[3] = data;
                            }
                        }
                    }
                    #endregion
                    
                    #region Item24InitData
                    
                    /// <summary>
                    /// Entry Item24, with Id 109 and name suffix 9, the last single-digit suffix in
                    /// this file.
                    /// </summary>
                    public class Item24InitData : Parameter.ctComplexData {
                        
                        public Item24InitData() {
                            Name = "Item24";
                            Items = new Parameter.ctParameterData[4];
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "Id";
                                data.Value = "109";
                                Items[0] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "Name";
                                // 24 - 15 = 9, which gives ControllerTestSignal9.
                                data.Value = "ControllerTestSignal9";
                                Items[1] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "IsChecked";
                                data.Value = "false";
                                Items[2] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "RecordDataType";
                                data.Value = "5";
                                Items[3] = data;
                            }
                        }
                    }
                    #endregion
                    
                    #region Item25InitData
                    
                    /// <summary>
                    /// Entry Item25, with Id 110; from this entry on, the name suffix has two
                    /// digits, starting at 10.
                    /// </summary>
                    public class Item25InitData : Parameter.ctComplexData {
                        
                        public Item25InitData() {
                            Name = "Item25";
                            Items = new Parameter.ctParameterData[4];
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "Id";
                                // The Id text gains a digit at no point here: every Id from 103 to
                                // 120 has three characters.
                                data.Value = "110";
                                Items[0] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "Name";
                                // 25 - 15 = 10; the suffix is written in full decimal with no
                                // padding, so it gets longer than ControllerTestSignal9.
                                data.Value = "ControllerTestSignal10";
                                Items[1] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "IsChecked";
                                data.Value = "false";
                                Items[2] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "RecordDataType";
                                data.Value = "5";
                                Items[3] = data;
                            }
                        }
                    }
                    #endregion
                    
                    #region Item26InitData
                    
                    /// <summary>
                    /// Entry Item26, with Id 111 and name suffix 11.
                    /// </summary>
                    public class Item26InitData : Parameter.ctComplexData {
                        
                        public Item26InitData() {
                            Name = "Item26";
                            Items = new Parameter.ctParameterData[4];
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "Id";
                                // 26 + 85 = 111.
                                data.Value = "111";
                                Items[0] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "Name";
                                data.Value = "ControllerTestSignal11";
                                Items[1] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "IsChecked";
                                data.Value = "false";
                                // Every entry's IsChecked slot starts unchecked, so nothing in
                                // these defaults marks any entry as selected.
                                Items[2] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "RecordDataType";
                                data.Value = "5";
                                Items[3] = data;
                            }
                        }
                    }
                    #endregion
                    
                    #region Item27InitData
                    
                    /// <summary>
                    /// Entry Item27: 27 + 85 = 112 gives the Id, and 27 - 15 = 12 gives the name
                    /// suffix.
                    /// </summary>
                    public class Item27InitData : Parameter.ctComplexData {
                        
                        public Item27InitData() {
                            Name = "Item27";
                            // The same four-slot length as in every entry, so a loop over Items
                            // sees four elements for each node.
                            Items = new Parameter.ctParameterData[4];
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "Id";
                                data.Value = "112";
                                Items[0] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "Name";
                                // The suffix 12 matches the rule traced above for this entry.
                                data.Value = "ControllerTestSignal12";
                                Items[1] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "IsChecked";
                                data.Value = "false";
                                Items[2] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "RecordDataType";
                                data.Value = "5";
                                Items[3] = data;
                            }
                        }
                    }
                    #endregion
                    
                    #region Item28InitData
                    
                    /// <summary>
                    /// Entry Item28, with Id 113 and name suffix 13.
                    /// </summary>
                    public class Item28InitData : Parameter.ctComplexData {
                        
                        public Item28InitData() {
                            Name = "Item28";
                            Items = new Parameter.ctParameterData[4];
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "Id";
                                // 28 + 85 = 113.
                                data.Value = "113";
                                Items[0] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "Name";
                                data.Value = "ControllerTestSignal13";
                                Items[1] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "IsChecked";
                                data.Value = "false";
                                Items[2] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "RecordDataType";
                                // Slot 3 carries the same RecordDataType text as the other
                                // entries.
                                data.Value = "5";
                                Items[3] = data;
                            }
                        }
                    }
                    #endregion
                    
                    #region Item29InitData
                    
                    /// <summary>
                    /// Entry Item29, with Id 114 and name suffix 14.
                    /// </summary>
                    public class Item29InitData : Parameter.ctComplexData {
                        
                        public Item29InitData() {
                            Name = "Item29";
                            Items = new Parameter.ctParameterData[4];
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "Id";
                                // 29 + 85 = 114; the Id and the name suffix always differ by
                                // exactly 100, here 114 and 14.
                                data.Value = "114";
                                Items[0] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "Name";
                                data.Value = "ControllerTestSignal14";
                                Items[1] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "IsChecked";
                                data.Value = "false";
                                Items[2] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "RecordDataType";
                                data.Value = "5";
                                Items[3] = data;
                            }
                        }
                    }
                    #endregion
                    
                    #region Item30InitData
                    
                    /// <summary>
                    /// Entry Item30, with Id 115 and name suffix 15.
                    /// </summary>
                    public class Item30InitData : Parameter.ctComplexData {
                        
                        public Item30InitData() {
                            // The node name Item30 is the only place this constructor records
                            // which item it stands for, apart from the values derived from that
                            // number.
                            Name = "Item30";
                            Items = new Parameter.ctParameterData[4];
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "Id";
                                data.Value = "115";
                                Items[0] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "Name";
                                // 30 - 15 = 15, so for this entry the item number and the suffix
                                // happen to differ from each other by 15, and the suffix equals
                                // 15.
                                data.Value = "ControllerTestSignal15";
                                Items[1] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "IsChecked";
                                data.Value = "false";
                                Items[2] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "RecordDataType";
                                data.Value = "5";
                                Items[3] = data;
                            }
                        }
                    }
                    #endregion
                    
                    #region Item31InitData
                    
                    /// <summary>
                    /// Entry Item31, with Id 116 and name suffix 16.
                    /// </summary>
                    public class Item31InitData : Parameter.ctComplexData {
                        
                        public Item31InitData() {
                            Name = "Item31";
                            Items = new Parameter.ctParameterData[4];
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "Id";
                                // 31 + 85 = 116.
                                data.Value = "116";
                                Items[0] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "Name";
                                data.Value = "ControllerTestSignal16";
                                Items[1] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "IsChecked";
                                data.Value = "false";
                                Items[2] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "RecordDataType";
                                data.Value = "5";
                                Items[3] = data;
                            }
                        }
                    }
                    #endregion
                    
                    #region Item32InitData
                    
                    /// <summary>
                    /// Entry Item32, with Id 117 and name suffix 17.
                    /// </summary>
                    public class Item32InitData : Parameter.ctComplexData {
                        
                        public Item32InitData() {
                            Name = "Item32";
                            Items = new Parameter.ctParameterData[4];
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "Id";
                                data.Value = "117";
                                Items[0] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "Name";
                                // 32 - 15 = 17, which gives ControllerTestSignal17.
                                data.Value = "ControllerTestSignal17";
                                Items[1] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "IsChecked";
                                data.Value = "false";
                                Items[2] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "RecordDataType";
                                data.Value = "5";
                                Items[3] = data;
                            }
                        }
                    }
                    #endregion
                    
                    #region Item33InitData
                    
                    /// <summary>
                    /// Entry Item33, with Id 118 and name suffix 18.
                    /// </summary>
                    public class Item33InitData : Parameter.ctComplexData {
                        
                        public Item33InitData() {
                            Name = "Item33";
                            Items = new Parameter.ctParameterData[4];
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "Id";
                                // 33 + 85 = 118.
                                data.Value = "118";
                                Items[0] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "Name";
                                data.Value = "ControllerTestSignal18";
                                Items[1] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "IsChecked";
                                data.Value = "false";
                                Items[2] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "RecordDataType";
                                data.Value = "5";
                                Items[3] = data;
                            }
                        }
                    }
                    #endregion
                    
                    #region Item34InitData
                    
                    /// <summary>
                    /// Entry Item34, with Id 119 and name suffix 19.
                    /// </summary>
                    public class Item34InitData : Parameter.ctComplexData {
                        
                        public Item34InitData() {
                            Name = "Item34";
                            Items = new Parameter.ctParameterData[4];
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "Id";
                                // 34 + 85 = 119, one below the last Id in this file.
                                data.Value = "119";
                                Items[0] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "Name";
                                data.Value = "ControllerTestSignal19";
                                Items[1] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "IsChecked";
                                data.Value = "false";
                                Items[2] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "RecordDataType";
                                data.Value = "5";
                                Items[3] = data;
                            }
                        }
                    }
                    #endregion
                    
                    #region Item35InitData
                    
                    /// <summary>
                    /// Entry Item35, the last one here, with Id 120 and name suffix 20, closing the
                    /// run that began at Item18.
                    /// </summary>
                    public class Item35InitData : Parameter.ctComplexData {
                        
                        public Item35InitData() {
                            Name = "Item35";
                            Items = new Parameter.ctParameterData[4];
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "Id";
                                // 35 + 85 = 120, the highest Id among these entries.
                                data.Value = "120";
                                Items[0] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "Name";
                                // 35 - 15 = 20, which gives ControllerTestSignal20.
                                data.Value = "ControllerTestSignal20";
                                Items[1] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "IsChecked";
                                data.Value = "false";
                                Items[2] = data;
                            }
                            {
                                Parameter.ctSimpleData data = new Parameter.ctSimpleData();
                                data.Name = "RecordDataType";
                                data.Value = "5";
                                // This is the last write of the last entry; after it, every node
                                // from Item18 to Item35 holds four filled slots.
                                Items[3] = data;
                            }
                        }
                    }
                    #endregion
                }
                #endregion
            }
            #endregion
            
            #region AnalogMeasurementListT
            
            /// <summary>
            /// Core implementation of full interface AnalogMeasurementListT
            /// </summary>
            public partial class AnalogMeasurementListT : Data.GenBaseArrayVar, IAnalogMeasurementListT {
                
                /// <summary>
                /// Builds the list by passing a template member named Item to the base and then
                /// adding concrete members by hand. The same varFactory goes to the template and to
                /// every member.
                /// </summary>
                public AnalogMeasurementListT(string name, Data.VariantFactory varFactory) : 
                        base(name, new AnalogMeasurementParameterT("Item", varFactory)) {
                    #region User function
                    // DefaultSaveData is set to true before any member is added.
                    DefaultSaveData = true;
                    #endregion
                    // BeginInit is called on the template member only; the members added
                    // afterwards are created separately, each with its own name.
                    TemplateMember.BeginInit();
                    // Add is called once per member, from Item0 upward, and each call passes a new
                    // AnalogMeasurementParameterT with a distinct name.
                    Add(new AnalogMeasurementParameterT("Item0", varFactory));
                    Add(new AnalogMeasurementParameterT("Item1", varFactory));
                    Add(new AnalogMeasurementParameterT("Item2", varFactory));
                    Add(new AnalogMeasurementParameterT("Item3", varFactory));
                    Add(new AnalogMeasurementParameterT("Item4", varFactory));
                    Add(new AnalogMeasurementParameterT("Item5", varFactory));
                    Add(new AnalogMeasurementParameterT("Item6", varFactory));
                    Add(new AnalogMeasurementParameterT("Item7", varFactory));
                    Add(new AnalogMeasurementParameterT("Item8", varFactory));
                    Add(new AnalogMeasurementParameterT("Item9", varFactory));
                    Add(new AnalogMeasurementParameterT("Item10", varFactory));
                    Add(new AnalogMeasurementParameterT("Item11", varFactory));
                    Add(new AnalogMeasurementParameterT("Item12", varFactory));
                    Add(new AnalogMeasurementParameterT("Item13", varFactory));
                    Add(new AnalogMeasurementParameterT("Item14", varFactory));
                    Add(new AnalogMeasurementParameterT("Item15", varFactory));
                    // The names continue without gaps, so a member's name suffix equals its
                    // position in this sequence of calls.
                    Add(new AnalogMeasurementParameterT("Item16", varFactory));
                    Add(new AnalogMeasurementParameterT("Item17", varFactory));
                    Add(new AnalogMeasurementParameterT("Item18", varFactory));
                    Add(new AnalogMeasurementParameterT("Item19", varFactory));
                    Add(new AnalogMeasurementParameterT("Item20", varFactory));
                    Add(new AnalogMeasurementParameterT("Item21", varFactory));
                    Add(new AnalogMeasurementParameterT("Item22", varFactory));
                    Add(new AnalogMeasurementParameterT("Item23", varFactory));
                    Add(new AnalogMeasurementParameterT("Item24", varFactory));
                    Add(new AnalogMeasurementParameterT("Item25", varFactory));
                    Add(new AnalogMeasurementParameterT("Item26", varFactory));
                    Add(new AnalogMeasurementParameterT("Item27", varFactory));
                    Add(new AnalogMeasurementParameterT("Item28", varFactory));
                    Add(new AnalogMeasurementParameterT("Item29", varFactory));
                    Add(new AnalogMeasurementParameterT("Item30", varFactory));
                    Add(new AnalogMeasurementParameterT("Item31", varFactory));
                    Add(new AnalogMeasurementParameterT("Item32", varFactory));
                    // Item33 is the last member, which makes 34 added in all. Nothing loops here,
                    // so changing the count means adding or removing Add lines.
                    Add(new AnalogMeasurementParameterT("Item33", varFactory));
                }
                
                /// <summary>
                /// Copy form that hands source straight to the base; unlike the named constructor,
                /// it sets no DefaultSaveData and adds no members itself.
                /// </summary>
                public AnalogMeasurementListT(AnalogMeasurementListT source) : 
                        base(source) {
                }
                
                /// <summary>
                /// Protected copy form that passes the beginInit and excludeExpressions flags
                /// unchanged to the base.
                /// </summary>
                protected AnalogMeasurementListT(AnalogMeasurementListT source, bool beginInit, bool excludeExpressions) : 
                        base(source, beginInit, excludeExpressions) {
                }
                
                /// <summary>
                /// Runs the base initialization first and then loads the initial values, so the
                /// load always starts after base.DoInit has returned.
                /// </summary>
                protected override void DoInit(Data.CalculatorFactory calcFactory) {
                    base.DoInit(calcFactory);
                    #region User function
                    // Each DoInit call builds a new InitData container and passes it to LoadData.
                    LoadData(new InitData());
                    #endregion
                }
                
                /// <summary>
                /// Explicit interface indexer that casts the member at position i to
                /// IAnalogMeasurementParameterT. A member of another type makes the cast throw
                /// InvalidCastException, while a null member comes back as null.
                /// </summary>
                IAnalogMeasurementParameterT IAnalogMeasurementListT.this[int i] {
                    get {
                        return (IAnalogMeasurementParameterT)(Members[i]);
                    }
                }

                /// <summary>
                /// Reports the list's Count through the interface, so callers that hold only the
                /// interface can bound their index loops.
                /// </summary>
                int IAnalogMeasurementListT.GetCount() {
                    return Count;
                }

                /// <summary>
                /// Returns this object itself, which lets interface callers reach the concrete
                /// AnalogMeasurementListT without a cast.
                /// </summary>
                AnalogMeasurementListT IAnalogMeasurementListT.GetVar() {
                    return this;
                }
            }
            #endregion
        }
        #endregion
    }
}
