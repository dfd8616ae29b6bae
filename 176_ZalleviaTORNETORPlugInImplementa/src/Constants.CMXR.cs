/*
 * Typed descriptors that name variables held in an editor VariableCollection and read, write or
 * copy their values by full name; a descriptor keeps no value of its own. Each descriptor is built
 * from a parent and a name, and complex types build their child descriptors in their constructors,
 * so one root object yields a tree of names that must line up with the variable tree. Enum-backed
 * simple types convert between enum members and integer Variants, and array types work through an
 * ArrayVar to index, append and enumerate elements. Each operation takes either an
 * IEditorServiceProvider, whose GlobalVariables is then used, or an explicit VariableCollection or
 * SuspendedVariableTable, so one descriptor can act on any collection that holds variables under
 * the same names.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Defaults;
using Zallevia.TORNETOR.PlugInBase.Drives.LogicProviders;
using tpi = Zallevia.TORNETOR.Interfaces.PlugInInterface;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
    public partial class Constants
    {
        /******************************************
         * CLASS Constants.Types 
         ******************************************/
        public partial class Types
        {
        /******************************************
         * CLASS Constants.Types.FHPPMode 
         ******************************************/
            public partial class FHPPMode:Types.SimpleType
            {
                

                /// <summary>
                /// Writes into the suspend table instead of the collection:
                /// SuspendVariable(Fullname) returns the entry that receives the value, so the
                /// variable in the collection is not written by this method.
                /// </summary>
                public void SetValue(SuspendedVariableTable suspendTable, Enums.FHPPMode value)
                {
                    // Convert.ToInt32 takes the enum's underlying number, so a member declared as
                    // 2 is stored as the integer Variant 2; an underlying value outside the int
                    // range would throw OverflowException before anything is written.
                    suspendTable.SuspendVariable(Fullname).Value = (Variant)Convert.ToInt32(value);
                }

                /// <summary>
                /// Resolves the provider to its GlobalVariables and delegates, so both this
                /// variable and the source are looked up in that one collection.
                /// </summary>
                public void GetValueFrom(IEditorServiceProvider serviceProvider, Types.FHPPMode source) 
                {
                    this.GetValueFrom(serviceProvider.GlobalVariables, source);
                }
                
                /// <summary>
                /// Single-collection form: passes the same collection as both target and source, so
                /// it copies between two variables of one collection.
                /// </summary>
                public void GetValueFrom(VariableCollection variableCollection, Types.FHPPMode source) 
                {
                    this.GetValueFrom(variableCollection, source, variableCollection);
                }

                /// <summary>
                /// Both sides are found by full name, this descriptor's in the target collection
                /// and the source descriptor's in the source collection, and the target Variable
                /// then takes its value from the source Variable. What is carried over is decided
                /// by Variable.GetValueFrom, and what happens when a name is absent is decided by
                /// the collection's indexer.
                /// </summary>
                public void GetValueFrom(VariableCollection targetVariableCollection, Types.FHPPMode source, VariableCollection sourceVariableCollection) 
                {
                    targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                }
                
                /// <summary>
                /// Declares no fields; parent and name go to the base, which supplies the Fullname
                /// used by every lookup in this class.
                /// </summary>
                public FHPPMode(BaseType parent, string name) : base(parent, name) {}
            }
        /******************************************
         * CLASS Constants.Types.FHPPControlInfo 
         ******************************************/
            public class FHPPControlInfo:Types.ComplexType
            {
                /// <summary>
                /// Each child descriptor below is created in the constructor with this object as
                /// parent and a fixed name, so the fields are never null once construction
                /// finishes.
                /// </summary>
                public Types.SimpleTypeInt DeviceValueHigh;
                public Types.SimpleTypeUint DeviceValueLow;
                /// <summary>
                /// Mode uses the enum-backed FHPPMode descriptor, so it can be written with an enum
                /// member through a suspend table rather than as a raw integer.
                /// </summary>
                public Types.FHPPMode Mode;
                public Types.FHPPByte B1;
                public Types.FHPPByte B2;
                public Types.FHPPByte B3;
                public Types.FHPPByte B4;
                /// <summary>
                /// B3B4 is a word-typed child kept next to the byte-typed B3 and B4; it is a
                /// separate child with its own name, and nothing in this class keeps it in step
                /// with the two bytes.
                /// </summary>
                public Types.FHPPWord B3B4;
                public Types.SimpleTypeInt ValueData;
                


                /// <summary>
                /// The same overload chain as the simple types: provider to GlobalVariables, one
                /// collection used as target and source, then one copy between the two variables
                /// found by full name. The copy works on the variable this object names as a whole,
                /// not child by child through the fields.
                /// </summary>
                public void GetValueFrom(IEditorServiceProvider serviceProvider, Types.FHPPControlInfo source) 
                {
                    this.GetValueFrom(serviceProvider.GlobalVariables, source);
                }
                
                public void GetValueFrom(VariableCollection variableCollection, Types.FHPPControlInfo source) 
                {
                    this.GetValueFrom(variableCollection, source, variableCollection);
                }

                public void GetValueFrom(VariableCollection targetVariableCollection, Types.FHPPControlInfo source, VariableCollection sourceVariableCollection) 
                {
                    targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                }
                
                /// <summary>
                /// Child names are fixed strings that must match the member names of the variable
                /// in the collection; changing a string here changes which variable that child
                /// looks up, while renaming the field does not.
                /// </summary>
                public FHPPControlInfo(BaseType parent, string name) : base(parent, name) {DeviceValueHigh = new Types.SimpleTypeInt(this, "DeviceValueHigh");DeviceValueLow = new Types.SimpleTypeUint(this, "DeviceValueLow");Mode = new Types.FHPPMode(this, "Mode");B1 = new Types.FHPPByte(this, "B1");B2 = new Types.FHPPByte(this, "B2");B3 = new Types.FHPPByte(this, "B3");B4 = new Types.FHPPByte(this, "B4");B3B4 = new Types.FHPPWord(this, "B3B4");ValueData = new Types.SimpleTypeInt(this, "ValueData");}
            }
        /******************************************
         * CLASS Constants.Types.FHPPStateInfo 
         ******************************************/
            public class FHPPStateInfo:Types.ComplexType
            {
                /// <summary>
                /// Same children, with the same types and names, as FHPPControlInfo; the two
                /// classes are distinct types, so an instance of one cannot be passed as the source
                /// to the other's GetValueFrom.
                /// </summary>
                public Types.SimpleTypeInt DeviceValueHigh;
                public Types.SimpleTypeUint DeviceValueLow;
                public Types.FHPPMode Mode;
                public Types.FHPPByte B1;
                public Types.FHPPByte B2;
                public Types.FHPPByte B3;
                public Types.FHPPByte B4;
                public Types.FHPPWord B3B4;
                public Types.SimpleTypeInt ValueData;
                


                public void GetValueFrom(IEditorServiceProvider serviceProvider, Types.FHPPStateInfo source) 
                {
                    this.GetValueFrom(serviceProvider.GlobalVariables, source);
                }
                
                public void GetValueFrom(VariableCollection variableCollection, Types.FHPPStateInfo source) 
                {
                    this.GetValueFrom(variableCollection, source, variableCollection);
                }

                public void GetValueFrom(VariableCollection targetVariableCollection, Types.FHPPStateInfo source, VariableCollection sourceVariableCollection) 
                {
                    targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                }
                
                /// <summary>
                /// Builds all nine children in declaration order; every construction creates new
                /// descriptors, so two instances made for the same name are separate objects that
                /// name the same variables.
                /// </summary>
                public FHPPStateInfo(BaseType parent, string name) : base(parent, name) {DeviceValueHigh = new Types.SimpleTypeInt(this, "DeviceValueHigh");DeviceValueLow = new Types.SimpleTypeUint(this, "DeviceValueLow");Mode = new Types.FHPPMode(this, "Mode");B1 = new Types.FHPPByte(this, "B1");B2 = new Types.FHPPByte(this, "B2");B3 = new Types.FHPPByte(this, "B3");B4 = new Types.FHPPByte(this, "B4");B3B4 = new Types.FHPPWord(this, "B3B4");ValueData = new Types.SimpleTypeInt(this, "ValueData");}
            }
        /******************************************
         * CLASS Constants.Types.FHPPRequestID 
         ******************************************/
            public class FHPPRequestID:Types.SimpleType
            {
                /// <summary>
                /// Reads through the provider's GlobalVariables.
                /// </summary>
                public Enums.FHPPRequestID GetValue(IEditorServiceProvider serviceProvider) 
                {
                    return this.GetValue(serviceProvider.GlobalVariables);
                }
                
                public Enums.FHPPRequestID GetValue(VariableCollection variableCollection) 
                {
                    // The stored integer is cast straight to the enum; C# does not check this
                    // cast, so an integer that matches no member comes back as an unnamed enum
                    // value rather than an error.
                    return ((Enums.FHPPRequestID)variableCollection[this.Fullname].Value.IntValue);
                }

                /// <summary>
                /// Writes through the provider's GlobalVariables.
                /// </summary>
                public void SetValue(IEditorServiceProvider serviceProvider, Enums.FHPPRequestID value) 
                {
                    this.SetValue(serviceProvider.GlobalVariables, value);
                }
                
                /// <summary>
                /// Writes straight into the named variable of the given collection, replacing its
                /// Value with a new integer Variant.
                /// </summary>
                public void SetValue(VariableCollection variableCollection, Enums.FHPPRequestID value) 
                {
                    variableCollection[this.Fullname].Value = (Variant)Convert.ToInt32(value);
                }

                /// <summary>
                /// Suspended form: the collection is not touched here, only the entry the table
                /// returns for this full name.
                /// </summary>
                public void SetValue(SuspendedVariableTable suspendTable, Enums.FHPPRequestID value)
                {
                    suspendTable.SuspendVariable(Fullname).Value = (Variant)Convert.ToInt32(value);
                }

                /// <summary>
                /// Copies from another RequestID variable; the typed parameter keeps a descriptor
                /// of another kind from being passed as the source.
                /// </summary>
                public void GetValueFrom(IEditorServiceProvider serviceProvider, Types.FHPPRequestID source) 
                {
                    this.GetValueFrom(serviceProvider.GlobalVariables, source);
                }
                
                public void GetValueFrom(VariableCollection variableCollection, Types.FHPPRequestID source) 
                {
                    this.GetValueFrom(variableCollection, source, variableCollection);
                }

                public void GetValueFrom(VariableCollection targetVariableCollection, Types.FHPPRequestID source, VariableCollection sourceVariableCollection) 
                {
                    targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                }
                
                /// <summary>
                /// No children; parent and name go to the base.
                /// </summary>
                public FHPPRequestID(BaseType parent, string name) : base(parent, name) {}
            }
        /******************************************
         * CLASS Constants.Types.FHPPParameterChannel 
         ******************************************/
            public class FHPPParameterChannel:Types.ComplexType
            {
                /// <summary>
                /// RequestID is enum-backed, ObjectID a string and ParameterValue an int; all three
                /// are created in the constructor.
                /// </summary>
                public Types.FHPPRequestID RequestID;
                public Types.SimpleTypeString ObjectID;
                public Types.SimpleTypeInt ParameterValue;
                


                public void GetValueFrom(IEditorServiceProvider serviceProvider, Types.FHPPParameterChannel source) 
                {
                    this.GetValueFrom(serviceProvider.GlobalVariables, source);
                }
                
                public void GetValueFrom(VariableCollection variableCollection, Types.FHPPParameterChannel source) 
                {
                    this.GetValueFrom(variableCollection, source, variableCollection);
                }

                public void GetValueFrom(VariableCollection targetVariableCollection, Types.FHPPParameterChannel source, VariableCollection sourceVariableCollection) 
                {
                    targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                }
                
                /// <summary>
                /// Fixed child names must match the member names of the parameter channel variable
                /// in the collection.
                /// </summary>
                public FHPPParameterChannel(BaseType parent, string name) : base(parent, name) {RequestID = new Types.FHPPRequestID(this, "RequestID");ObjectID = new Types.SimpleTypeString(this, "ObjectID");ParameterValue = new Types.SimpleTypeInt(this, "ParameterValue");}
            }
        /******************************************
         * CLASS Constants.Types.FHPPPlusMonitorMessage 
         ******************************************/
            public class FHPPPlusMonitorMessage:Types.ComplexType
            {
                /// <summary>
                /// Three array children, each of its own nested class with its own item type:
                /// FHPPObjects holds int items, ActiveStates bool items and Values int items.
                /// </summary>
                public Types.FHPPPlusMonitorMessage.InnerTypeFHPPObjects FHPPObjects;
                public Types.FHPPPlusMonitorMessage.InnerTypeActiveStates ActiveStates;
                public Types.FHPPPlusMonitorMessage.InnerTypeValues Values;
                


                public void GetValueFrom(IEditorServiceProvider serviceProvider, Types.FHPPPlusMonitorMessage source) 
                {
                    this.GetValueFrom(serviceProvider.GlobalVariables, source);
                }
                
                public void GetValueFrom(VariableCollection variableCollection, Types.FHPPPlusMonitorMessage source) 
                {
                    this.GetValueFrom(variableCollection, source, variableCollection);
                }

                /// <summary>
                /// Copies the whole monitor message variable in one step; the three arrays are not
                /// copied one by one here.
                /// </summary>
                public void GetValueFrom(VariableCollection targetVariableCollection, Types.FHPPPlusMonitorMessage source, VariableCollection sourceVariableCollection) 
                {
                    targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                }

        /******************************************
         * CLASS Constants.Types.FHPPPlusMonitorMessage.InnerTypeFHPPObjects 
         ******************************************/
                public class InnerTypeFHPPObjects:Types.ArrayType
                {
                    
                    /// <summary>
                    /// Builds a new item descriptor on every access instead of caching one; the
                    /// name is the index in brackets, so i = 3 gives the name "[3]" with this array
                    /// as parent. No check of i against the array length is made here, so an index
                    /// past the end only shows up when the descriptor is used against a collection.
                    /// </summary>
                    public Types.FHPPPlusMonitorMessage.InnerTypeFHPPObjects.InnerTypeItem this[int i]
                    {
                        get
                        {
                            // The next line sets IsArrayElement through an explicit
                            // IArrayElementMarker cast, which throws InvalidCastException if the
                            // item type does not implement that interface.
                            var element = new Types.FHPPPlusMonitorMessage.InnerTypeFHPPObjects.InnerTypeItem(this, "[" + i + "]");
                            ((Constants.IArrayElementMarker)element).IsArrayElement = true;
                            return element;
                        }
                    }

                    /// <summary>
                    /// Appends through the provider's GlobalVariables.
                    /// </summary>
                    public Types.FHPPPlusMonitorMessage.InnerTypeFHPPObjects.InnerTypeItem AddNew(IEditorServiceProvider serviceProvider) 
                    {
                        return this.AddNew(serviceProvider.GlobalVariables);
                    }
                    
                    public Types.FHPPPlusMonitorMessage.InnerTypeFHPPObjects.InnerTypeItem AddNew(VariableCollection variableCollection) 
                    {
                        // The named variable must be an ArrayVar, or the cast throws
                        // InvalidCastException; ArrayVar.AddNew creates the new element inside the
                        // collection.
                        Variable element = ((ArrayVar)variableCollection[this.Fullname]).AddNew();
                        // The descriptor is named from element.Name, the name the new element
                        // actually received, rather than from an index worked out here.
                        return new Types.FHPPPlusMonitorMessage.InnerTypeFHPPObjects.InnerTypeItem(this, element.Name);
                    }

                    /// <summary>
                    /// Returns an IEnumerable, not an enumerator, so callers use it directly in a
                    /// foreach.
                    /// </summary>
                    public System.Collections.IEnumerable GetEnumerator(IEditorServiceProvider serviceProvider) 
                    {
                        return this.GetEnumerator(serviceProvider.GlobalVariables);
                    }
                    
                    public System.Collections.IEnumerable GetEnumerator(VariableCollection variableCollection) 
                    {
                        // LocalEnumerable reuses the base ArrayType.Enumerable and overrides only
                        // Current, so items come back typed as this array's InnerTypeItem instead
                        // of raw variables.
                        return new LocalEnumerable(variableCollection, this);
                    }

                    public void GetValueFrom(IEditorServiceProvider serviceProvider, Types.FHPPPlusMonitorMessage.InnerTypeFHPPObjects source) 
                    {
                        this.GetValueFrom(serviceProvider.GlobalVariables, source);
                    }
                    
                    public void GetValueFrom(VariableCollection variableCollection, Types.FHPPPlusMonitorMessage.InnerTypeFHPPObjects source) 
                    {
                        this.GetValueFrom(variableCollection, source, variableCollection);
                    }

                    /// <summary>
                    /// Copies the whole array variable from the source array found by full name,
                    /// not element by element.
                    /// </summary>
                    public void GetValueFrom(VariableCollection targetVariableCollection, Types.FHPPPlusMonitorMessage.InnerTypeFHPPObjects source, VariableCollection sourceVariableCollection) 
                    {
                        targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                    }
                    
                    /// <summary>
                    /// No children are built; elements are reached only through the indexer, AddNew
                    /// or enumeration.
                    /// </summary>
                    public InnerTypeFHPPObjects(Types.BaseType parent, string name) : base(parent, name) {}

        /******************************************
         * CLASS Constants.Types.FHPPPlusMonitorMessage.InnerTypeFHPPObjects.InnerTypeItem 
         ******************************************/
                    public class InnerTypeItem:Types.SimpleTypeInt
                    {
                        


                        /// <summary>
                        /// Copies one element from another by full name; descriptors from the
                        /// indexer, AddNew and enumeration all have this type, so any of them can
                        /// be used here.
                        /// </summary>
                        public void GetValueFrom(IEditorServiceProvider serviceProvider, Types.FHPPPlusMonitorMessage.InnerTypeFHPPObjects.InnerTypeItem source) 
                        {
                            this.GetValueFrom(serviceProvider.GlobalVariables, source);
                        }
                        
                        public void GetValueFrom(VariableCollection variableCollection, Types.FHPPPlusMonitorMessage.InnerTypeFHPPObjects.InnerTypeItem source) 
                        {
                            this.GetValueFrom(variableCollection, source, variableCollection);
                        }

                        public void GetValueFrom(VariableCollection targetVariableCollection, Types.FHPPPlusMonitorMessage.InnerTypeFHPPObjects.InnerTypeItem source, VariableCollection sourceVariableCollection) 
                        {
                            targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                        }
                        
                        /// <summary>
                        /// Extends SimpleTypeInt, so reading and writing the int value is
                        /// inherited; the parent passed in is the owning array.
                        /// </summary>
                        public InnerTypeItem(Types.BaseType parent, string name) : base(parent, name) {}
                    }

        /******************************************
         * CLASS Constants.Types.FHPPPlusMonitorMessage.InnerTypeFHPPObjects.LocalEnumerable 
         ******************************************/
                    public class LocalEnumerable : ArrayType.Enumerable
                    {
                        
                        /// <summary>
                        /// Hands the collection and array to the base, which holds the enumerator
                        /// and array fields that Current reads.
                        /// </summary>
                        public LocalEnumerable(VariableCollection variableCollection, Types.ArrayType array) : base(variableCollection, array) {}

                        /// <summary>
                        /// Overrides only Current; moving forward and resetting stay with the base
                        /// enumerable.
                        /// </summary>
                        public override object Current
                        {
                            get 
                            {
                                // The base enumerator's item is cast to Variable, so the
                                // collection must yield Variable objects or this cast throws
                                // InvalidCastException.
                                var element = (Variable)this.enumerator.Current;
                                // Parent is this.array, the array given at construction, and the
                                // name is the element's own name, so the descriptor names the
                                // variable just enumerated; each read of Current makes a new
                                // descriptor.
                                return new Types.FHPPPlusMonitorMessage.InnerTypeFHPPObjects.InnerTypeItem(this.array, element.Name);
                            }
                        }
                    }
                }

        /******************************************
         * CLASS Constants.Types.FHPPPlusMonitorMessage.InnerTypeActiveStates 
         ******************************************/
                public class InnerTypeActiveStates:Types.ArrayType
                {
                    
                    /// <summary>
                    /// Same indexer as in FHPPObjects, but the item is bool-typed; a new descriptor
                    /// named like "[0]" is made on each access.
                    /// </summary>
                    public Types.FHPPPlusMonitorMessage.InnerTypeActiveStates.InnerTypeItem this[int i]
                    {
                        get
                        {
                            // The marker cast on the next line throws InvalidCastException if the
                            // item type does not implement IArrayElementMarker.
                            var element = new Types.FHPPPlusMonitorMessage.InnerTypeActiveStates.InnerTypeItem(this, "[" + i + "]");
                            ((Constants.IArrayElementMarker)element).IsArrayElement = true;
                            return element;
                        }
                    }

                    public Types.FHPPPlusMonitorMessage.InnerTypeActiveStates.InnerTypeItem AddNew(IEditorServiceProvider serviceProvider) 
                    {
                        return this.AddNew(serviceProvider.GlobalVariables);
                    }
                    
                    /// <summary>
                    /// Needs an ArrayVar under this full name; the returned item is named from the
                    /// element that ArrayVar.AddNew created.
                    /// </summary>
                    public Types.FHPPPlusMonitorMessage.InnerTypeActiveStates.InnerTypeItem AddNew(VariableCollection variableCollection) 
                    {
                        Variable element = ((ArrayVar)variableCollection[this.Fullname]).AddNew();
                        return new Types.FHPPPlusMonitorMessage.InnerTypeActiveStates.InnerTypeItem(this, element.Name);
                    }

                    public System.Collections.IEnumerable GetEnumerator(IEditorServiceProvider serviceProvider) 
                    {
                        return this.GetEnumerator(serviceProvider.GlobalVariables);
                    }
                    
                    /// <summary>
                    /// Yields ActiveStates items through its own LocalEnumerable, not the one
                    /// defined for FHPPObjects.
                    /// </summary>
                    public System.Collections.IEnumerable GetEnumerator(VariableCollection variableCollection) 
                    {
                        return new LocalEnumerable(variableCollection, this);
                    }

                    public void GetValueFrom(IEditorServiceProvider serviceProvider, Types.FHPPPlusMonitorMessage.InnerTypeActiveStates source) 
                    {
                        this.GetValueFrom(serviceProvider.GlobalVariables, source);
                    }
                    
                    public void GetValueFrom(VariableCollection variableCollection, Types.FHPPPlusMonitorMessage.InnerTypeActiveStates source) 
                    {
                        this.GetValueFrom(variableCollection, source, variableCollection);
                    }

                    /// <summary>
                    /// Copies the ActiveStates array variable as a whole from the source array
                    /// found by full name.
                    /// </summary>
                    public void GetValueFrom(VariableCollection targetVariableCollection, Types.FHPPPlusMonitorMessage.InnerTypeActiveStates source, VariableCollection sourceVariableCollection) 
                    {
                        targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                    }
                    
                    /// <summary>
                    /// No children; elements are reached through the indexer, AddNew or
                    /// enumeration.
                    /// </summary>
                    public InnerTypeActiveStates(Types.BaseType parent, string name) : base(parent, name) {}

        /******************************************
         * CLASS Constants.Types.FHPPPlusMonitorMessage.InnerTypeActiveStates.InnerTypeItem 
         ******************************************/
                    public class InnerTypeItem:Types.SimpleTypeBool
                    {
                        


                        /// <summary>
                        /// Copies one bool element variable from another, both looked up by full
                        /// name.
                        /// </summary>
                        public void GetValueFrom(IEditorServiceProvider serviceProvider, Types.FHPPPlusMonitorMessage.InnerTypeActiveStates.InnerTypeItem source) 
                        {
                            this.GetValueFrom(serviceProvider.GlobalVariables, source);
                        }
                        
                        public void GetValueFrom(VariableCollection variableCollection, Types.FHPPPlusMonitorMessage.InnerTypeActiveStates.InnerTypeItem source) 
                        {
                            this.GetValueFrom(variableCollection, source, variableCollection);
                        }

                        public void GetValueFrom(VariableCollection targetVariableCollection, Types.FHPPPlusMonitorMessage.InnerTypeActiveStates.InnerTypeItem source, VariableCollection sourceVariableCollection) 
                        {
                            targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                        }
                        
                        /// <summary>
                        /// Extends SimpleTypeBool, so the bool value access is inherited.
                        /// </summary>
                        public InnerTypeItem(Types.BaseType parent, string name) : base(parent, name) {}
                    }

        /******************************************
         * CLASS Constants.Types.FHPPPlusMonitorMessage.InnerTypeActiveStates.LocalEnumerable 
         ******************************************/
                    public class LocalEnumerable : ArrayType.Enumerable
                    {
                        
                        /// <summary>
                        /// Base construction supplies the enumerator and array that Current reads.
                        /// </summary>
                        public LocalEnumerable(VariableCollection variableCollection, Types.ArrayType array) : base(variableCollection, array) {}

                        public override object Current
                        {
                            get 
                            {
                                // Each enumerated item must be a Variable; the new bool descriptor
                                // takes the element's name with this.array as parent.
                                var element = (Variable)this.enumerator.Current;
                                return new Types.FHPPPlusMonitorMessage.InnerTypeActiveStates.InnerTypeItem(this.array, element.Name);
                            }
                        }
                    }
                }

        /******************************************
         * CLASS Constants.Types.FHPPPlusMonitorMessage.InnerTypeValues 
         ******************************************/
                public class InnerTypeValues:Types.ArrayType
                {
                    
                    /// <summary>
                    /// Same indexer again, with int items; the bracketed index becomes the name,
                    /// e.g. "[7]" for i = 7.
                    /// </summary>
                    public Types.FHPPPlusMonitorMessage.InnerTypeValues.InnerTypeItem this[int i]
                    {
                        get
                        {
                            // The marker cast on the next line throws InvalidCastException if the
                            // item type does not implement IArrayElementMarker.
                            var element = new Types.FHPPPlusMonitorMessage.InnerTypeValues.InnerTypeItem(this, "[" + i + "]");
                            ((Constants.IArrayElementMarker)element).IsArrayElement = true;
                            return element;
                        }
                    }

                    public Types.FHPPPlusMonitorMessage.InnerTypeValues.InnerTypeItem AddNew(IEditorServiceProvider serviceProvider) 
                    {
                        return this.AddNew(serviceProvider.GlobalVariables);
                    }
                    
                    /// <summary>
                    /// The variable under this full name must be an ArrayVar; the descriptor takes
                    /// the name the collection gave the new element.
                    /// </summary>
                    public Types.FHPPPlusMonitorMessage.InnerTypeValues.InnerTypeItem AddNew(VariableCollection variableCollection) 
                    {
                        Variable element = ((ArrayVar)variableCollection[this.Fullname]).AddNew();
                        return new Types.FHPPPlusMonitorMessage.InnerTypeValues.InnerTypeItem(this, element.Name);
                    }

                    public System.Collections.IEnumerable GetEnumerator(IEditorServiceProvider serviceProvider) 
                    {
                        return this.GetEnumerator(serviceProvider.GlobalVariables);
                    }
                    
                    /// <summary>
                    /// Enumeration goes through this class's own LocalEnumerable so that items come
                    /// back as Values items.
                    /// </summary>
                    public System.Collections.IEnumerable GetEnumerator(VariableCollection variableCollection) 
                    {
                        return new LocalEnumerable(variableCollection, this);
                    }

                    public void GetValueFrom(IEditorServiceProvider serviceProvider, Types.FHPPPlusMonitorMessage.InnerTypeValues source) 
                    {
                        this.GetValueFrom(serviceProvider.GlobalVariables, source);
                    }
                    
                    public void GetValueFrom(VariableCollection variableCollection, Types.FHPPPlusMonitorMessage.InnerTypeValues source) 
                    {
                        this.GetValueFrom(variableCollection, source, variableCollection);
                    }

                    /// <summary>
                    /// Copies the Values array variable as a whole from the source array found by
                    /// full name.
                    /// </summary>
                    public void GetValueFrom(VariableCollection targetVariableCollection, Types.FHPPPlusMonitorMessage.InnerTypeValues source, VariableCollection sourceVariableCollection) 
                    {
                        targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                    }
                    
                    /// <summary>
                    /// No children; elements are reached through the indexer, AddNew or
                    /// enumeration.
                    /// </summary>
                    public InnerTypeValues(Types.BaseType parent, string name) : base(parent, name) {}

        /******************************************
         * CLASS Constants.Types.FHPPPlusMonitorMessage.InnerTypeValues.InnerTypeItem 
         ******************************************/
                    public class InnerTypeItem:Types.SimpleTypeInt
                    {
                        


                        /// <summary>
                        /// Copies one int element variable from another, both looked up by full
                        /// name.
                        /// </summary>
                        public void GetValueFrom(IEditorServiceProvider serviceProvider, Types.FHPPPlusMonitorMessage.InnerTypeValues.InnerTypeItem source) 
                        {
                            this.GetValueFrom(serviceProvider.GlobalVariables, source);
                        }
                        
                        public void GetValueFrom(VariableCollection variableCollection, Types.FHPPPlusMonitorMessage.InnerTypeValues.InnerTypeItem source) 
                        {
                            this.GetValueFrom(variableCollection, source, variableCollection);
                        }

                        public void GetValueFrom(VariableCollection targetVariableCollection, Types.FHPPPlusMonitorMessage.InnerTypeValues.InnerTypeItem source, VariableCollection sourceVariableCollection) 
                        {
                            targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                        }
                        
                        /// <summary>
                        /// Extends SimpleTypeInt, so the int value access is inherited.
                        /// </summary>
                        public InnerTypeItem(Types.BaseType parent, string name) : base(parent, name) {}
                    }

        /******************************************
         * CLASS Constants.Types.FHPPPlusMonitorMessage.InnerTypeValues.LocalEnumerable 
         ******************************************/
                    public class LocalEnumerable : ArrayType.Enumerable
                    {
                        
                        /// <summary>
                        /// Base construction supplies the enumerator and array that Current reads.
                        /// </summary>
                        public LocalEnumerable(VariableCollection variableCollection, Types.ArrayType array) : base(variableCollection, array) {}

                        public override object Current
                        {
                            get 
                            {
                                var element = (Variable)this.enumerator.Current;
                                // Wraps each enumerated Variable in a Values item with the same
                                // name under this.array.
                                return new Types.FHPPPlusMonitorMessage.InnerTypeValues.InnerTypeItem(this.array, element.Name);
                            }
                        }
                    }
                }
                

                /// <summary>
                /// Creates the three array descriptors with fixed names, which must match the array
                /// members of the monitor message variable in the collection.
                /// </summary>
                public FHPPPlusMonitorMessage(BaseType parent, string name) : base(parent, name) {FHPPObjects = new Types.FHPPPlusMonitorMessage.InnerTypeFHPPObjects(this, "FHPPObjects");ActiveStates = new Types.FHPPPlusMonitorMessage.InnerTypeActiveStates(this, "ActiveStates");Values = new Types.FHPPPlusMonitorMessage.InnerTypeValues(this, "Values");}
            }
        /******************************************
         * CLASS Constants.Types.TypeOperatingMode 
         ******************************************/
            public class TypeOperatingMode:Types.SimpleType
            {
                /// <summary>
                /// Reads through the provider's GlobalVariables.
                /// </summary>
                public Enums.OperatingMode GetValue(IEditorServiceProvider serviceProvider) 
                {
                    return this.GetValue(serviceProvider.GlobalVariables);
                }
                
                public Enums.OperatingMode GetValue(VariableCollection variableCollection) 
                {
                    // The integer is cast straight to OperatingMode without a range check, so a
                    // stored number that matches no member still comes back as an enum value.
                    return ((Enums.OperatingMode)variableCollection[this.Fullname].Value.IntValue);
                }

                public void SetValue(IEditorServiceProvider serviceProvider, Enums.OperatingMode value) 
                {
                    this.SetValue(serviceProvider.GlobalVariables, value);
                }
                
                /// <summary>
                /// Stores the enum's underlying number as an integer Variant in the named variable.
                /// </summary>
                public void SetValue(VariableCollection variableCollection, Enums.OperatingMode value) 
                {
                    variableCollection[this.Fullname].Value = (Variant)Convert.ToInt32(value);
                }

                public void SetValue(SuspendedVariableTable suspendTable, Enums.OperatingMode value)
                {
                    // Goes only to the entry the suspend table returns for this full name, not to
                    // a collection.
                    suspendTable.SuspendVariable(Fullname).Value = (Variant)Convert.ToInt32(value);
                }

                public void GetValueFrom(IEditorServiceProvider serviceProvider, Types.TypeOperatingMode source) 
                {
                    this.GetValueFrom(serviceProvider.GlobalVariables, source);
                }
                
                public void GetValueFrom(VariableCollection variableCollection, Types.TypeOperatingMode source) 
                {
                    this.GetValueFrom(variableCollection, source, variableCollection);
                }

                /// <summary>
                /// Target and source are looked up by full name in their own collections before
                /// Variable.GetValueFrom copies between them.
                /// </summary>
                public void GetValueFrom(VariableCollection targetVariableCollection, Types.TypeOperatingMode source, VariableCollection sourceVariableCollection) 
                {
                    targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                }
                
                /// <summary>
                /// No children; parent and name go to the base.
                /// </summary>
                public TypeOperatingMode(BaseType parent, string name) : base(parent, name) {}
            }
        /******************************************
         * CLASS Constants.Types.TypeControllerType 
         ******************************************/
            public class TypeControllerType:Types.SimpleType
            {
                /// <summary>
                /// Reads through the provider's GlobalVariables.
                /// </summary>
                public Enums.ControllerType GetValue(IEditorServiceProvider serviceProvider) 
                {
                    return this.GetValue(serviceProvider.GlobalVariables);
                }
                
                public Enums.ControllerType GetValue(VariableCollection variableCollection) 
                {
                    // Unchecked cast from the stored integer to ControllerType; numbers that match
                    // no member are passed through unchanged.
                    return ((Enums.ControllerType)variableCollection[this.Fullname].Value.IntValue);
                }

                public void SetValue(IEditorServiceProvider serviceProvider, Enums.ControllerType value) 
                {
                    this.SetValue(serviceProvider.GlobalVariables, value);
                }
                
                public void SetValue(VariableCollection variableCollection, Enums.ControllerType value) 
                {
                    // Convert.ToInt32 takes the member's underlying number, e.g. a member declared
                    // as 1 is stored as the integer Variant 1.
                    variableCollection[this.Fullname].Value = (Variant)Convert.ToInt32(value);
                }

                public void SetValue(SuspendedVariableTable suspendTable, Enums.ControllerType value)
                {
                    // Writes only into the suspend table's entry for this full name.
                    suspendTable.SuspendVariable(Fullname).Value = (Variant)Convert.ToInt32(value);
                }

                public void GetValueFrom(IEditorServiceProvider serviceProvider, Types.TypeControllerType source) 
                {
                    this.GetValueFrom(serviceProvider.GlobalVariables, source);
                }
                
                public void GetValueFrom(VariableCollection variableCollection, Types.TypeControllerType source) 
                {
                    this.GetValueFrom(variableCollection, source, variableCollection);
                }

                /// <summary>
                /// Copies between two ControllerType variables found by full name, which may sit in
                /// different collections.
                /// </summary>
                public void GetValueFrom(VariableCollection targetVariableCollection, Types.TypeControllerType source, VariableCollection sourceVariableCollection) 
                {
                    targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                }
                
                public TypeControllerType(BaseType parent, string name) : base(parent, name) {}
            }
        /******************************************
         * CLASS Constants.Types.TypeCANBaudrate 
         ******************************************/
            public class TypeCANBaudrate:Types.SimpleType
            {
                /// <summary>
                /// Reads through the provider's GlobalVariables.
                /// </summary>
                public Enums.CANBaudrate GetValue(IEditorServiceProvider serviceProvider) 
                {
                    return this.GetValue(serviceProvider.GlobalVariables);
                }
                
                public Enums.CANBaudrate GetValue(VariableCollection variableCollection) 
                {
                    // Unchecked cast from the stored integer to CANBaudrate; a number that matches
                    // no member is still returned as an enum value.
                    return ((Enums.CANBaudrate)variableCollection[this.Fullname].Value.IntValue);
                }

                public void SetValue(IEditorServiceProvider serviceProvider, Enums.CANBaudrate value) 
                {
                    this.SetValue(serviceProvider.GlobalVariables, value);
                }
                
                public void SetValue(VariableCollection variableCollection, Enums.CANBaudrate value) 
                {
                    // The enum's underlying number replaces the variable's Value as an integer
                    // Variant.
                    variableCollection[this.Fullname].Value = (Variant)Convert.ToInt32(value);
                }

                public void SetValue(SuspendedVariableTable suspendTable, Enums.CANBaudrate value)
                {
                    // Writes only into the suspend table's entry for this full name.
                    suspendTable.SuspendVariable(Fullname).Value = (Variant)Convert.ToInt32(value);
                }

                public void GetValueFrom(IEditorServiceProvider serviceProvider, Types.TypeCANBaudrate source) 
                {
                    this.GetValueFrom(serviceProvider.GlobalVariables, source);
                }
                
                public void GetValueFrom(VariableCollection variableCollection, Types.TypeCANBaudrate source) 
                {
                    this.GetValueFrom(variableCollection, source, variableCollection);
                }

                /// <summary>
                /// Copies between two CANBaudrate variables found by full name, which may sit in
                /// different collections.
                /// </summary>
                public void GetValueFrom(VariableCollection targetVariableCollection, Types.TypeCANBaudrate source, VariableCollection sourceVariableCollection) 
                {
                    targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                }
                
                public TypeCANBaudrate(BaseType parent, string name) : base(parent, name) {}
            }
        /******************************************
         * CLASS Constants.Types.TypeHandlingLimitsEntry 
         ******************************************/
            public class TypeHandlingLimitsEntry:Types.ComplexType
            {
                /// <summary>
                /// Three doubles: Min, Max and Value. No code in this class checks that Min is at
                /// most Max or that Value lies between them.
                /// </summary>
                public Types.SimpleTypeDouble Min;
                public Types.SimpleTypeDouble Max;
                public Types.SimpleTypeDouble Value;
                


                public void GetValueFrom(IEditorServiceProvider serviceProvider, Types.TypeHandlingLimitsEntry source) 
                {
                    this.GetValueFrom(serviceProvider.GlobalVariables, source);
                }
                
                public void GetValueFrom(VariableCollection variableCollection, Types.TypeHandlingLimitsEntry source) 
                {
                    this.GetValueFrom(variableCollection, source, variableCollection);
                }

                /// <summary>
                /// Copies the entry as a whole, so Min, Max and Value are not transferred one by
                /// one here.
                /// </summary>
                public void GetValueFrom(VariableCollection targetVariableCollection, Types.TypeHandlingLimitsEntry source, VariableCollection sourceVariableCollection) 
                {
                    targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                }
                
                /// <summary>
                /// The three child names are fixed strings that must match the entry's members in
                /// the collection.
                /// </summary>
                public TypeHandlingLimitsEntry(BaseType parent, string name) : base(parent, name) {Min = new Types.SimpleTypeDouble(this, "Min");Max = new Types.SimpleTypeDouble(this, "Max");Value = new Types.SimpleTypeDouble(this, "Value");}
            }
        /******************************************
         * CLASS Constants.Types.TypeHandlingLimits 
         ******************************************/
            public class TypeHandlingLimits:Types.ComplexType
            {
                /// <summary>
                /// Three entries of the same shape, one each for default, repositioning and
                /// jogging, plus one Unit string at this level rather than one per entry.
                /// </summary>
                public Types.TypeHandlingLimitsEntry Default;
                public Types.TypeHandlingLimitsEntry Repositioning;
                public Types.TypeHandlingLimitsEntry Jogging;
                public Types.SimpleTypeString Unit;
                


                public void GetValueFrom(IEditorServiceProvider serviceProvider, Types.TypeHandlingLimits source) 
                {
                    this.GetValueFrom(serviceProvider.GlobalVariables, source);
                }
                
                public void GetValueFrom(VariableCollection variableCollection, Types.TypeHandlingLimits source) 
                {
                    this.GetValueFrom(variableCollection, source, variableCollection);
                }

                /// <summary>
                /// One copy of the whole limits variable, found by full name in each collection.
                /// </summary>
                public void GetValueFrom(VariableCollection targetVariableCollection, Types.TypeHandlingLimits source, VariableCollection sourceVariableCollection) 
                {
                    targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                }
                
                /// <summary>
                /// Each entry builds its own Min, Max and Value in its constructor, so this creates
                /// thirteen descriptors below itself: three entries, three children in each, and
                /// Unit.
                /// </summary>
                public TypeHandlingLimits(BaseType parent, string name) : base(parent, name) {Default = new Types.TypeHandlingLimitsEntry(this, "Default");Repositioning = new Types.TypeHandlingLimitsEntry(this, "Repositioning");Jogging = new Types.TypeHandlingLimitsEntry(this, "Jogging");Unit = new Types.SimpleTypeString(this, "Unit");}
            }
        }
    }
}
