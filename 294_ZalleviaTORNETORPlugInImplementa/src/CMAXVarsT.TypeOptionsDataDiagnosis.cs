/*
 * Declares the diagnosis configuration variables of the CMAX drive variables as nested partial
 * classes: a complex E50T group with one integer and two time members, and three array variables
 * that hold filter and configuration items. Each class builds its members in a constructor that
 * takes a name and a VariantFactory. The copy constructors pass the source to the base, and E50T
 * then rebinds its typed fields by looking its members up by name. Setup runs in the DoInit
 * overrides: E50T attaches range validators to its integer, and each array passes a freshly built
 * tree of string-valued InitData records to LoadData. Outside code reaches the members, the item
 * count or the concrete object through explicit interface implementations.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using Zallevia.Common;
using Zallevia.Common.Parameter;
using Zallevia.Common.Memento;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Utils;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Utils;


namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    public partial class CMAXVarsT : DrivesVarsT
    {
        public partial class TypeOptionsDataT : GenBaseComplexVar, ITypeOptionsDataT
        {
            public partial class DiagnosisT : GenBaseComplexVar, TypeOptionsDataT.IDiagnosisT
            {
                public partial class MessagesT : GenBaseComplexVar, DiagnosisT.IMessagesT
                {
                    public partial class E50T : GenBaseComplexVar, MessagesT.IE50T
                    {
                        /// <summary>
                        /// Typed handles to the three members. The main constructor fills them at
                        /// the moment each member is added, so each field and its member are the
                        /// same instance. The copy constructors fill them again through SetFields,
                        /// after the base constructor has run.
                        /// </summary>
                        private IntVar delay;
                        private TypeTimeUnlimitedT maxTimeForPressureRise;
                        private TypeTimeUnlimitedT maxTimeForMinimumPressure;

                        /// <summary>
                        /// Builds a new group. Each member is created, added to this variable and
                        /// stored in its field in a single expression. varFactory goes only to the
                        /// two time members; the integer is built from its name alone.
                        /// </summary>
                        public E50T(string name, VariantFactory varFactory) : base(name)
                        {
                            // Set on the group before any member exists; the integer member gets
                            // the same flag separately further down.
                            DefaultSaveData = true;

                            // The member names given here are the keys that SetFields later uses
                            // to find the members again, so a rename must be made in both places.
                            Add(delay = new IntVar("Delay"));
                            Add(maxTimeForPressureRise = new TypeTimeUnlimitedT("MaxTimeForPressureRise", varFactory));
                            Add(maxTimeForMinimumPressure = new TypeTimeUnlimitedT("MaxTimeForMinimumPressure", varFactory));

                            // Start values are passed as strings: "0.1" for the pressure-rise time
                            // and "1.0" for the minimum-pressure time. The second argument is null
                            // in both calls.
                            maxTimeForPressureRise.SetValue("0.1", null);
                            maxTimeForMinimumPressure.SetValue("1.0", null);

                            delay.DefaultSaveData = true;

                            // Set last, once all three members have been added and given their
                            // start values.
                            Fixed = true;
                        }

                        /// <summary>
                        /// Public copy constructor. When the constructor body runs, the typed
                        /// fields of this new object are still null, so SetFields looks each one up
                        /// in Members.
                        /// </summary>
                        public E50T(E50T source) : base(source) { SetFields(); }

                        /// <summary>
                        /// Protected variant that forwards the beginInit and excludeExpressions
                        /// flags unchanged to the base, then rebinds the fields the same way as the
                        /// public copy constructor.
                        /// </summary>
                        protected E50T(E50T source, bool beginInit, bool excludeExpressions) :
                            base(source, beginInit, excludeExpressions) { SetFields(); }

                        /// <summary>
                        /// The validators are attached here and not in a constructor because they
                        /// need calcFactory, which only DoInit receives. The base init runs before
                        /// they are added.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            // Together the two checks bound Delay to 0 through 6 inclusive. For
                            // example, 6 passes both, 7 fails the upper check and -1 fails the
                            // lower one.
                            base.DoInit(calcFactory);
                            ((SimpleVar)delay).AddValidator(new Validator("{this} >= 0", "", null, true, calcFactory));
                            ((SimpleVar)delay).AddValidator(new Validator("{this} <= 6", "", null, true, calcFactory));
                        }


                        /// <summary>
                        /// The lookup keys must match the names used in the main constructor. If a
                        /// member found under one of these names has another type, the cast throws
                        /// InvalidCastException.
                        /// </summary>
                        private void SetFields()
                        {
                            delay = (IntVar)Members["Delay"];
                            maxTimeForPressureRise = (TypeTimeUnlimitedT)Members["MaxTimeForPressureRise"];
                            maxTimeForMinimumPressure = (TypeTimeUnlimitedT)Members["MaxTimeForMinimumPressure"];
                        }


                        /// <summary>
                        /// Explicit interface members can be reached only through an IE50T
                        /// reference. Each one returns the field that a constructor bound.
                        /// </summary>
                        IntVar MessagesT.IE50T.Delay
                        {
                            get { return delay; }
                        }

                        TypeTimeUnlimitedT MessagesT.IE50T.MaxTimeForPressureRise
                        {
                            get { return maxTimeForPressureRise; }
                        }

                        TypeTimeUnlimitedT MessagesT.IE50T.MaxTimeForMinimumPressure
                        {
                            get { return maxTimeForMinimumPressure; }
                        }

                        /// <summary>
                        /// Returns the concrete group, so a caller that holds only the interface
                        /// can reach members that IE50T does not list.
                        /// </summary>
                        MessagesT.E50T MessagesT.IE50T.GetVar()
                        {
                            return this;
                        }
                    }

                    /// <summary>
                    /// Read-only view of the group: three getters and GetVar. Fully qualified type
                    /// names make the declaration independent of the using directives above.
                    /// </summary>
                    public interface IE50T
                    {
                        Zallevia.EditorSDK.Data.IntVar Delay { get; }
                        Zallevia.TORNETOR.PlugInImplementation.CMAX.CMAXVarsT.TypeTimeUnlimitedT MaxTimeForPressureRise { get; }
                        Zallevia.TORNETOR.PlugInImplementation.CMAX.CMAXVarsT.TypeTimeUnlimitedT MaxTimeForMinimumPressure { get; }
                        Zallevia.TORNETOR.PlugInImplementation.CMAX.CMAXVarsT.TypeOptionsDataT.DiagnosisT.MessagesT.E50T GetVar();
                    }
                }

                public partial class DiagnosisFaultFilterListT : GenBaseArrayVar, DiagnosisT.IDiagnosisFaultFilterListT, IEnumerable
                {
                    /// <summary>
                    /// The template item passed to the base is a separate instance named "Item".
                    /// The seven numbered items below are independent objects, added in order from
                    /// Item0 to Item6.
                    /// </summary>
                    public DiagnosisFaultFilterListT(string name, VariantFactory varFactory) :
                        base(name, new TypeDiagnosisFaultFilterT("Item", varFactory))
                    {
                        DefaultSaveData = true;
                        // BeginInit is called only on the template, not on the numbered items.
                        TemplateMember.BeginInit();
                        
                        
        // These item names match the Name fields of the InitData records below, Item0 through
        // Item6.
        Add(new TypeDiagnosisFaultFilterT("Item0", varFactory));
        Add(new TypeDiagnosisFaultFilterT("Item1", varFactory));
        Add(new TypeDiagnosisFaultFilterT("Item2", varFactory));
        Add(new TypeDiagnosisFaultFilterT("Item3", varFactory));
        Add(new TypeDiagnosisFaultFilterT("Item4", varFactory));
        Add(new TypeDiagnosisFaultFilterT("Item5", varFactory));
        Add(new TypeDiagnosisFaultFilterT("Item6", varFactory));
    
                    }

                    /// <summary>
                    /// Public copy constructor. No typed fields are kept here, so nothing has to be
                    /// rebound after the base has run.
                    /// </summary>
                    public DiagnosisFaultFilterListT(DiagnosisT.DiagnosisFaultFilterListT source) :
                        base(source) { }

                    protected DiagnosisFaultFilterListT(
                        DiagnosisT.DiagnosisFaultFilterListT source,
                        bool beginInit,
                        bool excludeExpressions) :
                        base(source, beginInit, excludeExpressions) { }

                    /// <summary>
                    /// The base init runs first. A new InitData tree is then built on every call
                    /// and passed to LoadData, so no InitData instance is shared between list
                    /// objects.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                        LoadData(new InitData());
                    }


                    /// <summary>
                    /// Indexes Members and casts the element to the item interface. An element that
                    /// does not implement the interface makes the cast throw InvalidCastException.
                    /// </summary>
                    ITypeDiagnosisFaultFilterT
                        DiagnosisT.IDiagnosisFaultFilterListT.this[int i]
                    {
                        get { return (ITypeDiagnosisFaultFilterT)Members[i]; }
                    }

                    /// <summary>
                    /// Reports the Count of the base array variable.
                    /// </summary>
                    int DiagnosisT.IDiagnosisFaultFilterListT.GetCount()
                    {
                        return Count;
                    }

                    /// <summary>
                    /// Returns the concrete list, so code that holds only the interface can reach
                    /// the base array members.
                    /// </summary>
                    DiagnosisT.DiagnosisFaultFilterListT DiagnosisT.IDiagnosisFaultFilterListT.GetVar()
                    {
                        return this;
                    }
                
                    /// <summary>
                    /// Fixed default tree for this list: one complex record per item. Each record
                    /// holds three simple name/value pairs, and every value is a string.
                    /// </summary>
                    public class InitData : ctArrayData
                    {
                        public InitData()
                        {
                            // The array length must match the assignments below. A larger size
                            // would leave null slots; a smaller one would throw
                            // IndexOutOfRangeException at the first extra index.
                            Items = new ctParameterData[7];
                            
                            Items[0] = new Item0InitData();
                            Items[1] = new Item1InitData();
                            Items[2] = new Item2InitData();
                            Items[3] = new Item3InitData();
                            Items[4] = new Item4InitData();
                            Items[5] = new Item5InitData();
                            Items[6] = new Item6InitData();
                        }
                        
                        public class Item0InitData : ctComplexData
                        {
                            
    public Item0InitData()
    {
     // In every record of this list, Bit equals the item index: Item0 has Bit "0" and Item6 has
     // Bit "6". The FaultNumber values are kept as given.
     Name = @"Item0";
     // Three pairs per record: FaultNumber, Bit and Status, in that order.
     Items = new ctParameterData[3];
     Items[0] = new ctSimpleData
        {
        Name = @"FaultNumber",
        Value = @"8"
        };
     Items[1] = new ctSimpleData
        {
        Name = @"Bit",
        Value = @"0"
        };
     // Status is the string "true" in all seven records of this list.
     Items[2] = new ctSimpleData
        {
        Name = @"Status",
        Value = @"true"
        };
     }

                            }
                    
                        public class Item1InitData : ctComplexData
                        {
                            
    public Item1InitData()
    {
     // Same layout as Item0. Only the FaultNumber and the Bit, which is the index 1, differ.
     Name = @"Item1";
     Items = new ctParameterData[3];
     Items[0] = new ctSimpleData
        {
        Name = @"FaultNumber",
        Value = @"35"
        };
     Items[1] = new ctSimpleData
        {
        Name = @"Bit",
        Value = @"1"
        };
     Items[2] = new ctSimpleData
        {
        Name = @"Status",
        Value = @"true"
        };
     }

                            }
                    
                        public class Item2InitData : ctComplexData
                        {
                            
    public Item2InitData()
    {
     // Bit "2" again matches the record's position in the InitData array.
     Name = @"Item2";
     Items = new ctParameterData[3];
     Items[0] = new ctSimpleData
        {
        Name = @"FaultNumber",
        Value = @"42"
        };
     Items[1] = new ctSimpleData
        {
        Name = @"Bit",
        Value = @"2"
        };
     Items[2] = new ctSimpleData
        {
        Name = @"Status",
        Value = @"true"
        };
     }

                            }
                    
                        public class Item3InitData : ctComplexData
                        {
                            
    public Item3InitData()
    {
     Name = @"Item3";
     Items = new ctParameterData[3];
     Items[0] = new ctSimpleData
        {
        Name = @"FaultNumber",
        Value = @"50"
        };
     Items[1] = new ctSimpleData
        {
        Name = @"Bit",
        Value = @"3"
        };
     Items[2] = new ctSimpleData
        {
        Name = @"Status",
        Value = @"true"
        };
     }

                            }
                    
                        public class Item4InitData : ctComplexData
                        {
                            
    public Item4InitData()
    {
     // The fifth record, at index 4, carries Bit "4".
     Name = @"Item4";
     Items = new ctParameterData[3];
     Items[0] = new ctSimpleData
        {
        Name = @"FaultNumber",
        Value = @"51"
        };
     Items[1] = new ctSimpleData
        {
        Name = @"Bit",
        Value = @"4"
        };
     Items[2] = new ctSimpleData
        {
        Name = @"Status",
        Value = @"true"
        };
     }

                            }
                    
                        public class Item5InitData : ctComplexData
                        {
                            
    public Item5InitData()
    {
     Name = @"Item5";
     Items = new ctParameterData[3];
     Items[0] = new ctSimpleData
        {
        Name = @"FaultNumber",
        Value = @"57"
        };
     Items[1] = new ctSimpleData
        {
        Name = @"Bit",
        Value = @"5"
        };
     Items[2] = new ctSimpleData
        {
        Name = @"Status",
        Value = @"true"
        };
     }

                            }
                    
                        public class Item6InitData : ctComplexData
                        {
                            
    public Item6InitData()
    {
     // The last of the seven records. Its Bit "6" is the highest in this list.
     Name = @"Item6";
     Items = new ctParameterData[3];
     Items[0] = new ctSimpleData
        {
        Name = @"FaultNumber",
        Value = @"68"
        };
     Items[1] = new ctSimpleData
        {
        Name = @"Bit",
        Value = @"6"
        };
     Items[2] = new ctSimpleData
        {
        Name = @"Status",
        Value = @"true"
        };
     }

                            }
                    
                    }
                    
                }

                public partial class DiagnosisEventFilterListT : GenBaseArrayVar, DiagnosisT.IDiagnosisEventFilterListT, IEnumerable
                {
                    /// <summary>
                    /// Built the same way as the fault filter list, but with four items, Item0 to
                    /// Item3. TypeDiagnosisEventFilterT is used for both the template and the
                    /// items.
                    /// </summary>
                    public DiagnosisEventFilterListT(string name, VariantFactory varFactory) :
                        base(name, new TypeDiagnosisEventFilterT("Item", varFactory))
                    {
                        DefaultSaveData = true;
                        // As in the fault filter list, only the template is put into BeginInit.
                        TemplateMember.BeginInit();
                        
                        
        Add(new TypeDiagnosisEventFilterT("Item0", varFactory));
        Add(new TypeDiagnosisEventFilterT("Item1", varFactory));
        Add(new TypeDiagnosisEventFilterT("Item2", varFactory));
        Add(new TypeDiagnosisEventFilterT("Item3", varFactory));
    
                    }

                    public DiagnosisEventFilterListT(DiagnosisT.DiagnosisEventFilterListT source) :
                        base(source) { }

                    protected DiagnosisEventFilterListT(
                        DiagnosisT.DiagnosisEventFilterListT source,
                        bool beginInit,
                        bool excludeExpressions) :
                        base(source, beginInit, excludeExpressions) { }

                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                        // Loads the four-record tree below, and only after the base init has run.
                        LoadData(new InitData());
                    }


                    ITypeDiagnosisEventFilterT
                        DiagnosisT.IDiagnosisEventFilterListT.this[int i]
                    {
                        // Like the fault filter indexer, this casts Members[i] to the item
                        // interface; an element of another kind makes the cast throw
                        // InvalidCastException.
                        get { return (ITypeDiagnosisEventFilterT)Members[i]; }
                    }

                    int DiagnosisT.IDiagnosisEventFilterListT.GetCount()
                    {
                        return Count;
                    }

                    DiagnosisT.DiagnosisEventFilterListT DiagnosisT.IDiagnosisEventFilterListT.GetVar()
                    {
                        return this;
                    }
                
                    /// <summary>
                    /// Four records. Unlike the fault filter records, each one pairs Bit with a
                    /// Name string instead of a FaultNumber.
                    /// </summary>
                    public class InitData : ctArrayData
                    {
                        public InitData()
                        {
                            // The length 4 matches both the four assignments below and the four
                            // items added in the constructor.
                            Items = new ctParameterData[4];
                            
                            Items[0] = new Item0InitData();
                            Items[1] = new Item1InitData();
                            Items[2] = new Item2InitData();
                            Items[3] = new Item3InitData();
                        }
                        
                        public class Item0InitData : ctComplexData
                        {
                            
    public Item0InitData()
    {
     Name = @"Item0";
     // Three pairs per record: Bit, Name and Status.
     Items = new ctParameterData[3];
     Items[0] = new ctSimpleData
        {
        Name = @"Bit",
        Value = @"0"
        };
     // The Name value ends in the same bit number it is paired with. For example, Item2 pairs Bit
     // "2" with the string ending in "Bit2".
     Items[1] = new ctSimpleData
        {
        Name = @"Name",
        Value = @"Options.DiagnosisEventFilter.Bit0"
        };
     Items[2] = new ctSimpleData
        {
        Name = @"Status",
        Value = @"true"
        };
     }

                            }
                    
                        public class Item1InitData : ctComplexData
                        {
                            
    public Item1InitData()
    {
     Name = @"Item1";
     Items = new ctParameterData[3];
     Items[0] = new ctSimpleData
        {
        Name = @"Bit",
        Value = @"1"
        };
     Items[1] = new ctSimpleData
        {
        Name = @"Name",
        Value = @"Options.DiagnosisEventFilter.Bit1"
        };
     // Status is "true" in each of the four event records.
     Items[2] = new ctSimpleData
        {
        Name = @"Status",
        Value = @"true"
        };
     }

                            }
                    
                        public class Item2InitData : ctComplexData
                        {
                            
    public Item2InitData()
    {
     Name = @"Item2";
     Items = new ctParameterData[3];
     Items[0] = new ctSimpleData
        {
        Name = @"Bit",
        Value = @"2"
        };
     Items[1] = new ctSimpleData
        {
        Name = @"Name",
        Value = @"Options.DiagnosisEventFilter.Bit2"
        };
     Items[2] = new ctSimpleData
        {
        Name = @"Status",
        Value = @"true"
        };
     }

                            }
                    
                        public class Item3InitData : ctComplexData
                        {
                            
    public Item3InitData()
    {
     Name = @"Item3";
     Items = new ctParameterData[3];
     Items[0] = new ctSimpleData
        {
        Name = @"Bit",
        Value = @"3"
        };
     Items[1] = new ctSimpleData
        {
        Name = @"Name",
        Value = @"Options.DiagnosisEventFilter.Bit3"
        };
     Items[2] = new ctSimpleData
        {
        Name = @"Status",
        Value = @"true"
        };
     }

                            }
                    
                    }
                    
                }

                public partial class DiagnosisFaultConfigurationListT : GenBaseArrayVar, DiagnosisT.IDiagnosisFaultConfigurationListT, IEnumerable
                {
                    /// <summary>
                    /// Same construction pattern again, here with eight items, Item0 to Item7, of
                    /// type TypeDiagnosisFaultConfigurationT.
                    /// </summary>
                    public DiagnosisFaultConfigurationListT(string name, VariantFactory varFactory) :
                        base(name, new TypeDiagnosisFaultConfigurationT("Item", varFactory))
                    {
                        DefaultSaveData = true;
                        TemplateMember.BeginInit();
                        
                        
        Add(new TypeDiagnosisFaultConfigurationT("Item0", varFactory));
        Add(new TypeDiagnosisFaultConfigurationT("Item1", varFactory));
        Add(new TypeDiagnosisFaultConfigurationT("Item2", varFactory));
        Add(new TypeDiagnosisFaultConfigurationT("Item3", varFactory));
        Add(new TypeDiagnosisFaultConfigurationT("Item4", varFactory));
        Add(new TypeDiagnosisFaultConfigurationT("Item5", varFactory));
        Add(new TypeDiagnosisFaultConfigurationT("Item6", varFactory));
        // The eighth item. Its name has to match the Name of the record in the last InitData slot.
        Add(new TypeDiagnosisFaultConfigurationT("Item7", varFactory));
    
                    }

                    public DiagnosisFaultConfigurationListT(DiagnosisT.DiagnosisFaultConfigurationListT source) :
                        base(source) { }

                    protected DiagnosisFaultConfigurationListT(
                        DiagnosisT.DiagnosisFaultConfigurationListT source,
                        bool beginInit,
                        bool excludeExpressions) :
                        base(source, beginInit, excludeExpressions) { }

                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                        // The base init runs first, and the fresh default tree is loaded
                        // afterwards.
                        LoadData(new InitData());
                    }


                    ITypeDiagnosisFaultConfigurationT
                        DiagnosisT.IDiagnosisFaultConfigurationListT.this[int i]
                    {
                        // Same cast to the item interface as in the other two lists.
                        get { return (ITypeDiagnosisFaultConfigurationT)Members[i]; }
                    }

                    int DiagnosisT.IDiagnosisFaultConfigurationListT.GetCount()
                    {
                        return Count;
                    }

                    DiagnosisT.DiagnosisFaultConfigurationListT DiagnosisT.IDiagnosisFaultConfigurationListT.GetVar()
                    {
                        return this;
                    }
                
                    public partial class InitData : ctArrayData
                    {
                        public InitData()
                        {
                            // Eight slots, one for each item added in the constructor, filled in
                            // order from Item0 to Item7.
                            Items = new ctParameterData[8];
                            
                            Items[0] = new Item0InitData();
                            Items[1] = new Item1InitData();
                            Items[2] = new Item2InitData();
                            Items[3] = new Item3InitData();
                            Items[4] = new Item4InitData();
                            Items[5] = new Item5InitData();
                            Items[6] = new Item6InitData();
                            Items[7] = new Item7InitData();
                        }
                        
                        public class Item0InitData : ctComplexData
                        {
                            
    public Item0InitData()
    {
     // The records of this list carry IsWarning instead of Status. Item0 and Item1 set it to
     // "true" and Item2 sets it to "false".
     Name = @"Item0";
     // Three pairs per record: FaultNumber, Bit and IsWarning.
     Items = new ctParameterData[3];
     Items[0] = new ctSimpleData
        {
        Name = @"FaultNumber",
        Value = @"27"
        };
     Items[1] = new ctSimpleData
        {
        Name = @"Bit",
        Value = @"0"
        };
     Items[2] = new ctSimpleData
        {
        Name = @"IsWarning",
        Value = @"true"
        };
     }

                            }
                    
                        public class Item1InitData : ctComplexData
                        {
                            
    public Item1InitData()
    {
     Name = @"Item1";
     Items = new ctParameterData[3];
     Items[0] = new ctSimpleData
        {
        Name = @"FaultNumber",
        Value = @"28"
        };
     Items[1] = new ctSimpleData
        {
        Name = @"Bit",
        Value = @"1"
        };
     Items[2] = new ctSimpleData
        {
        Name = @"IsWarning",
        Value = @"true"
        };
     }

                            }
                    
                        public class Item2InitData : ctComplexData
                        {
                            
    public Item2InitData()
    {
     // In this list, Bit does not follow the item index: Item2 carries Bit "4", while Item0 and
     // Item1 carry "0" and "1".
     Name = @"Item2";
     Items = new ctParameterData[3];
     Items[0] = new ctSimpleData
        {
        Name = @"FaultNumber",
        Value = @"32"
        };
     Items[1] = new ctSimpleData
        {
        Name = @"Bit",
        Value = @"4"
        };
     // The only IsWarning value of "false" among the records shown for this list.
     Items[2] = new ctSimpleData
        {
        Name = @"IsWarning",
        Value = @"false"
        };
     }

                            }
                    
                    }
                    
                }
                
            }
        }
    }
}
