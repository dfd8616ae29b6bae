/*
 * Builds the configuration and status variable trees of a device inside EXCMVarsT: motor and
 * commutation settings, excm settings, and status flags. Each complex variable creates its named
 * children in its name-based constructor, sets their save defaults and starting values, and marks
 * itself Fixed. Copy constructors pass the source to the base constructor and then call SetFields,
 * which rebinds the typed private fields by looking each child up in Members under the same name
 * string. Callers reach the children only through explicitly implemented interfaces, whose GetVar
 * methods hand back the concrete object.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.Common.Parameter;
using Zallevia.Common;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess;


namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
    public partial class EXCMVarsT : DrivesVarsT, IEXCMVarsT
    {
        public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
        {
            public partial class DeviceT : GenBaseComplexVar, CmmoBaseT.IDeviceT
            {
                public partial class ConfigurationT : GenBaseComplexVar, CmmoBaseT.DeviceT.IConfigurationT
                {
                    public partial class MotorT : GenBaseComplexVar, CmmoBaseT.DeviceT.ConfigurationT.IMotorT
                    {
                        /// <summary>
                        /// Rebinds each typed field of MotorT to the child already held in Members,
                        /// using the same name strings the children carry. Each key must match a
                        /// child's name, and each cast must match that child's runtime type, or the
                        /// field cannot be bound. A new member needs a lookup here as well as a
                        /// field and an interface property. Otherwise its field stays unbound on
                        /// any path that relies on SetFields.
                        /// </summary>
                        private void SetFields()
                        {
                            typeID = (IntVar)this.Members["TypeID"];
                            polePairs = (IntVar)this.Members["PolePairs"];
                            i2TUp = (global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT)this.Members["I2TUp"];
                            i2TDown = (global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT)this.Members["I2TDown"];
                            ratedCurrent = (global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeCurrentT)this.Members["RatedCurrent"];
                            inductance = (global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeInductanceT)this.Members["Inductance"];
                            resistance = (global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeResistanceT)this.Members["Resistance"];
                            // Commutation is cast to the concrete nested CommutationT defined
                            // below, while IMotorT.Commutation hands it out only as ICommutationT.
                            commutation = (global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.MotorT.CommutationT)this.Members["Commutation"];
                            gearID = (IntVar)this.Members["GearID"];
                            // The field keeps the concrete GearRatioT, but IMotorT.GearRatio
                            // exposes it as IGearRatioT, so callers going through the interface
                            // see only that narrower contract.
                            gearRatio = (global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.GearRatioT)this.Members["GearRatio"];
                            nominalTorque = (global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTorqueT)this.Members["NominalTorque"];
                        }

                        /// <summary>
                        /// Every IMotorT property is implemented explicitly and just returns its
                        /// bound field. These values are therefore reachable only through an
                        /// IMotorT reference, not through a MotorT-typed variable.
                        /// </summary>
                        IntVar ConfigurationT.IMotorT.TypeID
                        {
                            get { return typeID; }
                        }

                        IntVar ConfigurationT.IMotorT.PolePairs
                        {
                            get { return polePairs; }
                        }

                        /// <summary>
                        /// I2TUp and I2TDown share the TypeTimeT type but are separate children,
                        /// bound from the keys "I2TUp" and "I2TDown".
                        /// </summary>
                        global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT ConfigurationT.IMotorT.I2TUp
                        {
                            get { return i2TUp; }
                        }

                        global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT ConfigurationT.IMotorT.I2TDown
                        {
                            get { return i2TDown; }
                        }

                        global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeCurrentT ConfigurationT.IMotorT.RatedCurrent
                        {
                            get { return ratedCurrent; }
                        }

                        global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeInductanceT ConfigurationT.IMotorT.Inductance
                        {
                            get { return inductance; }
                        }

                        global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeResistanceT ConfigurationT.IMotorT.Resistance
                        {
                            get { return resistance; }
                        }

                        CmmoBaseT.DeviceT.ConfigurationT.MotorT.ICommutationT ConfigurationT.IMotorT.Commutation
                        {
                            get { return commutation; }
                        }

                        IntVar ConfigurationT.IMotorT.GearID
                        {
                            get { return gearID; }
                        }

                        global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.IGearRatioT ConfigurationT.IMotorT.GearRatio
                        {
                            get { return gearRatio; }
                        }

                        global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTorqueT ConfigurationT.IMotorT.NominalTorque
                        {
                            get { return nominalTorque; }
                        }

                        /// <summary>
                        /// Returns the same instance, so code holding only an IMotorT can get back
                        /// the concrete MotorT, for example to reach members the interface does not
                        /// expose.
                        /// </summary>
                        CmmoBaseT.DeviceT.ConfigurationT.MotorT ConfigurationT.IMotorT.GetVar()
                        {
                            return this;
                        }

                        /// <summary>
                        /// A complex variable with three integer children. Its name-based
                        /// constructor creates them, while its copy constructors rebind them with
                        /// SetFields. Both paths must therefore agree on the names Angle,
                        /// StartVelocity and MaxVelocity.
                        /// </summary>
                        public class CommutationT : GenBaseComplexVar, CmmoBaseT.DeviceT.ConfigurationT.MotorT.ICommutationT
                        {
                            /// <summary>
                            /// These fields are typed shortcuts to children held in Members. After
                            /// construction, the field and the Members entry refer to the same
                            /// IntVar object.
                            /// </summary>
                            private IntVar angle;
                            private IntVar startVelocity;
                            private IntVar maxVelocity;

                            /// <summary>
                            /// Builds a fresh tree: each child is created, stored in its field and
                            /// added in one expression, so the field and the Members entry start
                            /// out as the same object.
                            /// </summary>
                            public CommutationT(string name, VariantFactory varFactory) : base(name)
                            {
                                // DefaultSaveData is set on the parent first and, once the
                                // children exist, on each of the three children below.
                                this.DefaultSaveData = true;
                                this.Add(angle = new IntVar("Angle"));
                                this.Add(startVelocity = new IntVar("StartVelocity"));
                                this.Add(maxVelocity = new IntVar("MaxVelocity"));
                                angle.DefaultSaveData = true;
                                maxVelocity.DefaultSaveData = true;
                                startVelocity.DefaultSaveData = true;
                                // Fixed is set last, after all three children have been added and
                                // flagged for saving.
                                Fixed = true;
                            }

                            /// <summary>
                            /// Copies from an existing CommutationT. The base constructor receives
                            /// the source, and nothing on this path assigns the three fields.
                            /// SetFields must therefore run afterwards, or the explicit getters
                            /// would return unassigned fields.
                            /// </summary>
                            public CommutationT(CommutationT source) : base(source)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// The protected copy variant passes beginInit and excludeExpressions
                            /// straight to the base constructor; this class adds only the field
                            /// rebinding.
                            /// </summary>
                            protected CommutationT(CommutationT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// Adds no work of its own; initialization is left to the base with the
                            /// same calculator factory.
                            /// </summary>
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                            }

                            /// <summary>
                            /// Looks each child up by the name used in the constructor and casts it
                            /// to IntVar. Renaming a key in only one of the two places breaks the
                            /// copy path while the name-based constructor keeps working.
                            /// </summary>
                            private void SetFields()
                            {
                                angle = (IntVar)this.Members["Angle"];
                                startVelocity = (IntVar)this.Members["StartVelocity"];
                                maxVelocity = (IntVar)this.Members["MaxVelocity"];
                            }

                            /// <summary>
                            /// These are explicit implementations, visible only through
                            /// ICommutationT, which is how IMotorT.Commutation hands this object
                            /// out.
                            /// </summary>
                            IntVar ConfigurationT.MotorT.ICommutationT.Angle
                            {
                                get { return angle; }
                            }

                            IntVar ConfigurationT.MotorT.ICommutationT.StartVelocity
                            {
                                get { return startVelocity; }
                            }

                            IntVar ConfigurationT.MotorT.ICommutationT.MaxVelocity
                            {
                                get { return maxVelocity; }
                            }

                            /// <summary>
                            /// Returns this same instance, so a caller holding ICommutationT can
                            /// recover the concrete CommutationT.
                            /// </summary>
                            CmmoBaseT.DeviceT.ConfigurationT.MotorT.CommutationT ConfigurationT.MotorT.ICommutationT.GetVar()
                            {
                                return this;
                            }
                        }

                        /// <summary>
                        /// A read-only contract for the commutation settings. It has getters only,
                        /// so any change goes through the returned IntVar objects rather than
                        /// through this interface.
                        /// </summary>
                        public interface ICommutationT
                        {
                            IntVar Angle
                            {
                                get;
                            }

                            IntVar StartVelocity
                            {
                                get;
                            }

                            IntVar MaxVelocity
                            {
                                get;
                            }

                            /// <summary>
                            /// Lets a caller that holds only the interface reach the concrete
                            /// CommutationT; the implementation returns itself.
                            /// </summary>
                            CmmoBaseT.DeviceT.ConfigurationT.MotorT.CommutationT GetVar();
                        }
                    }

                    /// <summary>
                    /// A complex variable with seven children of types declared on EXCMVarsT plus
                    /// one BoolVar. Unlike CommutationT, its name-based constructor also loads a
                    /// starting value into each of the seven typed children.
                    /// </summary>
                    public class ExcmT : GenBaseComplexVar, CmmoBaseT.DeviceT.ConfigurationT.IExcmT
                    {
                        /// <summary>
                        /// Typed references to the eight children in Members, bound either in the
                        /// name-based constructor or by SetFields after a copy.
                        /// </summary>
                        private global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.ExcmSizesT size;
                        private global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.WorkspaceXItemsT workspaceXItem;
                        private global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.WorkspaceYItemsT workspaceYItem;
                        private global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeWorkspaceXLimitedT workspaceX;
                        private global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeWorkspaceYLimitedT workspaceY;
                        private global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.VariantBrakeAvailableT brakeAvailable;
                        private global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.MotorPositionsT motorPosition;
                        private BoolVar polarityInverse;

                        /// <summary>
                        /// Steps run in this order: all eight children are created and added,
                        /// PolarityInverse is flagged for saving, the seven typed children are
                        /// loaded with starting values, and Fixed is set last.
                        /// </summary>
                        public ExcmT(string name, VariantFactory varFactory) : base(name)
                        {
                            this.DefaultSaveData = true;
                            // The seven typed children receive the varFactory passed to this
                            // constructor; PolarityInverse is a plain BoolVar built from its name
                            // alone.
                            this.Add(size = new global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.ExcmSizesT("Size", varFactory));
                            this.Add(workspaceXItem = new global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.WorkspaceXItemsT("WorkspaceXItem", varFactory));
                            this.Add(workspaceYItem = new global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.WorkspaceYItemsT("WorkspaceYItem", varFactory));
                            this.Add(workspaceX = new global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeWorkspaceXLimitedT("WorkspaceX", varFactory));
                            this.Add(workspaceY = new global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeWorkspaceYLimitedT("WorkspaceY", varFactory));
                            this.Add(brakeAvailable = new global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.VariantBrakeAvailableT("BrakeAvailable", varFactory));
                            this.Add(motorPosition = new global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.MotorPositionsT("MotorPosition", varFactory));
                            this.Add(polarityInverse = new BoolVar("PolarityInverse"));
                            // Only PolarityInverse gets a DefaultSaveData call in this
                            // constructor; the seven typed children get a LoadData call below
                            // instead.
                            polarityInverse.DefaultSaveData = true;
                            // Each LoadData receives a new instance of the matching nested
                            // init-data class, whose Value string is the starting value; Size, for
                            // example, starts from "0".
                            size.LoadData(new CmmoBaseT.DeviceT.ConfigurationT.ExcmT.SizeTMemberInitData());
                            workspaceXItem.LoadData(new CmmoBaseT.DeviceT.ConfigurationT.ExcmT.WorkspaceXItemTMemberInitData());
                            workspaceYItem.LoadData(new CmmoBaseT.DeviceT.ConfigurationT.ExcmT.WorkspaceYItemTMemberInitData());
                            // WorkspaceX is loaded with "100" and WorkspaceY with "110", the same
                            // strings WorkspaceXItem and WorkspaceYItem receive just above, so
                            // each item and limit pair starts out equal.
                            workspaceX.LoadData(new CmmoBaseT.DeviceT.ConfigurationT.ExcmT.WorkspaceXTMemberInitData());
                            workspaceY.LoadData(new CmmoBaseT.DeviceT.ConfigurationT.ExcmT.WorkspaceYTMemberInitData());
                            brakeAvailable.LoadData(new CmmoBaseT.DeviceT.ConfigurationT.ExcmT.BrakeAvailableTMemberInitData());
                            motorPosition.LoadData(new CmmoBaseT.DeviceT.ConfigurationT.ExcmT.MotorPositionTMemberInitData());
                            // Fixed is set only after every child has been added and loaded.
                            Fixed = true;
                        }

                        /// <summary>
                        /// On the copy path no LoadData runs, so the copy does not receive the
                        /// init-data defaults; its values come from what the base constructor takes
                        /// from the source. SetFields then rebinds the eight fields.
                        /// </summary>
                        public ExcmT(ExcmT source) : base(source)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// The protected copy variant forwards beginInit and excludeExpressions to
                        /// the base, then performs the same field rebinding.
                        /// </summary>
                        protected ExcmT(ExcmT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        /// <summary>
                        /// Rebinds all eight fields by the names used in the constructor. Each cast
                        /// names the exact class constructed there, so changing a child's type
                        /// means editing both places.
                        /// </summary>
                        private void SetFields()
                        {
                            size = (global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.ExcmSizesT)this.Members["Size"];
                            workspaceXItem = (global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.WorkspaceXItemsT)this.Members["WorkspaceXItem"];
                            workspaceYItem = (global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.WorkspaceYItemsT)this.Members["WorkspaceYItem"];
                            workspaceX = (global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeWorkspaceXLimitedT)this.Members["WorkspaceX"];
                            workspaceY = (global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeWorkspaceYLimitedT)this.Members["WorkspaceY"];
                            brakeAvailable = (global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.VariantBrakeAvailableT)this.Members["BrakeAvailable"];
                            motorPosition = (global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.MotorPositionsT)this.Members["MotorPosition"];
                            polarityInverse = (BoolVar)this.Members["PolarityInverse"];
                        }

                        /// <summary>
                        /// Each IExcmT property is implemented explicitly, returns its bound field,
                        /// and is reachable only through an IExcmT reference.
                        /// </summary>
                        global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.ExcmSizesT CmmoBaseT.DeviceT.ConfigurationT.IExcmT.Size
                        {
                            get { return size; }
                        }

                        global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.WorkspaceXItemsT CmmoBaseT.DeviceT.ConfigurationT.IExcmT.WorkspaceXItem
                        {
                            get { return workspaceXItem; }
                        }

                        global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.WorkspaceYItemsT CmmoBaseT.DeviceT.ConfigurationT.IExcmT.WorkspaceYItem
                        {
                            get { return workspaceYItem; }
                        }

                        global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeWorkspaceXLimitedT CmmoBaseT.DeviceT.ConfigurationT.IExcmT.WorkspaceX
                        {
                            get { return workspaceX; }
                        }

                        global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeWorkspaceYLimitedT CmmoBaseT.DeviceT.ConfigurationT.IExcmT.WorkspaceY
                        {
                            get { return workspaceY; }
                        }

                        global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.VariantBrakeAvailableT CmmoBaseT.DeviceT.ConfigurationT.IExcmT.BrakeAvailable
                        {
                            get { return brakeAvailable; }
                        }

                        global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.MotorPositionsT CmmoBaseT.DeviceT.ConfigurationT.IExcmT.MotorPosition
                        {
                            get { return motorPosition; }
                        }

                        BoolVar CmmoBaseT.DeviceT.ConfigurationT.IExcmT.PolarityInverse
                        {
                            get { return polarityInverse; }
                        }

                        /// <summary>
                        /// Returns this instance, so a holder of IExcmT can reach the concrete
                        /// ExcmT.
                        /// </summary>
                        CmmoBaseT.DeviceT.ConfigurationT.ExcmT CmmoBaseT.DeviceT.ConfigurationT.IExcmT.GetVar()
                        {
                            return this;
                        }

                        /// <summary>
                        /// Each init-data class is a ctSimpleData whose constructor sets Value to a
                        /// fixed string. The ExcmT name-based constructor creates one per typed
                        /// child and passes it to that child's LoadData.
                        /// </summary>
                        public class SizeTMemberInitData : ctSimpleData
                        {
                            public SizeTMemberInitData()
                            {
                                // Size, BrakeAvailable and MotorPosition all start from "0".
                                this.Value = "0";
                            }
                        }

                        public class WorkspaceXItemTMemberInitData : ctSimpleData
                        {
                            public WorkspaceXItemTMemberInitData()
                            {
                                // WorkspaceXItem and WorkspaceX both start from "100". The classes
                                // are separate, so changing only one of the two defaults makes the
                                // pair start unequal.
                                this.Value = "100";
                            }
                        }

                        public class WorkspaceYItemTMemberInitData : ctSimpleData
                        {
                            public WorkspaceYItemTMemberInitData()
                            {
                                // WorkspaceYItem and WorkspaceY both start from "110", kept in two
                                // separate classes in the same way as the X pair.
                                this.Value = "110";
                            }
                        }

                        public class WorkspaceXTMemberInitData : ctSimpleData
                        {
                            public WorkspaceXTMemberInitData()
                            {
                                // Same string as WorkspaceXItemTMemberInitData, but a separate
                                // class, so each must be edited on its own.
                                this.Value = "100";
                            }
                        }

                        public class WorkspaceYTMemberInitData : ctSimpleData
                        {
                            public WorkspaceYTMemberInitData()
                            {
                                // Same string as WorkspaceYItemTMemberInitData and, like the X
                                // pair, edited independently of it.
                                this.Value = "110";
                            }
                        }

                        public class BrakeAvailableTMemberInitData : ctSimpleData
                        {
                            public BrakeAvailableTMemberInitData()
                            {
                                this.Value = "0";
                            }
                        }

                        public class MotorPositionTMemberInitData : ctSimpleData
                        {
                            public MotorPositionTMemberInitData()
                            {
                                this.Value = "0";
                            }
                        }
                    }

                    /// <summary>
                    /// A contract for axis settings. Like the other interfaces here, it exposes
                    /// each child through a getter that returns the variable object itself.
                    /// </summary>
                    public interface IAxisT
                    {
                        IntVar TypeID
                        {
                            get;
                        }

                        BoolVar Unlimited
                        {
                            get;
                        }

                        global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeFeedConstantT Feed
                        {
                            get;
                        }

                        BoolVar ExternalGear
                        {
                            get;
                        }

                        /// <summary>
                        /// ExternalGearRatio and ParallelMountRatio use the same IGearRatioT type
                        /// as IMotorT.GearRatio. The interface does not link them to the
                        /// ExternalGear and ParallelMount flags beside them.
                        /// </summary>
                        global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.IGearRatioT ExternalGearRatio
                        {
                            get;
                        }

                        BoolVar ParallelMount
                        {
                            get;
                        }

                        global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.IGearRatioT ParallelMountRatio
                        {
                            get;
                        }

                        /// <summary>
                        /// Returns the concrete AxisT behind the interface.
                        /// </summary>
                        CmmoBaseT.DeviceT.ConfigurationT.AxisT GetVar();
                    }

                    /// <summary>
                    /// The smallest contract here: one integer child plus GetVar returning the
                    /// concrete ControllerT.
                    /// </summary>
                    public interface IControllerT
                    {
                        IntVar EncoderResolution
                        {
                            get;
                        }

                        CmmoBaseT.DeviceT.ConfigurationT.ControllerT GetVar();
                    }

                    /// <summary>
                    /// Implemented explicitly by MotorT above. Its eleven getters correspond one to
                    /// one with the eleven keys resolved in MotorT.SetFields.
                    /// </summary>
                    public interface IMotorT
                    {
                        IntVar TypeID
                        {
                            get;
                        }

                        IntVar PolePairs
                        {
                            get;
                        }

                        global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT I2TUp
                        {
                            get;
                        }

                        global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT I2TDown
                        {
                            get;
                        }

                        global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeCurrentT RatedCurrent
                        {
                            get;
                        }

                        global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeInductanceT Inductance
                        {
                            get;
                        }

                        global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeResistanceT Resistance
                        {
                            get;
                        }

                        /// <summary>
                        /// Exposes commutation as ICommutationT, so the concrete CommutationT is
                        /// reached only through that interface's GetVar.
                        /// </summary>
                        ConfigurationT.MotorT.ICommutationT Commutation
                        {
                            get;
                        }

                        IntVar GearID
                        {
                            get;
                        }

                        global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.IGearRatioT GearRatio
                        {
                            get;
                        }

                        global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTorqueT NominalTorque
                        {
                            get;
                        }

                        /// <summary>
                        /// Returns the concrete MotorT; MotorT implements it by returning itself.
                        /// </summary>
                        CmmoBaseT.DeviceT.ConfigurationT.MotorT GetVar();
                    }


                    /// <summary>
                    /// Implemented explicitly by ExcmT. Its eight getters correspond to the eight
                    /// children ExcmT adds in its constructor and rebinds in SetFields.
                    /// </summary>
                    public interface IExcmT
                    {
                        global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.ExcmSizesT Size
                        {
                            get;
                        }

                        global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.WorkspaceXItemsT WorkspaceXItem
                        {
                            get;
                        }

                        global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.WorkspaceYItemsT WorkspaceYItem
                        {
                            get;
                        }

                        global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeWorkspaceXLimitedT WorkspaceX
                        {
                            get;
                        }

                        global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeWorkspaceYLimitedT WorkspaceY
                        {
                            get;
                        }

                        global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.VariantBrakeAvailableT BrakeAvailable
                        {
                            get;
                        }

                        global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.MotorPositionsT MotorPosition
                        {
                            get;
                        }

                        BoolVar PolarityInverse
                        {
                            get;
                        }

                        /// <summary>
                        /// Returns the concrete ExcmT; ExcmT implements it by returning itself.
                        /// </summary>
                        CmmoBaseT.DeviceT.ConfigurationT.ExcmT GetVar();
                    }
                }

                public partial class StatusT : GenBaseComplexVar, CmmoBaseT.DeviceT.IStatusT
                {
                    /// <summary>
                    /// Typed references to StatusT's sixteen children: fourteen BoolVar flags, the
                    /// nested IOBusT and a FaultLocationT.
                    /// </summary>
                    private BoolVar enable;
                    private BoolVar stop;
                    private BoolVar ready;
                    private BoolVar mC;
                    private BoolVar error;
                    private BoolVar warning;
                    private BoolVar homingValid;
                    private BoolVar recordSequenceActive;
                    private BoolVar brakeActivated;
                    private BoolVar limitSwitchNegative;
                    private BoolVar limitSwitchPositive;
                    private BoolVar homingSwitch;
                    private BoolVar passwordProtected;
                    private BoolVar errorManagementChanged;
                    /// <summary>
                    /// Stored as the concrete nested IOBusT but handed out through IStatusT.IOBus
                    /// only as IIOBusT.
                    /// </summary>
                    private global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT iOBus;
                    private global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.FaultLocationT faultLocation;

                    /// <summary>
                    /// Creates and adds the sixteen children, then sets DefaultSaveData on all
                    /// fourteen BoolVar flags, and finally marks the object Fixed. IOBus and
                    /// FaultLocation get no DefaultSaveData call here.
                    /// </summary>
                    public StatusT(string name, VariantFactory varFactory) : base(name)
                    {
                        this.DefaultSaveData = true;
                        // Unlike the other classes here, StatusT also sets its own SaveMode, to
                        // Variable.SaveModes.Unspecified, right after DefaultSaveData.
                        this.SaveMode = Variable.SaveModes.Unspecified;
                        this.Add(enable = new BoolVar("Enable"));
                        this.Add(stop = new BoolVar("Stop"));
                        this.Add(ready = new BoolVar("Ready"));
                        this.Add(mC = new BoolVar("MC"));
                        this.Add(error = new BoolVar("Error"));
                        this.Add(warning = new BoolVar("Warning"));
                        this.Add(homingValid = new BoolVar("HomingValid"));
                        this.Add(recordSequenceActive = new BoolVar("RecordSequenceActive"));
                        this.Add(brakeActivated = new BoolVar("BrakeActivated"));
                        this.Add(limitSwitchNegative = new BoolVar("LimitSwitchNegative"));
                        this.Add(limitSwitchPositive = new BoolVar("LimitSwitchPositive"));
                        this.Add(homingSwitch = new BoolVar("HomingSwitch"));
                        this.Add(passwordProtected = new BoolVar("PasswordProtected"));
                        this.Add(errorManagementChanged = new BoolVar("ErrorManagementChanged"));
                        // The two complex children receive the varFactory; the fourteen flags are
                        // plain BoolVars built from their names alone.
                        this.Add(iOBus = new global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT("IOBus", varFactory));
                        this.Add(faultLocation = new global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.FaultLocationT("FaultLocation", varFactory));
                        // These assignments run in a different order from the creation order
                        // above. Any flag added there needs its own line here to get
                        // DefaultSaveData.
                        limitSwitchPositive.DefaultSaveData = true;
                        limitSwitchNegative.DefaultSaveData = true;
                        brakeActivated.DefaultSaveData = true;
                        recordSequenceActive.DefaultSaveData = true;
                        homingValid.DefaultSaveData = true;
                        warning.DefaultSaveData = true;
                        error.DefaultSaveData = true;
                        mC.DefaultSaveData = true;
                        ready.DefaultSaveData = true;
                        stop.DefaultSaveData = true;
                        enable.DefaultSaveData = true;
                        errorManagementChanged.DefaultSaveData = true;
                        passwordProtected.DefaultSaveData = true;
                        homingSwitch.DefaultSaveData = true;
                        // Fixed is set last, after every child has been added and flagged.
                        Fixed = true;
                    }

                    /// <summary>
                    /// On the copy path neither SaveMode nor DefaultSaveData is set by this class;
                    /// the copy carries what the base constructor takes from the source. SetFields
                    /// then rebinds all sixteen fields.
                    /// </summary>
                    public StatusT(StatusT source) : base(source)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// The protected copy variant forwards beginInit and excludeExpressions to the
                    /// base, then performs the same rebinding.
                    /// </summary>
                    protected StatusT(StatusT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                    }

                    /// <summary>
                    /// Each key must equal the name given in the constructor, and each cast must
                    /// match the type created there. For the two complex children that means IOBusT
                    /// nested in StatusT and FaultLocationT on EXCMVarsT.
                    /// </summary>
                    private void SetFields()
                    {
                        enable = (BoolVar)this.Members["Enable"];
                        stop = (BoolVar)this.Members["Stop"];
                        ready = (BoolVar)this.Members["Ready"];
                        mC = (BoolVar)this.Members["MC"];
                        error = (BoolVar)this.Members["Error"];
                        warning = (BoolVar)this.Members["Warning"];
                        homingValid = (BoolVar)this.Members["HomingValid"];
                        recordSequenceActive = (BoolVar)this.Members["RecordSequenceActive"];
                        brakeActivated = (BoolVar)this.Members["BrakeActivated"];
                        limitSwitchNegative = (BoolVar)this.Members["LimitSwitchNegative"];
                        limitSwitchPositive = (BoolVar)this.Members["LimitSwitchPositive"];
                        homingSwitch = (BoolVar)this.Members["HomingSwitch"];
                        passwordProtected = (BoolVar)this.Members["PasswordProtected"];
                        errorManagementChanged = (BoolVar)this.Members["ErrorManagementChanged"];
                        // IOBus is cast to the concrete nested class even though IStatusT exposes
                        // it through the IIOBusT interface.
                        iOBus = (global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT)this.Members["IOBus"];
                        faultLocation = (global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.FaultLocationT)this.Members["FaultLocation"];
                    }

                    /// <summary>
                    /// Every IStatusT property is implemented explicitly and returns its bound
                    /// field, so the flags are reachable only through an IStatusT reference.
                    /// </summary>
                    BoolVar CmmoBaseT.DeviceT.IStatusT.Enable
                    {
                        get { return enable; }
                    }

                    BoolVar CmmoBaseT.DeviceT.IStatusT.Stop
                    {
                        get { return stop; }
                    }

                    BoolVar CmmoBaseT.DeviceT.IStatusT.Ready
                    {
                        get { return ready; }
                    }

                    BoolVar CmmoBaseT.DeviceT.IStatusT.MC
                    {
                        get { return mC; }
                    }

                    BoolVar CmmoBaseT.DeviceT.IStatusT.Error
                    {
                        get { return error; }
                    }

                    BoolVar CmmoBaseT.DeviceT.IStatusT.Warning
                    {
                        get { return warning; }
                    }

                    BoolVar CmmoBaseT.DeviceT.IStatusT.HomingValid
                    {
                        get { return homingValid; }
                    }

                    BoolVar CmmoBaseT.DeviceT.IStatusT.RecordSequenceActive
                    {
                        get { return recordSequenceActive; }
                    }

                    BoolVar CmmoBaseT.DeviceT.IStatusT.BrakeActivated
                    {
                        get { return brakeActivated; }
                    }

                    BoolVar CmmoBaseT.DeviceT.IStatusT.LimitSwitchNegative
                    {
                        get { return limitSwitchNegative; }
                    }

                    BoolVar CmmoBaseT.DeviceT.IStatusT.LimitSwitchPositive
                    {
                        get { return limitSwitchPositive; }
                    }

                    BoolVar CmmoBaseT.DeviceT.IStatusT.HomingSwitch
                    {
                        get { return homingSwitch; }
                    }

                    BoolVar CmmoBaseT.DeviceT.IStatusT.PasswordProtected
                    {
                        get { return passwordProtected; }
                    }

                    BoolVar CmmoBaseT.DeviceT.IStatusT.ErrorManagementChanged
                    {
                        get { return errorManagementChanged; }
                    }

                    /// <summary>
                    /// Returns the concrete IOBusT field under the narrower IIOBusT interface type.
                    /// </summary>
                    global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.DeviceT.StatusT.IIOBusT CmmoBaseT.DeviceT.IStatusT.IOBus
                    {
                        get { return iOBus; }
                    }

                    /// <summary>
                    /// FaultLocation is exposed with its concrete type, unlike IOBus, so callers
                    /// see the full FaultLocationT.
                    /// </summary>
                    global::Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.FaultLocationT CmmoBaseT.DeviceT.IStatusT.FaultLocation
                    {
                        get { return faultLocation; }
                    }
                }
            }
        }
    }
}
