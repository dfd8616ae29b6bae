/*
 * Describes the drive and controller parameter set as a tree of typed nodes, where each node wraps
 * the variable stored under its Fullname in an editor VariableCollection. Every constructor
 * creates its child nodes and passes itself as their parent along with a fixed name, so building
 * the top node builds the whole shape in one pass. The GetValueFrom overloads copy a value from a
 * source node's variable into this node's variable; the shorter overloads fall back to the global
 * variables or reuse one collection for both sides. The array node types hold no elements of their
 * own: they create element wrappers on demand from the backing ArrayVar, through an indexer,
 * AddNew or an enumerator.
 */
using System.Collections.Generic;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
    public partial class Constants
    {
    
        public unsafe partial class Params
        {
            public unsafe partial class InnerTypeDrives : Types.ComplexType
            {
                public unsafe partial class InnerTypeFHPPPlusMonitor : Types.ComplexType
                {
                    /// <summary>
                    /// Request and Response are two nodes of the same message type, told apart only
                    /// by the names passed here, so each maps to its own variable beneath this
                    /// node.
                    /// </summary>
                    public InnerTypeFHPPPlusMonitor(Types.BaseType parent, string name) : base(parent, name)
                    {
                        Request = new Types.FHPPPlusMonitorMessage(this, "Request");
                        Response = new Types.FHPPPlusMonitorMessage(this, "Response");
                    }

                    /// <summary>
                    /// Only the three-argument form exists for this node, so callers must always
                    /// supply both collections, even when target and source are the same
                    /// collection.
                    /// </summary>
                    public void GetValueFrom(VariableCollection targetVariableCollection, InnerTypeFHPPPlusMonitor source, VariableCollection sourceVariableCollection)
                    {
                        // The copy is one call on the variable found under this node's Fullname,
                        // so it covers whatever that variable holds; the Request and Response
                        // fields are not visited one by one here.
                        targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                    }
                
                }

            }
            
            public unsafe partial class InnerTypeCmxr : Types.ComplexType
            {
                
                /// <summary>
                /// Groups the controller interface, operating mode, CPU network settings, option
                /// cards and signal assignments under one configuration node, so copying this node
                /// copies the whole group in a single variable operation.
                /// </summary>
                public unsafe class InnerTypeConfiguration : Types.ComplexType
                {
                    /// <summary>
                    /// Groups the network and watchdog settings. Each field is a typed node that
                    /// knows only its name and parent; the values themselves live in a
                    /// VariableCollection and are read through these nodes.
                    /// </summary>
                    public unsafe class InnerTypeCpuParameters : Types.ComplexType
                    {
                        /// <summary>
                        /// The three address fields share one numeric node type. Nothing here
                        /// checks or formats their contents, so any range or layout rule has to
                        /// come from the variable layer.
                        /// </summary>
                        public Types.SimpleTypeLong IpAddress;
                        public Types.SimpleTypeLong SubnetMask;
                        public Types.SimpleTypeLong GatewayAddress;
                        public Types.SimpleTypeString InterfaceName;
                        public Types.SimpleTypeInt WatchdogTimeout;

      
                         
                        /// <summary>
                        /// C# runs the base constructor before this body, so the parent and name
                        /// are already set on this node when it is passed as parent to each child
                        /// below.
                        /// </summary>
                        public InnerTypeCpuParameters(Types.BaseType parent, string name) : base(parent, name)
                        {
                             IpAddress = new Types.SimpleTypeLong(this, "IpAddress");
                             SubnetMask = new Types.SimpleTypeLong(this, "SubnetMask");
                             GatewayAddress = new Types.SimpleTypeLong(this, "GatewayAddress");
                             InterfaceName = new Types.SimpleTypeString(this, "InterfaceName");
                             WatchdogTimeout = new Types.SimpleTypeInt(this, "WatchdogTimeout");
                        }

                        /// <summary>
                        /// Convenience form that uses the provider's GlobalVariables as both the
                        /// target and the source collection.
                        /// </summary>
                        public void GetValueFrom(IEditorServiceProvider serviceProvider, InnerTypeCpuParameters source)
                        {
                            GetValueFrom(serviceProvider.GlobalVariables, source);
                        }

                        /// <summary>
                        /// Uses one collection for both sides, so this node and the source must
                        /// both resolve to variables in the same collection.
                        /// </summary>
                        public void GetValueFrom(VariableCollection variableCollection, InnerTypeCpuParameters source)
                        {
                            GetValueFrom(variableCollection, source, variableCollection);
                        }

                        /// <summary>
                        /// Looks up the target by this node's Fullname and the source by
                        /// source.Fullname; the two nodes may have different paths, as long as each
                        /// name exists in its own collection.
                        /// </summary>
                        public void GetValueFrom(VariableCollection targetVariableCollection, InnerTypeCpuParameters source, VariableCollection sourceVariableCollection)
                        {
                            targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                        }
                    }
                    
                    /// <summary>
                    /// Array node for option cards. It stores no elements itself: each access
                    /// builds a fresh TypeCard wrapper whose name points into the ArrayVar found
                    /// under this node's Fullname.
                    /// </summary>
                    public unsafe class InnerTypeOptionCards : Types.ArrayType
                    {
                        /// <summary>
                        /// Hides the base Enumerable with `new` so that enumeration returns typed
                        /// card nodes instead of raw variables.
                        /// </summary>
                        public unsafe new class LocalEnumerable : Types.ArrayType.Enumerable
                        {
                            public LocalEnumerable(VariableCollection variableCollection, Types.ArrayType array ) : base(variableCollection, array) 
                            {
                            }

                            /// <summary>
                            /// Builds a new wrapper on each read of Current, so two reads of the
                            /// same position give distinct objects that refer to the same variable.
                            /// </summary>
                            public override object Current
                            {
                                get
                                {
                                    // The base enumerator yields Variable entries from the array;
                                    // a non-Variable item would make this cast throw
                                    // InvalidCastException.
                                    Variable entry = (Variable)enumerator.Current;
                                    // The element's parent is the array node and its name is the
                                    // entry's own Name, so the wrapper resolves to that element's
                                    // variable.
                                    return new Types.TypeCard(array, entry.Name);
                                }
                            }
                        }
                        
                        /// <summary>
                        /// No range check happens here and the collection is not touched; an index
                        /// only fails later, when the returned node is used for a lookup.
                        /// </summary>
                        public Types.TypeCard this[int i]
                        {
                            // For i = 3 the element is named "[3]" under this array. The
                            // IsArrayElement marker is set through the interface so the element is
                            // handled as an indexed entry rather than a named field.
                            get { Types.TypeCard result = new Types.TypeCard(this, "[" + i + "]"); ((IArrayElementMarker)result).IsArrayElement = true; return result; }
                        }

                        /// <summary>
                        /// Uses the provider's GlobalVariables as the collection that receives the
                        /// new element.
                        /// </summary>
                        public Types.TypeCard AddNew(IEditorServiceProvider serviceProvider)
                        {
                            return AddNew(serviceProvider.GlobalVariables);
                        }

                        /// <summary>
                        /// Adds a new element to the backing array variable and returns a typed
                        /// wrapper that points at it.
                        /// </summary>
                        public Types.TypeCard AddNew(VariableCollection variableCollection)
                        { 
                            // The variable under this node's Fullname must be an ArrayVar; if it
                            // is not, the explicit cast throws InvalidCastException before
                            // anything is added.
                            Variable newVariable = ((ArrayVar)variableCollection[this.Fullname]).AddNew();
                            // The wrapper uses the name the ArrayVar gave the new variable rather
                            // than building "[i]" itself, so it matches whatever naming AddNew
                            // applies.
                            return new Types.TypeCard(this, newVariable.Name);
                        }

                        /// <summary>
                        /// Enumerates the elements held in the provider's GlobalVariables.
                        /// </summary>
                        public System.Collections.IEnumerable GetEnumerator(IEditorServiceProvider serviceProvider)
                        {
                            return GetEnumerator(serviceProvider.GlobalVariables);
                        }

                        /// <summary>
                        /// Declared with `new`, so it hides the base method only when the static
                        /// type is InnerTypeOptionCards; a call through a Types.ArrayType reference
                        /// uses the base version and gets untyped items.
                        /// </summary>
                        public new System.Collections.IEnumerable GetEnumerator(VariableCollection variableCollection)
                        {
                            return new LocalEnumerable(variableCollection, this);
                        }


                        
                        /// <summary>
                        /// Creates no elements; the element count is defined entirely by the
                        /// ArrayVar in the collection.
                        /// </summary>
                        public InnerTypeOptionCards(Types.BaseType parent, string name) : base(parent, name)
                        {
                        }
                        
                        public void GetValueFrom(IEditorServiceProvider serviceProvider, InnerTypeOptionCards source)
                        {
                            GetValueFrom(serviceProvider.GlobalVariables, source);
                        }

                        public void GetValueFrom(VariableCollection variableCollection, InnerTypeOptionCards source)
                        {
                            GetValueFrom(variableCollection, source, variableCollection);
                        }

                        /// <summary>
                        /// Copies the whole array variable in one call, so the element count of the
                        /// target depends on what the variable layer's GetValueFrom does with
                        /// arrays.
                        /// </summary>
                        public void GetValueFrom(VariableCollection targetVariableCollection, InnerTypeOptionCards source, VariableCollection sourceVariableCollection)
                        {
                            targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                        }
                    }
                    
                    /// <summary>
                    /// Holds six string nodes, one per safety or mode signal. Each one names a
                    /// signal assignment, and the value is kept in the variable collection, not in
                    /// this object.
                    /// </summary>
                    public unsafe class InnerTypeSignalSelection : Types.ComplexType
                    {
                        public Types.SimpleTypeString EmergencyStop;
                        /// <summary>
                        /// The node name is spelled exactly as passed below; lookups go by that
                        /// exact text, so renaming the field alone leaves the variable path
                        /// unchanged.
                        /// </summary>
                        public Types.SimpleTypeString AcknowlegeButton;
                        public Types.SimpleTypeString SetupMode;
                        public Types.SimpleTypeString AutomaticMode;
                        public Types.SimpleTypeString FeedbackSetupMode;
                        public Types.SimpleTypeString FeedbackAutomaticMode;

                        
                        /// <summary>
                        /// The names given here become the variable names under this node, so
                        /// changing any string breaks lookups of values that were stored under the
                        /// old name.
                        /// </summary>
                        public InnerTypeSignalSelection(Types.BaseType parent, string name) : base(parent, name)
                        {
                            EmergencyStop = new Types.SimpleTypeString(this, "EmergencyStop");
                            AcknowlegeButton = new Types.SimpleTypeString(this, "AcknowlegeButton");
                            SetupMode = new Types.SimpleTypeString(this, "SetupMode");
                            AutomaticMode = new Types.SimpleTypeString(this, "AutomaticMode");
                            FeedbackSetupMode = new Types.SimpleTypeString(this, "FeedbackSetupMode");
                            FeedbackAutomaticMode = new Types.SimpleTypeString(this, "FeedbackAutomaticMode");
                        }

                        public void GetValueFrom(IEditorServiceProvider serviceProvider, InnerTypeSignalSelection source)
                        {
                            GetValueFrom(serviceProvider.GlobalVariables, source);
                        }

                        public void GetValueFrom(VariableCollection variableCollection, InnerTypeSignalSelection source)
                        {
                            GetValueFrom(variableCollection, source, variableCollection);
                        }

                        /// <summary>
                        /// Copies the six signal assignments together, since they sit beneath the
                        /// single variable looked up here.
                        /// </summary>
                        public void GetValueFrom(VariableCollection targetVariableCollection, InnerTypeSignalSelection source, VariableCollection sourceVariableCollection)
                        {
                            targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                        }

	
                    }
                    
                    /// <summary>
                    /// These fields are public and set only in the constructor; assigning a new
                    /// node later would point that field at whatever variable the new node's
                    /// Fullname resolves to.
                    /// </summary>
                    public Types.TypeControllerInterface ControllerInterface;
                    public Types.TypeOperatingMode OperatingMode;
                    public InnerTypeCpuParameters CpuParameters;
                    public InnerTypeOptionCards OptionCards;
                    public InnerTypeSignalSelection SignalSelection;
                    
                    /// <summary>
                    /// Children are built in the order listed; each gets this node as parent, so
                    /// their lookups run through this configuration node.
                    /// </summary>
                    public InnerTypeConfiguration(Types.BaseType parent, string name) : base(parent, name)
                    {
                        ControllerInterface = new Types.TypeControllerInterface(this, "ControllerInterface");
                        OperatingMode = new Types.TypeOperatingMode(this, "OperatingMode");

                        CpuParameters = new InnerTypeCpuParameters(this, "CpuParameters");
                        OptionCards = new InnerTypeOptionCards(this, "OptionCards");
                        SignalSelection = new InnerTypeSignalSelection(this, "SignalSelection");
                    }

                    /// <summary>
                    /// Fills this configuration from another configuration node, with both resolved
                    /// in GlobalVariables.
                    /// </summary>
                    public void GetValueFrom(IEditorServiceProvider serviceProvider, InnerTypeConfiguration source)
                    {
                        GetValueFrom(serviceProvider.GlobalVariables, source);
                    }

                    public void GetValueFrom(VariableCollection variableCollection, InnerTypeConfiguration source)
                    {
                        GetValueFrom(variableCollection, source, variableCollection);
                    }

                    /// <summary>
                    /// One lookup on each side, with no per-field work, so every sub-node in the
                    /// configuration goes along with the copy.
                    /// </summary>
                    public void GetValueFrom(VariableCollection targetVariableCollection, InnerTypeConfiguration source, VariableCollection sourceVariableCollection)
                    {
                        targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                    }
	
                }
                
                /// <summary>
                /// Describes the kinematic setup with a name, a type, a tripod size and axis
                /// counts, each stored as its own variable under this node.
                /// </summary>
                public unsafe class InnerTypeHandling : Types.ComplexType
                {   
                    public Types.SimpleTypeString HandlingName;
                    public Types.TypeHandlingType HandlingType;
                    public Types.TypeTripodSize TripodSize;
                    /// <summary>
                    /// The counts are unsigned nodes. Nothing here ties TotalAxesCount to the other
                    /// three counts, so any such relation has to be kept by the code that writes
                    /// them.
                    /// </summary>
                    public Types.SimpleTypeUint KinematicAxesCount;
                    public Types.SimpleTypeUint WristAxesCount;
                    public Types.SimpleTypeUint AuxiliaryAxesCount;
                    public Types.SimpleTypeUint TotalAxesCount;                   
                    
                    /// <summary>
                    /// Seven child nodes, each named after its field, so the field name and the
                    /// variable name match for every child.
                    /// </summary>
                    public InnerTypeHandling(Types.BaseType parent, string name) : base(parent, name)
                        {   
                            HandlingName = new Types.SimpleTypeString(this, "HandlingName");
                            HandlingType = new Types.TypeHandlingType(this, "HandlingType");
                            TripodSize = new Types.TypeTripodSize(this, "TripodSize");
                            KinematicAxesCount = new Types.SimpleTypeUint(this, "KinematicAxesCount");
                            WristAxesCount = new Types.SimpleTypeUint(this, "WristAxesCount");
                            AuxiliaryAxesCount = new Types.SimpleTypeUint(this, "AuxiliaryAxesCount");
                            TotalAxesCount = new Types.SimpleTypeUint(this, "TotalAxesCount");
                        }
                    

                    /// <summary>
                    /// Reads the handling values of another node from GlobalVariables into this
                    /// node's variables, also in GlobalVariables.
                    /// </summary>
                    public void GetValueFrom(IEditorServiceProvider serviceProvider, InnerTypeHandling source)
                        {
                            GetValueFrom(serviceProvider.GlobalVariables, source);
                        }

                    public void GetValueFrom(VariableCollection variableCollection, InnerTypeHandling source)
                        {
                            GetValueFrom(variableCollection, source, variableCollection);
                        }

                    /// <summary>
                    /// Same lookup-by-Fullname copy as the other nodes; the source and target
                    /// collections may differ.
                    /// </summary>
                    public void GetValueFrom(VariableCollection targetVariableCollection, InnerTypeHandling source, VariableCollection sourceVariableCollection)
                        {
                            targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                        }
                }
                
                /// <summary>
                /// Holds two coordinate nodes of the same type, Base and Tool, which differ only in
                /// the name they are given.
                /// </summary>
                public unsafe class InnerTypeCoordinates : Types.ComplexType
                {
                    public Types.TypeCoordinates Base;
                    public Types.TypeCoordinates Tool;
                    
                    /// <summary>
                    /// Both children share Types.TypeCoordinates, so any change to that type's
                    /// layout affects Base and Tool alike.
                    /// </summary>
                    public InnerTypeCoordinates(Types.BaseType parent, string name) : base(parent, name)
                    {
                        Base = new Types.TypeCoordinates(this, "Base");
                        Tool = new Types.TypeCoordinates(this, "Tool");
                    }
                    
                    public void GetValueFrom(IEditorServiceProvider serviceProvider, InnerTypeCoordinates source)
                    {
                        GetValueFrom(serviceProvider.GlobalVariables, source);
                    }

                    public void GetValueFrom(VariableCollection variableCollection, InnerTypeCoordinates source)
                    {
                        GetValueFrom(variableCollection, source, variableCollection);
                    }

                    /// <summary>
                    /// Copies both coordinate sets together through the single variable under this
                    /// node.
                    /// </summary>
                    public void GetValueFrom(VariableCollection targetVariableCollection, InnerTypeCoordinates source, VariableCollection sourceVariableCollection)
                    {
                        targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                    }
                }
                
                /// <summary>
                /// Three floating-point limits held as separate variables. Their units and allowed
                /// ranges are not enforced in this class.
                /// </summary>
                public unsafe class InnerTypePathLimitations : Types.ComplexType
                {
                    public Types.SimpleTypeDouble Speed;
                    public Types.SimpleTypeDouble Acceleration;
                    public Types.SimpleTypeDouble Jerk;
                    
                    /// <summary>
                    /// The child names are "Speed", "Acceleration" and "Jerk"; these are the keys
                    /// the variable layer uses for the values.
                    /// </summary>
                    public InnerTypePathLimitations(Types.BaseType parent, string name) : base(parent, name)
                    {
                        Speed = new Types.SimpleTypeDouble(this, "Speed");
                        Acceleration = new Types.SimpleTypeDouble(this, "Acceleration");
                        Jerk = new Types.SimpleTypeDouble(this, "Jerk");
                    }
                    
                    public void GetValueFrom(IEditorServiceProvider serviceProvider, InnerTypePathLimitations source)
                    {
                        GetValueFrom(serviceProvider.GlobalVariables, source);
                    }

                    public void GetValueFrom(VariableCollection variableCollection, InnerTypePathLimitations source)
                    {
                        GetValueFrom(variableCollection, source, variableCollection);
                    }

                    /// <summary>
                    /// A copy replaces all three limits together; to change one limit only, set the
                    /// matching child node instead.
                    /// </summary>
                    public void GetValueFrom(VariableCollection targetVariableCollection, InnerTypePathLimitations source, VariableCollection sourceVariableCollection)
                    {
                        targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                    }
                }
                
                /// <summary>
                /// Links three arrays of axis parameters: main, wrist and auxiliary. All three use
                /// TypeAxisParameters as their element type, but each is its own array variable
                /// under this node.
                /// </summary>
                public unsafe class InnerTypeAxisLink : Types.ComplexType
                {
                    /// <summary>
                    /// Array of main-axis parameter nodes. Like every array here, it creates
                    /// element wrappers on demand from the ArrayVar under its Fullname.
                    /// </summary>
                    public unsafe class InnerTypeMainAxes : Types.ArrayType
                    {
                        public unsafe new class LocalEnumerable : Types.ArrayType.Enumerable
                        {
                            public LocalEnumerable(VariableCollection variableCollection, Types.ArrayType array ) : base(variableCollection, array) 
                            {
                            }

                            public override object Current
                            {
                                get
                                {
                                    // Same Variable cast as the other enumerators; the element
                                    // name comes from the stored variable and is not rebuilt from
                                    // a counter.
                                    Variable entry = (Variable)enumerator.Current;
                                    return new Types.TypeAxisParameters(array, entry.Name);
                                }
                            }
                        }
                        
                        /// <summary>
                        /// Returns a fresh wrapper on each call, so comparing two results by
                        /// reference fails even for the same index.
                        /// </summary>
                        public Types.TypeAxisParameters this[int i]
                        {
                            // For i = 0 the element is named "[0]" with this array as its parent.
                            // The marker is set before the node is returned, so callers always get
                            // it already flagged.
                            get { Types.TypeAxisParameters result = new Types.TypeAxisParameters(this, "[" + i + "]"); ((IArrayElementMarker)result).IsArrayElement = true; return result; }
                        }

                        public Types.TypeAxisParameters AddNew(IEditorServiceProvider serviceProvider)
                        {
                            return AddNew(serviceProvider.GlobalVariables);
                        }

                        /// <summary>
                        /// Grows the array by one through ArrayVar.AddNew and wraps the variable it
                        /// returns.
                        /// </summary>
                        public Types.TypeAxisParameters AddNew(VariableCollection variableCollection)
                        { 
                            Variable newVariable = ((ArrayVar)variableCollection[this.Fullname]).AddNew();
                            return new Types.TypeAxisParameters(this, newVariable.Name);
                        }

                        public System.Collections.IEnumerable GetEnumerator(IEditorServiceProvider serviceProvider)
                        {
                            return GetEnumerator(serviceProvider.GlobalVariables);
                        }

                        /// <summary>
                        /// Hides the base enumerator so that, when called through this type, items
                        /// come back as TypeAxisParameters.
                        /// </summary>
                        public new System.Collections.IEnumerable GetEnumerator(VariableCollection variableCollection)
                        {
                            return new LocalEnumerable(variableCollection, this);
                        }
                        
                        /// <summary>
                        /// No elements are created here; main axes exist only as entries of the
                        /// backing array variable.
                        /// </summary>
                        public InnerTypeMainAxes(Types.BaseType parent, string name) : base(parent, name)
                        {
                        }
                        
                        public void GetValueFrom(IEditorServiceProvider serviceProvider, InnerTypeMainAxes source)
                        {
                            GetValueFrom(serviceProvider.GlobalVariables, source);
                        }

                        public void GetValueFrom(VariableCollection variableCollection, InnerTypeMainAxes source)
                        {
                            GetValueFrom(variableCollection, source, variableCollection);
                        }

                        /// <summary>
                        /// Copies the full main-axis array variable from the source node's path
                        /// into this node's path.
                        /// </summary>
                        public void GetValueFrom(VariableCollection targetVariableCollection, InnerTypeMainAxes source, VariableCollection sourceVariableCollection)
                        {
                            targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                        }
                    }
                    
                    /// <summary>
                    /// Same shape as the main-axis array but backed by its own variable, so
                    /// elements added here never show up under MainAxes.
                    /// </summary>
                    public unsafe class InnerTypeWristAxes : Types.ArrayType
                    {
                        
                        public unsafe new class LocalEnumerable : Types.ArrayType.Enumerable
                        {
                            public LocalEnumerable(VariableCollection variableCollection, Types.ArrayType array ) : base(variableCollection, array) 
                            {
                            }

                            public override object Current
                            {
                                get
                                {
                                    Variable entry = (Variable)enumerator.Current;
                                    // The parent passed is the enclosing array, which places the
                                    // element's variable beneath WristAxes.
                                    return new Types.TypeAxisParameters(array, entry.Name);
                                }
                            }
                        }
                        
                        public Types.TypeAxisParameters this[int i]
                        {
                            // The index becomes part of the element name, for example "[1]";
                            // negative values would give names like "[-1]" without any check here.
                            get { Types.TypeAxisParameters result = new Types.TypeAxisParameters(this, "[" + i + "]"); ((IArrayElementMarker)result).IsArrayElement = true; return result; }
                        }

                        public Types.TypeAxisParameters AddNew(IEditorServiceProvider serviceProvider)
                        {
                            return AddNew(serviceProvider.GlobalVariables);
                        }

                        public Types.TypeAxisParameters AddNew(VariableCollection variableCollection)
                        { 
                            // Fails with InvalidCastException if the variable at this path is not
                            // an ArrayVar.
                            Variable newVariable = ((ArrayVar)variableCollection[this.Fullname]).AddNew();
                            return new Types.TypeAxisParameters(this, newVariable.Name);
                        }

                        public System.Collections.IEnumerable GetEnumerator(IEditorServiceProvider serviceProvider)
                        {
                            return GetEnumerator(serviceProvider.GlobalVariables);
                        }

                        /// <summary>
                        /// Returns a new enumerable on each call, so separate enumerations do not
                        /// share position.
                        /// </summary>
                        public new System.Collections.IEnumerable GetEnumerator(VariableCollection variableCollection)
                        {
                            return new LocalEnumerable(variableCollection, this);
                        }
                        
                        public InnerTypeWristAxes(Types.BaseType parent, string name) : base(parent, name)
                        {
                        }
                        
                        public void GetValueFrom(IEditorServiceProvider serviceProvider, InnerTypeWristAxes source)
                        {
                            GetValueFrom(serviceProvider.GlobalVariables, source);
                        }

                        public void GetValueFrom(VariableCollection variableCollection, InnerTypeWristAxes source)
                        {
                            GetValueFrom(variableCollection, source, variableCollection);
                        }

                        /// <summary>
                        /// Whole-array copy, as for the other axis arrays.
                        /// </summary>
                        public void GetValueFrom(VariableCollection targetVariableCollection, InnerTypeWristAxes source, VariableCollection sourceVariableCollection)
                        {
                            targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                        }
                    }
                    
                    /// <summary>
                    /// Array for auxiliary-axis parameters, kept apart from the main and wrist
                    /// arrays so that each group can grow on its own.
                    /// </summary>
                    public unsafe class InnerTypeAuxiliaryAxes : Types.ArrayType
                    {
                        
                        public unsafe new class LocalEnumerable : Types.ArrayType.Enumerable
                        {
                            public LocalEnumerable(VariableCollection variableCollection, Types.ArrayType array ) : base(variableCollection, array) 
                            {
                            }

                            public override object Current
                            {
                                get
                                {
                                    Variable entry = (Variable)enumerator.Current;
                                    // Wraps each enumerated variable as an axis-parameter node
                                    // named after it.
                                    return new Types.TypeAxisParameters(array, entry.Name);
                                }
                            }
                        }
                        
                        public Types.TypeAxisParameters this[int i]
                        {
                            // Builds "[i]" from the integer with no bounds check; the element must
                            // already exist in the collection before it is read.
                            get { Types.TypeAxisParameters result = new Types.TypeAxisParameters(this, "[" + i + "]"); ((IArrayElementMarker)result).IsArrayElement = true; return result; }
                        }

                        public Types.TypeAxisParameters AddNew(IEditorServiceProvider serviceProvider)
                        {
                            return AddNew(serviceProvider.GlobalVariables);
                        }

                        public Types.TypeAxisParameters AddNew(VariableCollection variableCollection)
                        { 
                            // The new element is appended by the variable layer; this wrapper only
                            // records the name it returns.
                            Variable newVariable = ((ArrayVar)variableCollection[this.Fullname]).AddNew();
                            return new Types.TypeAxisParameters(this, newVariable.Name);
                        }

                        public System.Collections.IEnumerable GetEnumerator(IEditorServiceProvider serviceProvider)
                        {
                            return GetEnumerator(serviceProvider.GlobalVariables);
                        }

                        public new System.Collections.IEnumerable GetEnumerator(VariableCollection variableCollection)
                        {
                            // Typed enumeration over the auxiliary axes held in the given
                            // collection.
                            return new LocalEnumerable(variableCollection, this);
                        }
                        
                        public InnerTypeAuxiliaryAxes(Types.BaseType parent, string name) : base(parent, name)
                        {
                        }
                        
                        public void GetValueFrom(IEditorServiceProvider serviceProvider, InnerTypeAuxiliaryAxes source)
                        {
                            GetValueFrom(serviceProvider.GlobalVariables, source);
                        }

                        public void GetValueFrom(VariableCollection variableCollection, InnerTypeAuxiliaryAxes source)
                        {
                            GetValueFrom(variableCollection, source, variableCollection);
                        }

                        /// <summary>
                        /// Copies the auxiliary axis array under this node's Fullname from the
                        /// source collection.
                        /// </summary>
                        public void GetValueFrom(VariableCollection targetVariableCollection, InnerTypeAuxiliaryAxes source, VariableCollection sourceVariableCollection)
                        {
                            targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                        }
                    }
                    
                    public InnerTypeMainAxes MainAxes;
                    public InnerTypeWristAxes WristAxes;
                    public InnerTypeAuxiliaryAxes AuxiliaryAxes;
                    
                    /// <summary>
                    /// The three arrays are created empty; their names "MainAxes", "WristAxes" and
                    /// "AuxiliaryAxes" fix where their variables are looked up.
                    /// </summary>
                    public InnerTypeAxisLink(Types.BaseType parent, string name) : base(parent, name)
                    {
                        MainAxes = new InnerTypeMainAxes(this, "MainAxes");
                        WristAxes = new InnerTypeWristAxes(this, "WristAxes");
                        AuxiliaryAxes = new InnerTypeAuxiliaryAxes(this, "AuxiliaryAxes");
                    }
                    
                    public void GetValueFrom(IEditorServiceProvider serviceProvider, InnerTypeAxisLink source)
                    {
                        GetValueFrom(serviceProvider.GlobalVariables, source);
                    }

                    public void GetValueFrom(VariableCollection variableCollection, InnerTypeAxisLink source)
                    {
                        GetValueFrom(variableCollection, source, variableCollection);
                    }

                    /// <summary>
                    /// Copies all three axis arrays together, since they sit under the single
                    /// variable looked up here.
                    /// </summary>
                    public void GetValueFrom(VariableCollection targetVariableCollection, InnerTypeAxisLink source, VariableCollection sourceVariableCollection)
                    {
                        targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                    }
                }

                public unsafe partial class InnerTypeTransformations : Types.ComplexType
                {
                    public unsafe partial class InnerTypeDH : Types.ComplexType
                    {
                        /// <summary>
                        /// Two sub-nodes of the DH group, created under this node so their
                        /// variables sit beneath DH.
                        /// </summary>
                        public InnerTypeMainAxes MainAxes;
                        public InnerTypeWristAxes WristAxes;
                       
                        /// <summary>
                        /// Builds the main-axis and wrist-axis children with this DH node as their
                        /// parent.
                        /// </summary>
                        public InnerTypeDH(Types.BaseType parent, string name) : base(parent, name)
                        {
                            MainAxes = new InnerTypeMainAxes(this, "MainAxes");
                            WristAxes = new InnerTypeWristAxes(this, "WristAxes");
                        }
                        
                       
                        public void GetValueFrom(IEditorServiceProvider serviceProvider, InnerTypeDH source)
                        {
                            GetValueFrom(serviceProvider.GlobalVariables, source);
                        }

                        public void GetValueFrom(VariableCollection variableCollection, InnerTypeDH source)
                        {
                            GetValueFrom(variableCollection, source, variableCollection);
                        }

                        public void GetValueFrom(VariableCollection targetVariableCollection, InnerTypeDH source, VariableCollection sourceVariableCollection)
                        {
                            // Whole-node copy covering both DH sub-nodes.
                            targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                        }
                    }
                                        
                    /// <summary>
                    /// DH and Tripod are the two transformation groups; they are created side by
                    /// side and copied together with this node.
                    /// </summary>
                    public InnerTypeDH DH;
                    public InnerTypeTripod Tripod;
                    
                    /// <summary>
                    /// Each child is given this node as parent, so DH and Tripod resolve beneath
                    /// Transformations.
                    /// </summary>
                    public InnerTypeTransformations(Types.BaseType parent, string name) : base(parent, name)
                    {
                        DH = new InnerTypeDH(this, "DH");
                        Tripod = new InnerTypeTripod(this, "Tripod");
                    }
                    
                    public void GetValueFrom(IEditorServiceProvider serviceProvider, InnerTypeTransformations source)
                    {
                        GetValueFrom(serviceProvider.GlobalVariables, source);
                    }

                    public void GetValueFrom(VariableCollection variableCollection, InnerTypeTransformations source)
                    {
                        GetValueFrom(variableCollection, source, variableCollection);
                    }

                    /// <summary>
                    /// Copies both transformation groups at once from the source node's variable.
                    /// </summary>
                    public void GetValueFrom(VariableCollection targetVariableCollection, InnerTypeTransformations source, VariableCollection sourceVariableCollection)
                    {
                        targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                    }
                }
                
                /// <summary>
                /// The top-level sections of the controller parameters. Each is a typed node whose
                /// values live in a VariableCollection under its Fullname.
                /// </summary>
                public InnerTypeConfiguration Configuration;
                public InnerTypeHandling Handling;
                public InnerTypeCoordinates Coordinates;
                public InnerTypePathLimitations PathLimitations;
                public InnerTypeAxisLink AxisLink;
                public InnerTypeTransformations Transformations;
                public InnerTypePeripheral Peripheral;
                public InnerTypeDynamicValues DynamicValues;       
                public InnerTypePatchEditor PatchEditor;
                public InnerTypeProgramList ProgramList;
                public Types.TypeDescriptionArray Descriptions;
                
                /// <summary>
                /// Builds the whole parameter tree at once: each section constructor in turn builds
                /// its own children, so after this returns every fixed node exists, while array
                /// elements exist only in the collection.
                /// </summary>
                public InnerTypeCmxr(Types.BaseType parent, string name) : base(parent, name)
                {
                    Configuration = new InnerTypeConfiguration(this, "Configuration");
                    Handling = new InnerTypeHandling(this, "Handling");
                    Coordinates = new InnerTypeCoordinates(this, "Coordinates");
                    PathLimitations = new InnerTypePathLimitations(this, "PathLimitations");
                    AxisLink = new InnerTypeAxisLink(this, "AxisLink");
                    Transformations = new InnerTypeTransformations(this, "Transformations");
                    Peripheral = new InnerTypePeripheral(this, "Peripheral");
                    DynamicValues = new InnerTypeDynamicValues(this, "DynamicValues");
                    PatchEditor = new InnerTypePatchEditor(this, "PatchEditor");
                    ProgramList = new InnerTypeProgramList(this, "ProgramList");
                    // Descriptions uses a shared array type instead of a nested class, but it is
                    // attached with this node as parent in the same way as the other sections.
                    Descriptions = new  Types.TypeDescriptionArray(this, "Descriptions");
                }

                /// <summary>
                /// Copies the entire parameter set from another node, with both sides taken from
                /// GlobalVariables.
                /// </summary>
                public void GetValueFrom(IEditorServiceProvider serviceProvider, InnerTypeCmxr source)
                {
                    GetValueFrom(serviceProvider.GlobalVariables, source);
                }

                /// <summary>
                /// Same-collection copy, useful for duplicating one parameter set into another path
                /// of the same collection.
                /// </summary>
                public void GetValueFrom(VariableCollection variableCollection, InnerTypeCmxr source)
                {
                    GetValueFrom(variableCollection, source, variableCollection);
                }

                /// <summary>
                /// The broadest copy in this tree: one call moves everything beneath the source
                /// node's variable into this node's variable.
                /// </summary>
                public void GetValueFrom(VariableCollection targetVariableCollection, InnerTypeCmxr source, VariableCollection sourceVariableCollection)
                {
                    targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                }

            }
        }
    }

}
