//-----------------------------------------------------------------------------
// Using
//-----------------------------------------------------------------------------
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Communication.CIProtocol;
using Zallevia.TORNETOR.PlugInBase.Drives.Parameter;
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    public partial class CMAXVarsT : DrivesVarsT, ICMAXVarsT
    {
        //---------------------------------------------------------------------
        #region - nested class TypeTraceConfigurationT -
        //---------------------------------------------------------------------
        public partial class TypeTraceConfigurationT : GenBaseComplexVar, ITypeTraceConfigurationT
        {
            //-----------------------------------------------------------------
            #region - nested class AnalogMeasurementListT -
            //-----------------------------------------------------------------
            public partial class AnalogMeasurementListT : GenBaseArrayVar, IAnalogMeasurementListT
            {
                //-------------------------------------------------------------
                #region - nested class InitData -
                //-------------------------------------------------------------
                public partial class InitData : ctArrayData
                {
                    //---------------------------------------------------------
                    #region - nested class Item6InitData -
                    //---------------------------------------------------------
                    public partial class Item6InitData : ctComplexData
                    {
                        /// <summary>
                        /// Builds fixed default parameter trees for entries of the analog
                        /// measurement trace list. Each class is a ctComplexData whose constructor
                        /// sets a Name and fills an Items array with ctSimpleData string pairs or
                        /// nested subtrees. Each item class from Item7 to Item13 nests its own
                        /// LinearInitData and RotativeInitData, and its constructor places a new
                        /// instance of each in slots 4 and 5, between the descriptive entries and
                        /// the DisplayEnable flag. Every Linear or Rotative subtree has four
                        /// entries (PhysicalValue, PhysicalType, PhysicalUnit and PairKey), so one
                        /// item describes the same signal both for linear and for rotative motion.
                        /// Item6InitData, declared partial, carries the same pair of nested subtree
                        /// classes for nominal acceleration. No state is shared, because every
                        /// constructor call allocates new arrays and new entries.
                        /// </summary>
                        public class LinearInitData : ctComplexData
                        {
                            /// <summary>
                            /// Each call builds a new array and new entries, so two LinearInitData
                            /// instances never share their Items and editing one leaves the other
                            /// unchanged.
                            /// </summary>
                            public LinearInitData()
                            {
                                // The Name tells this subtree apart from its sibling named
                                // Rotative inside the parent item's Items.
                                Name = "Linear";
                                // The array has exactly four slots and all four are filled below.
                                // A fifth entry needs a larger size here, or its assignment throws
                                // IndexOutOfRangeException. A slot left unassigned stays null.
                                Items = new ctParameterData[4];
                                // PhysicalValue here is a bare parameter name. Items 8, 12 and 13
                                // put a full Trace.Parameter path in this same field.
                                Items[0] = new ctSimpleData {Name = "PhysicalValue", Value = "NominalAcceleration"};
                                Items[1] = new ctSimpleData {Name = "PhysicalType", Value = "Acceleration"};
                                // This unit goes with the Acceleration type above. The rotative
                                // sibling changes both the type and the unit, not the unit alone.
                                Items[2] = new ctSimpleData {Name = "PhysicalUnit", Value = "MetersPerSecondSquared"};
                                // Item7's linear subtree uses the same PairKey string, so nominal
                                // and actual acceleration share the key AccelerationLinear.
                                Items[3] = new ctSimpleData {Name = "PairKey", Value = "AccelerationLinear"};
                            }
                        }
                        /// <summary>
                        /// This mirrors LinearInitData with the same four entry names in the same
                        /// order, so every field has a rotative counterpart at the same index.
                        /// </summary>
                        public class RotativeInitData : ctComplexData
                        {
                            public RotativeInitData()
                            {
                                Name = "Rotative";
                                Items = new ctParameterData[4];
                                // The rotative value appends Rotative to the linear name, so
                                // NominalAcceleration becomes NominalAccelerationRotative.
                                // PhysicalType follows the same pattern, from Acceleration to
                                // AccelerationRotative.
                                Items[0] = new ctSimpleData { Name = "PhysicalValue", Value = "NominalAccelerationRotative" };
                                Items[1] = new ctSimpleData { Name = "PhysicalType", Value = "AccelerationRotative" };
                                // The unit changes from MetersPerSecondSquared to
                                // KiloDegreePerSecondSquared, so Items[2] gives a different unit
                                // depending on which subtree is read.
                                Items[2] = new ctSimpleData { Name = "PhysicalUnit", Value = "KiloDegreePerSecondSquared" };
                                // Here the PairKey suffix replaces Linear with Rotative instead of
                                // being appended, so the two subtrees of this item carry different
                                // keys.
                                Items[3] = new ctSimpleData { Name = "PairKey", Value = "AccelerationRotative" };
                            }
                        }
                    }
                    //---------------------------------------------------------
                    #endregion
                    //---------------------------------------------------------


                    //---------------------------------------------------------
                    #region - nested class Item7InitData -
                    //---------------------------------------------------------
                    public class Item7InitData : ctComplexData
                    {
                        /// <summary>
                        /// This class shares its simple name with the other items' LinearInitData
                        /// classes, but it is a separate type nested in Item7InitData, so editing
                        /// it leaves every other item untouched.
                        /// </summary>
                        public class LinearInitData : ctComplexData
                        {
                            public LinearInitData()
                            {
                                Name = "Linear";
                                Items = new ctParameterData[4];
                                // Only PhysicalValue differs from Item6's linear subtree. The
                                // type, unit and PairKey strings are identical.
                                Items[0] = new ctSimpleData {Name = "PhysicalValue", Value = "ActualAcceleration"};
                                Items[1] = new ctSimpleData {Name = "PhysicalType", Value = "Acceleration"};
                                Items[2] = new ctSimpleData {Name = "PhysicalUnit", Value = "MetersPerSecondSquared"};
                                Items[3] = new ctSimpleData {Name = "PairKey", Value = "AccelerationLinear"};
                            }
                        }
                        /// <summary>
                        /// This is the rotative counterpart for actual acceleration, laid out entry
                        /// for entry like Item6's rotative subtree.
                        /// </summary>
                        public class RotativeInitData : ctComplexData
                        {
                            public RotativeInitData()
                            {
                                Name = "Rotative";
                                Items = new ctParameterData[4];
                                // Again only PhysicalValue differs from Item6's rotative subtree,
                                // so both items fall under the AccelerationRotative key.
                                Items[0] = new ctSimpleData { Name = "PhysicalValue", Value = "ActualAccelerationRotative" };
                                Items[1] = new ctSimpleData { Name = "PhysicalType", Value = "AccelerationRotative" };
                                Items[2] = new ctSimpleData { Name = "PhysicalUnit", Value = "KiloDegreePerSecondSquared" };
                                Items[3] = new ctSimpleData { Name = "PairKey", Value = "AccelerationRotative" };
                            }
                        }
                        /// <summary>
                        /// Builds the complete Item7 entry in seven slots: four descriptive values,
                        /// the linear and rotative subtrees, then the display flag.
                        /// </summary>
                        public Item7InitData()
                        {
                            // The Name follows the pattern ItemN, with N matching the class's own
                            // number.
                            Name = "Item7";
                            Items = new ctParameterData[7];
                            // Reference is not the item number. For Items 7 to 13 in this file the
                            // values are 8, 10, 11, 12, 13, 16 and 17, so the Reference cannot be
                            // derived from the position in the list.
                            Items[0] = new ctSimpleData {Name = "Reference", Value = "8"};
                            // The text after Trace.Parameter. equals the linear PhysicalValue
                            // here. That also holds for Item9, but not for Items 10 and 11, whose
                            // PhysicalValue adds Absolute.
                            Items[1] = new ctSimpleData {Name = "LongName", Value = "Trace.Parameter.ActualAcceleration"};
                            // IsChecked and DisplayEnable are booleans stored as the strings false
                            // and true. Every item constructor here uses the same pair, so each
                            // entry starts unchecked but displayable.
                            Items[2] = new ctSimpleData {Name = "IsChecked", Value = "false"};
                            // ShortName is a shortened label: ActAcc here, against the LongName
                            // ActualAcceleration.
                            Items[3] = new ctSimpleData { Name = "ShortName", Value = "ActAcc" };
                            // Slots 4 and 5 hold whole ctComplexData subtrees instead of
                            // ctSimpleData. Code that walks Items therefore meets both kinds of
                            // ctParameterData in the same array.
                            Items[4] = new LinearInitData();
                            Items[5] = new RotativeInitData();
                            // DisplayEnable sits at slot 6, after the subtrees. Every item
                            // constructor in this file uses this same slot order.
                            Items[6] = new ctSimpleData { Name = "DisplayEnable", Value = "true" };
                        }
                    }
                    //---------------------------------------------------------
                    #endregion
                    //---------------------------------------------------------


                    //---------------------------------------------------------
                    #region - nested class Item8InitData -
                    //---------------------------------------------------------
                    public class Item8InitData : ctComplexData
                    {
                        /// <summary>
                        /// For the input signal both subtrees are identical, so choosing linear or
                        /// rotative gives the same percent-based description.
                        /// </summary>
                        public class LinearInitData : ctComplexData
                        {
                            public LinearInitData()
                            {
                                Name = "Linear";
                                Items = new ctParameterData[4];
                                // PhysicalValue repeats the full LongName path, not a bare name as
                                // in the acceleration and force items.
                                Items[0] = new ctSimpleData { Name = "PhysicalValue", Value = "Trace.Parameter.InputSignal" };
                                // Numeric_Percentage with the unit Percent is the only percentage
                                // description in this file.
                                Items[1] = new ctSimpleData { Name = "PhysicalType", Value = "Numeric_Percentage" };
                                Items[2] = new ctSimpleData { Name = "PhysicalUnit", Value = "Percent" };
                                // The PairKey Signal is the same in both subtrees of this item.
                                // The acceleration and force items use different keys for linear
                                // and rotative.
                                Items[3] = new ctSimpleData { Name = "PairKey", Value = "Signal" };
                            }
                        }
                        /// <summary>
                        /// Every entry matches LinearInitData above exactly. A change made to only
                        /// one of the two would make this item's linear and rotative descriptions
                        /// diverge.
                        /// </summary>
                        public class RotativeInitData : ctComplexData
                        {
                            public RotativeInitData()
                            {
                                Name = "Rotative";
                                Items = new ctParameterData[4];
                                Items[0] = new ctSimpleData { Name = "PhysicalValue", Value = "Trace.Parameter.InputSignal" };
                                Items[1] = new ctSimpleData { Name = "PhysicalType", Value = "Numeric_Percentage" };
                                Items[2] = new ctSimpleData { Name = "PhysicalUnit", Value = "Percent" };
                                Items[3] = new ctSimpleData { Name = "PairKey", Value = "Signal" };
                            }
                        }
                        /// <summary>
                        /// Uses the same seven-slot layout as Item7, with the input-signal values
                        /// and subtrees.
                        /// </summary>
                        public Item8InitData()
                        {
                            Name = "Item8";
                            Items = new ctParameterData[7];
                            // Reference goes from 8 for Item7 to 10 here. No item in this file
                            // uses 9.
                            Items[0] = new ctSimpleData {Name = "Reference", Value = "10"};
                            Items[1] = new ctSimpleData { Name = "LongName", Value = "Trace.Parameter.InputSignal" };
                            Items[2] = new ctSimpleData { Name = "IsChecked", Value = "false" };
                            // ShortName InpSig abbreviates the InputSignal part of the LongName.
                            Items[3] = new ctSimpleData { Name = "ShortName", Value = "InpSig" };
                            Items[4] = new LinearInitData();
                            Items[5] = new RotativeInitData();
                            Items[6] = new ctSimpleData { Name = "DisplayEnable", Value = "true" };
                        }
                    }
                    //---------------------------------------------------------
                    #endregion
                    //---------------------------------------------------------
                    //---------------------------------------------------------
                    #region - nested class Item9InitData -
                    //---------------------------------------------------------
                    public class Item9InitData : ctComplexData
                    {
                        /// <summary>
                        /// Force items use Newton in the linear subtree and NewtonMeter in the
                        /// rotative one, matching the unit switch of the acceleration items.
                        /// </summary>
                        public class LinearInitData : ctComplexData
                        {
                            public LinearInitData()
                            {
                                Name = "Linear";
                                Items = new ctParameterData[4];
                                // PhysicalValue is the bare name TargetForce, which is also the
                                // text after Trace.Parameter. in this item's LongName.
                                Items[0] = new ctSimpleData { Name = "PhysicalValue", Value = "TargetForce" };
                                Items[1] = new ctSimpleData { Name = "PhysicalType", Value = "ForceAbsolute" };
                                Items[2] = new ctSimpleData { Name = "PhysicalUnit", Value = "Newton" };
                                // Items 10 and 11 share the PairKey ForceLinear. Their rotative
                                // subtrees likewise share ForceRotative.
                                Items[3] = new ctSimpleData { Name = "PairKey", Value = "ForceLinear" };
                            }
                        }
                        /// <summary>
                        /// The rotative counterpart appends Rotative to both the value and the
                        /// type, following the same pattern as the acceleration items.
                        /// </summary>
                        public class RotativeInitData : ctComplexData
                        {
                            public RotativeInitData()
                            {
                                Name = "Rotative";
                                Items = new ctParameterData[4];
                                // TargetForceRotative is TargetForce with Rotative appended, so
                                // the rotative PhysicalValue can be found from the linear one.
                                Items[0] = new ctSimpleData { Name = "PhysicalValue", Value = "TargetForceRotative" };
                                Items[1] = new ctSimpleData { Name = "PhysicalType", Value = "ForceAbsoluteRotative" };
                                // NewtonMeter replaces Newton here, so the unit in Items[2]
                                // depends on which subtree is read.
                                Items[2] = new ctSimpleData { Name = "PhysicalUnit", Value = "NewtonMeter" };
                                Items[3] = new ctSimpleData { Name = "PairKey", Value = "ForceRotative" };
                            }
                        }
                        /// <summary>
                        /// Builds Item9 in the same seven-slot order as the other item
                        /// constructors.
                        /// </summary>
                        public Item9InitData()
                        {
                            Name = "Item9";
                            Items = new ctParameterData[7];
                            // Reference 11 directly follows Item8's 10.
                            Items[0] = new ctSimpleData {Name = "Reference", Value = "11"};
                            Items[1] = new ctSimpleData { Name = "LongName", Value = "Trace.Parameter.TargetForce" };
                            Items[2] = new ctSimpleData { Name = "IsChecked", Value = "false" };
                            Items[3] = new ctSimpleData { Name = "ShortName", Value = "NomTarFor" };
                            Items[4] = new LinearInitData();
                            Items[5] = new RotativeInitData();
                            Items[6] = new ctSimpleData { Name = "DisplayEnable", Value = "true" };
                        }
                    }
                    //---------------------------------------------------------
                    #endregion
                    //---------------------------------------------------------


                    //---------------------------------------------------------
                    #region - nested class Item10InitData -
                    //---------------------------------------------------------
                    public class Item10InitData : ctComplexData
                    {
                        /// <summary>
                        /// Differs from Item9 and Item11 only in PhysicalValue and in the
                        /// descriptive entries. The type, unit and PairKey are the same in all
                        /// three.
                        /// </summary>
                        public class LinearInitData : ctComplexData
                        {
                            public LinearInitData()
                            {
                                Name = "Linear";
                                Items = new ctParameterData[4];
                                // PhysicalValue adds Absolute, so it is not the text after
                                // Trace.Parameter. in this item's LongName, which is NominalForce.
                                Items[0] = new ctSimpleData { Name = "PhysicalValue", Value = "NominalForceAbsolute" };
                                Items[1] = new ctSimpleData { Name = "PhysicalType", Value = "ForceAbsolute" };
                                Items[2] = new ctSimpleData { Name = "PhysicalUnit", Value = "Newton" };
                                Items[3] = new ctSimpleData { Name = "PairKey", Value = "ForceLinear" };
                            }
                        }
                        /// <summary>
                        /// Like the linear subtree, the rotative one reuses Item9's type, unit and
                        /// key, and changes only the value name.
                        /// </summary>
                        public class RotativeInitData : ctComplexData
                        {
                            public RotativeInitData()
                            {
                                Name = "Rotative";
                                Items = new ctParameterData[4];
                                // Rotative is appended after Absolute, giving
                                // NominalForceAbsoluteRotative.
                                Items[0] = new ctSimpleData { Name = "PhysicalValue", Value = "NominalForceAbsoluteRotative" };
                                Items[1] = new ctSimpleData { Name = "PhysicalType", Value = "ForceAbsoluteRotative" };
                                Items[2] = new ctSimpleData { Name = "PhysicalUnit", Value = "NewtonMeter" };
                                Items[3] = new ctSimpleData { Name = "PairKey", Value = "ForceRotative" };
                            }
                        }
                        /// <summary>
                        /// Builds Item10 with the nominal force values in the shared seven-slot
                        /// order.
                        /// </summary>
                        public Item10InitData()
                        {
                            Name = "Item10";
                            Items = new ctParameterData[7];
                            // Reference 12 directly follows Item9's 11.
                            Items[0] = new ctSimpleData {Name = "Reference", Value = "12"};
                            // The LongName leaves out the Absolute that appears in both
                            // PhysicalValue strings of this item.
                            Items[1] = new ctSimpleData { Name = "LongName", Value = "Trace.Parameter.NominalForce" };
                            Items[2] = new ctSimpleData { Name = "IsChecked", Value = "false" };
                            Items[3] = new ctSimpleData { Name = "ShortName", Value = "NomFor" };
                            Items[4] = new LinearInitData();
                            Items[5] = new RotativeInitData();
                            Items[6] = new ctSimpleData { Name = "DisplayEnable", Value = "true" };
                        }
                    }
                    //---------------------------------------------------------
                    #endregion
                    //---------------------------------------------------------


                    //---------------------------------------------------------
                    #region - nested class Item11InitData -
                    //---------------------------------------------------------
                    public class Item11InitData : ctComplexData
                    {
                        /// <summary>
                        /// This is the actual-force counterpart of Item10's linear subtree. Only
                        /// PhysicalValue changes.
                        /// </summary>
                        public class LinearInitData : ctComplexData
                        {
                            public LinearInitData()
                            {
                                Name = "Linear";
                                Items = new ctParameterData[4];
                                // Actual follows the same naming as Item10's Nominal, so the two
                                // differ only in that prefix.
                                Items[0] = new ctSimpleData { Name = "PhysicalValue", Value = "ActualForceAbsolute" };
                                Items[1] = new ctSimpleData { Name = "PhysicalType", Value = "ForceAbsolute" };
                                Items[2] = new ctSimpleData { Name = "PhysicalUnit", Value = "Newton" };
                                Items[3] = new ctSimpleData { Name = "PairKey", Value = "ForceLinear" };
                            }
                        }
                        /// <summary>
                        /// The rotative subtree again differs from Item10's only in PhysicalValue.
                        /// </summary>
                        public class RotativeInitData : ctComplexData
                        {
                            public RotativeInitData()
                            {
                                Name = "Rotative";
                                Items = new ctParameterData[4];
                                // ActualForceAbsoluteRotative keeps Absolute and then appends
                                // Rotative, like the nominal item.
                                Items[0] = new ctSimpleData { Name = "PhysicalValue", Value = "ActualForceAbsoluteRotative" };
                                Items[1] = new ctSimpleData { Name = "PhysicalType", Value = "ForceAbsoluteRotative" };
                                Items[2] = new ctSimpleData { Name = "PhysicalUnit", Value = "NewtonMeter" };
                                Items[3] = new ctSimpleData { Name = "PairKey", Value = "ForceRotative" };
                            }
                        }
                        /// <summary>
                        /// Builds Item11 in the seven-slot order, with the actual force values.
                        /// </summary>
                        public Item11InitData()
                        {
                            Name = "Item11";
                            Items = new ctParameterData[7];
                            // Reference 13 directly follows Item10's 12.
                            Items[0] = new ctSimpleData {Name = "Reference", Value = "13"};
                            // As with Item10, the LongName has no Absolute while both
                            // PhysicalValue strings do.
                            Items[1] = new ctSimpleData { Name = "LongName", Value = "Trace.Parameter.ActualForce" };
                            Items[2] = new ctSimpleData { Name = "IsChecked", Value = "false" };
                            Items[3] = new ctSimpleData { Name = "ShortName", Value = "ActFor" };
                            Items[4] = new LinearInitData();
                            Items[5] = new RotativeInitData();
                            Items[6] = new ctSimpleData { Name = "DisplayEnable", Value = "true" };
                        }
                    }
                    //---------------------------------------------------------
                    #endregion
                    //---------------------------------------------------------
                    //---------------------------------------------------------
                    #region - nested class Item12InitData -
                    //---------------------------------------------------------
                    public class Item12InitData : ctComplexData
                    {
                        /// <summary>
                        /// Pressure has a single description for both kinds of motion: both
                        /// subtrees give the type Pressure, the unit Millibar and the PairKey
                        /// Pressure.
                        /// </summary>
                        public class LinearInitData : ctComplexData
                        {
                            public LinearInitData()
                            {
                                Name = "Linear";
                                Items = new ctParameterData[4];
                                // PhysicalValue is the full LongName path, as in Item8 and Item13.
                                Items[0] = new ctSimpleData { Name = "PhysicalValue", Value = "Trace.Parameter.PressureChamber1" };
                                Items[1] = new ctSimpleData { Name = "PhysicalType", Value = "Pressure" };
                                Items[2] = new ctSimpleData { Name = "PhysicalUnit", Value = "Millibar" };
                                Items[3] = new ctSimpleData { Name = "PairKey", Value = "Pressure" };
                            }
                        }
                        /// <summary>
                        /// This is entry for entry the same as LinearInitData above. Keep the two
                        /// identical if this item's rotative reading should stay the same as its
                        /// linear one.
                        /// </summary>
                        public class RotativeInitData : ctComplexData
                        {
                            public RotativeInitData()
                            {
                                Name = "Rotative";
                                Items = new ctParameterData[4];
                                Items[0] = new ctSimpleData { Name = "PhysicalValue", Value = "Trace.Parameter.PressureChamber1" };
                                Items[1] = new ctSimpleData { Name = "PhysicalType", Value = "Pressure" };
                                Items[2] = new ctSimpleData { Name = "PhysicalUnit", Value = "Millibar" };
                                Items[3] = new ctSimpleData { Name = "PairKey", Value = "Pressure" };
                            }
                        }
                        /// <summary>
                        /// Builds Item12 with the first pressure chamber's values in the shared
                        /// slot order.
                        /// </summary>
                        public Item12InitData()
                        {
                            Name = "Item12";
                            Items = new ctParameterData[7];
                            // Reference goes from 13 for Item11 to 16 here. No item in this file
                            // uses 14 or 15.
                            Items[0] = new ctSimpleData {Name = "Reference", Value = "16"};
                            Items[1] = new ctSimpleData { Name = "LongName", Value = "Trace.Parameter.PressureChamber1" };
                            Items[2] = new ctSimpleData { Name = "IsChecked", Value = "false" };
                            // ShortName PreCha1 keeps the chamber number at the end, as the
                            // LongName does.
                            Items[3] = new ctSimpleData { Name = "ShortName", Value = "PreCha1" };
                            Items[4] = new LinearInitData();
                            Items[5] = new RotativeInitData();
                            Items[6] = new ctSimpleData { Name = "DisplayEnable", Value = "true" };
                        }
                    }
                    //---------------------------------------------------------
                    #endregion
                    //---------------------------------------------------------


                    //---------------------------------------------------------
                    #region - nested class Item13InitData -
                    //---------------------------------------------------------
                    public class Item13InitData : ctComplexData
                    {
                        /// <summary>
                        /// Matches Item12 except for the chamber number, which here is 2.
                        /// </summary>
                        public class LinearInitData : ctComplexData
                        {
                            public LinearInitData()
                            {
                                Name = "Linear";
                                Items = new ctParameterData[4];
                                // Only the chamber number in PhysicalValue separates this from
                                // Item12's linear subtree.
                                Items[0] = new ctSimpleData { Name = "PhysicalValue", Value = "Trace.Parameter.PressureChamber2" };
                                Items[1] = new ctSimpleData { Name = "PhysicalType", Value = "Pressure" };
                                Items[2] = new ctSimpleData { Name = "PhysicalUnit", Value = "Millibar" };
                                Items[3] = new ctSimpleData { Name = "PairKey", Value = "Pressure" };
                            }
                        }
                        /// <summary>
                        /// As in Item12, both subtrees describe the second chamber with identical
                        /// values.
                        /// </summary>
                        public class RotativeInitData : ctComplexData
                        {
                            public RotativeInitData()
                            {
                                Name = "Rotative";
                                Items = new ctParameterData[4];
                                Items[0] = new ctSimpleData { Name = "PhysicalValue", Value = "Trace.Parameter.PressureChamber2" };
                                Items[1] = new ctSimpleData { Name = "PhysicalType", Value = "Pressure" };
                                Items[2] = new ctSimpleData { Name = "PhysicalUnit", Value = "Millibar" };
                                Items[3] = new ctSimpleData { Name = "PairKey", Value = "Pressure" };
                            }
                        }
                        /// <summary>
                        /// Builds Item13, the last entry in this file, in the same seven-slot
                        /// order.
                        /// </summary>
                        public Item13InitData()
                        {
                            Name = "Item13";
                            Items = new ctParameterData[7];
                            // Reference 17 directly follows Item12's 16.
                            Items[0] = new ctSimpleData {Name = "Reference", Value = "17"};
                            Items[1] = new ctSimpleData { Name = "LongName", Value = "Trace.Parameter.PressureChamber2" };
                            Items[2] = new ctSimpleData { Name = "IsChecked", Value = "false" };
                            Items[3] = new ctSimpleData { Name = "ShortName", Value = "PreCha2" };
                            Items[4] = new LinearInitData();
                            Items[5] = new RotativeInitData();
                            // DisplayEnable true is the same default as in every other item
                            // constructed in this file.
                            Items[6] = new ctSimpleData { Name = "DisplayEnable", Value = "true" };
                        }
                    }
                    //---------------------------------------------------------
                    #endregion
                    //---------------------------------------------------------
                }
                //-------------------------------------------------------------
                #endregion
                //-------------------------------------------------------------
            }
            #endregion
        }
        #endregion
    }
}
