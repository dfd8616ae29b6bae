    /*
     * Builds a tree of named configuration variables in which each class is a complex variable
     * that creates its typed child variables, registers each with Add under a fixed string key,
     * flags them for saving, sets some defaults and finally sets Fixed. The groups are commutation
     * (nested in the motor), motor, axis, mounting kit, controller with its nested enable logic,
     * and a second motor group at the data level. Each group has two construction paths. The
     * name-and-factory constructor builds fresh children. The copy constructors pass the source to
     * the base and then call SetFields, which looks the children up again by the same keys so the
     * typed fields point at this instance's members. Outside code reads the children only through
     * explicitly implemented interfaces, whose GetVar method returns the concrete object.
     */
    using System;
    using Zallevia.Common.Parameter;
    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInBase;
    using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
    public partial class CMMOSTVarsT
        : DrivesVarsT
        , ICMMOSTVarsT
        , IDrivesVarsT
        , IPlugInVars
    {
        public partial class CmmoBaseT
            : GenBaseComplexVar
            , ICmmoBaseT
        {
            #region DataT

            public partial class DataT
                : GenBaseComplexVar
                , IDataT
            {
                #region ConfigurationT

                public partial class ConfigurationT
                    : GenBaseComplexVar
                    , IConfigurationT
                {
                    #region MotorT

                    public partial class MotorT
                        : GenBaseComplexVar
                        , IMotorT
                    {
                        #region CommutationT

                        /// <summary>
                        /// Groups three integer commutation settings; the fields below are only
                        /// caches of entries that also live in Members, and both construction paths
                        /// keep the two in step.
                        /// </summary>
                        public class CommutationT
                            : GenBaseComplexVar
                            , ICommutationT
                        {
                            /// <summary>
                            /// The interface getters return these fields directly, so they must
                            /// refer to the same objects as Members["Angle"],
                            /// Members["StartVelocity"] and Members["MaxVelocity"]; a field left
                            /// unset would make its getter return null.
                            /// </summary>
                            IntVar angle;
                            IntVar startVelocity;
                            IntVar maxVelocity;

                            /// <summary>
                            /// The key strings given here are the ones SetFields looks up after a
                            /// copy, so renaming a key means changing it in both places.
                            /// </summary>
                            public CommutationT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                // The group itself is flagged first, and each child is flagged
                                // separately further down once all of them exist.
                                DefaultSaveData = true;
                                IntVar intVar;

                                // Assignment and registration happen in one expression, so the
                                // field and the Members entry are guaranteed to be the same
                                // instance.
                                Add(angle = intVar = new IntVar("Angle"));
                                Add(startVelocity = intVar = new IntVar("StartVelocity"));
                                Add(maxVelocity = intVar = new IntVar("MaxVelocity"));

                                // Every child of this group is flagged; a new child added above
                                // needs its own line here to be flagged the same way.
                                maxVelocity.DefaultSaveData = true;
                                startVelocity.DefaultSaveData = true;
                                angle.DefaultSaveData = true;

                                // Set only after all three children have been added, as the last
                                // step of construction.
                                Fixed = true;
                            }
                            /// <summary>
                            /// The fields of a new copy start out null, because only the base
                            /// receives the source; SetFields must run before any interface getter
                            /// is used.
                            /// </summary>
                            public CommutationT(CommutationT source)
                                : base(source)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// Same rebinding as the public copy constructor; beginInit and
                            /// excludeExpressions are passed to the base unchanged and do not
                            /// affect which keys SetFields reads.
                            /// </summary>
                            protected CommutationT(CommutationT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// Only forwards to the base implementation, so this group's
                            /// initialisation is exactly what GenBaseComplexVar.DoInit does.
                            /// </summary>
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                            }

                            /// <summary>
                            /// Each cast assumes the entry under that key has the type the building
                            /// constructor gave it; if "Angle" held a different variable type, the
                            /// cast would throw InvalidCastException.
                            /// </summary>
                            private void SetFields()
                            {
                                angle = (IntVar)Members["Angle"];
                                startVelocity = (IntVar)Members["StartVelocity"];
                                maxVelocity = (IntVar)Members["MaxVelocity"];

                            }

                            #region ICommutationT Members

                            /// <summary>
                            /// Explicit implementation, so Angle, StartVelocity and MaxVelocity can
                            /// only be read through an ICommutationT reference, not through a
                            /// CommutationT-typed one.
                            /// </summary>
                            IntVar ICommutationT.Angle
                            {
                                get { return angle; }
                            }

                            IntVar ICommutationT.StartVelocity
                            {
                                get { return startVelocity; }
                            }

                            IntVar ICommutationT.MaxVelocity
                            {
                                get { return maxVelocity; }
                            }

                            /// <summary>
                            /// Lets code that only holds the interface get back the full object,
                            /// for example to pass it to the public copy constructor.
                            /// </summary>
                            CommutationT ICommutationT.GetVar()
                            {
                                return this;
                            }
                            #endregion
                        }

                        /// <summary>
                        /// Read-only view of a commutation group; it hands out the child variables
                        /// themselves, so callers change values on those objects rather than
                        /// through setters here.
                        /// </summary>
                        public interface ICommutationT
                        {
                            IntVar Angle { get; }
                            IntVar StartVelocity { get; }
                            IntVar MaxVelocity { get; }
                            CommutationT GetVar();
                        }
                        #endregion

                        /// <summary>
                        /// Adds thirteen children in a fixed order, from TypeID through
                        /// NominalTorque. The compound types receive varFactory, while the plain
                        /// IntVar, UIntVar and BoolVar children take only a name. Commutation
                        /// becomes a nested group named "Commutation".
                        /// </summary>
                        public MotorT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;
                            IntVar intVar;

                            this.Add(typeID = intVar = new IntVar("TypeID"));
                            this.Add(type = new MotorTypesT("Type", varFactory));
                            this.Add(polePairs = new UIntVar("PolePairs"));

                            TypeTimeT typeTimeT;

                            this.Add(i2TUp = typeTimeT = new TypeTimeT("I2TUp", varFactory));
                            this.Add(i2TDown = typeTimeT = new TypeTimeT("I2TDown", varFactory));

                            this.Add(ratedCurrent = new TypeCurrentT("RatedCurrent", varFactory));
                            this.Add(inductance = new TypeInductanceT("Inductance", varFactory));
                            this.Add(resistance = new TypeResistanceT("Resistance", varFactory));
                            this.Add(commutation = new CommutationT("Commutation", varFactory));
                            this.Add(gearID = intVar = new IntVar("GearID"));

                            this.Add(gearRatio = new GearRatioT("GearRatio", varFactory));
                            this.Add(isBrakeInstalled = new BoolVar("IsBrakeInstalled"));
                            this.Add(nominalTorque = new TypeTorqueT("NominalTorque", varFactory));

                            // Only four children are flagged individually here (gearID,
                            // isBrakeInstalled, typeID and polePairs); the other nine keep
                            // whatever flag their own constructors set. CommutationT, for
                            // instance, flags itself.
                            gearID.DefaultSaveData = true;
                            isBrakeInstalled.DefaultSaveData = true;
                            typeID.DefaultSaveData = true;
                            // The default is passed as the text "-1" and is set only on a fresh
                            // motor; a copy gets its value through the base constructor instead.
                            typeID.SetValue("-1");
                            polePairs.DefaultSaveData = true;

                            Fixed = true;
                        }

                        /// <summary>
                        /// As with CommutationT, the base receives the source and SetFields then
                        /// repoints all thirteen fields at this object's own members.
                        /// </summary>
                        public MotorT(MotorT source)
                            : base(source)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Protected clone path with the same rebinding; the two flags go straight
                        /// to the base.
                        /// </summary>
                        protected MotorT(MotorT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Adds nothing beyond the base initialisation.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        /// <summary>
                        /// Must list exactly the thirteen keys used in the building constructor.
                        /// Each cast fixes the expected type, so "Commutation" has to hold a
                        /// CommutationT and "GearRatio" a GearRatioT.
                        /// </summary>
                        private void SetFields()
                        {
                            typeID = (IntVar)Members["TypeID"];
                            type = (MotorTypesT)Members["Type"];
                            polePairs = (UIntVar)Members["PolePairs"];
                            i2TUp = (TypeTimeT)Members["I2TUp"];
                            i2TDown = (TypeTimeT)Members["I2TDown"];
                            ratedCurrent = (TypeCurrentT)Members["RatedCurrent"];
                            inductance = (TypeInductanceT)Members["Inductance"];
                            resistance = (TypeResistanceT)Members["Resistance"];
                            commutation = (CommutationT)Members["Commutation"];
                            gearID = (IntVar)Members["GearID"];
                            gearRatio = (GearRatioT)Members["GearRatio"];
                            isBrakeInstalled = (BoolVar)Members["IsBrakeInstalled"];
                            nominalTorque = (TypeTorqueT)Members["NominalTorque"];
                        }

                        #region IMotorT Members

                        /// <summary>
                        /// Like every IMotorT member below, this is reachable only through an
                        /// IMotorT reference.
                        /// </summary>
                        IntVar IMotorT.TypeID
                        {
                            get { return this.typeID; }
                        }

                        MotorTypesT IMotorT.Type { get { return this.type; } }
                        UIntVar IMotorT.PolePairs { get { return this.polePairs; } }

                        TypeTimeT IMotorT.I2TUp { get { return this.i2TUp; } }
                        TypeTimeT IMotorT.I2TDown { get { return this.i2TDown; } }
                        TypeCurrentT IMotorT.RatedCurrent { get { return this.ratedCurrent; } }

                        TypeInductanceT IMotorT.Inductance { get { return this.inductance; } }
                        TypeResistanceT IMotorT.Resistance { get { return this.resistance; } }

                        /// <summary>
                        /// The stored CommutationT converts implicitly to its interface, so callers
                        /// get the read-only view and can call GetVar on it for the concrete group.
                        /// </summary>
                        ICommutationT IMotorT.Commutation { get { return this.commutation; } }
                        IntVar IMotorT.GearID { get { return this.gearID; } }
                        /// <summary>
                        /// The field is a GearRatioT but is exposed as IGearRatioT, so callers see
                        /// only that interface's members.
                        /// </summary>
                        IGearRatioT IMotorT.GearRatio { get { return this.gearRatio; } }
                        BoolVar IMotorT.IsBrakeInstalled { get { return this.isBrakeInstalled; } }
                        TypeTorqueT IMotorT.NominalTorque { get { return this.nominalTorque; } }

                        /// <summary>
                        /// Returns this same instance, not a copy.
                        /// </summary>
                        MotorT IMotorT.GetVar()
                        {
                            return this;
                        }

                        #endregion
                    }

                    #endregion

                    #region AxisT

                    /// <summary>
                    /// Axis group with seven children. It is the only group in this file that loads
                    /// initial data into some of its children during construction.
                    /// </summary>
                    [Serializable]
                    public class AxisT
                        : GenBaseComplexVar
                        , IAxisT
                    {
                        #region Init Data

                        /// <summary>
                        /// Simple data object whose Value is "1"; the constructor hands a new
                        /// instance of it to workingStroke.LoadData.
                        /// </summary>
                        public class WorkingStrokeTMemberInitData : ctSimpleData
                        {
                            public WorkingStrokeTMemberInitData()
                            {
                                Value = "1";
                            }
                        }

                        /// <summary>
                        /// Same as the working-stroke data, but fed to feed.LoadData; it also
                        /// carries the Value "1".
                        /// </summary>
                        public class FeedTMemberInitData : ctSimpleData
                        {
                            public FeedTMemberInitData()
                            {
                                Value = "1";
                            }
                        }



                        #endregion

                        /// <summary>
                        /// Caches of the Members entries with the keys "TypeID" through
                        /// "ExternalGearRatio"; they are assigned by Add in the building
                        /// constructor and by SetFields after a copy.
                        /// </summary>
                        private IntVar typeID;
                        private TypeWorkingStrokeT workingStroke;
                        private BoolVar unlimited;
                        private TypeFeedConstantT feed;
                        private BoolVar linear;
                        private BoolVar externalGear;
                        private GearRatioT externalGearRatio;

                        #region Constructors

                        /// <summary>
                        /// The children are added in the same order that SetFields reads them,
                        /// though the lookup is by key and does not depend on that order.
                        /// </summary>
                        public AxisT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;

                            Add(typeID = new IntVar("TypeID"));
                            Add(workingStroke = new TypeWorkingStrokeT("WorkingStroke", varFactory));
                            Add(unlimited = new BoolVar("Unlimited"));
                            Add(feed = new TypeFeedConstantT("Feed", varFactory));
                            Add(linear = new BoolVar("Linear"));
                            Add(externalGear = new BoolVar("ExternalGear"));
                            Add(externalGearRatio = new GearRatioT("ExternalGearRatio", varFactory));


                            // Four children are flagged here (linear, typeID, externalGear and
                            // unlimited); workingStroke, feed and externalGearRatio are not
                            // flagged in this constructor.
                            linear.DefaultSaveData = true;
                            typeID.DefaultSaveData = true;
                            typeID.SetValue("-1");
                            externalGear.DefaultSaveData = true;
                            unlimited.DefaultSaveData = true;
                            // A fresh axis thus starts with workingStroke and feed loaded from
                            // data whose Value is "1". The copy constructors skip this step, so a
                            // copy keeps whatever the base takes over from the source.
                            workingStroke.LoadData(new WorkingStrokeTMemberInitData());
                            feed.LoadData(new FeedTMemberInitData());

                            // Set after every child has been added and loaded.
                            Fixed = true;
                        }

                        /// <summary>
                        /// Rebinds the seven fields to this instance's members after the base
                        /// constructor has run.
                        /// </summary>
                        public AxisT(AxisT source)
                            : base(source)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Protected clone path, identical apart from the flags it forwards to the
                        /// base.
                        /// </summary>
                        protected AxisT(AxisT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        /// <summary>
                        /// The keys and cast types here must match the Add calls in the building
                        /// constructor one for one.
                        /// </summary>
                        private void SetFields()
                        {
                            typeID = (IntVar)Members["TypeID"];
                            workingStroke = (TypeWorkingStrokeT)Members["WorkingStroke"];
                            unlimited = (BoolVar)Members["Unlimited"];
                            feed = (TypeFeedConstantT)Members["Feed"];
                            linear = (BoolVar)Members["Linear"];
                            externalGear = (BoolVar)Members["ExternalGear"];
                            externalGearRatio = (GearRatioT)Members["ExternalGearRatio"];
                        }
                        #endregion

                        #region IAxisT Members

                        /// <summary>
                        /// Explicit getters that return the cached children directly.
                        /// </summary>
                        IntVar IAxisT.TypeID { get { return this.typeID; } }
                        TypeWorkingStrokeT IAxisT.WorkingStroke { get { return this.workingStroke; } }
                        BoolVar IAxisT.Unlimited { get { return this.unlimited; } }
                        TypeFeedConstantT IAxisT.Feed { get { return this.feed; } }
                        BoolVar IAxisT.Linear { get { return this.linear; } }
                        BoolVar IAxisT.ExternalGear { get { return this.externalGear; } }
                        /// <summary>
                        /// The GearRatioT field is exposed only as IGearRatioT.
                        /// </summary>
                        IGearRatioT IAxisT.ExternalGearRatio { get { return this.externalGearRatio; } }

                        /// <summary>
                        /// Gives interface holders the concrete axis object back.
                        /// </summary>
                        AxisT IAxisT.GetVar()
                        {
                            return this;
                        }
                        #endregion
                    }

                    #endregion

                    #region MountingKitT

                    /// <summary>
                    /// Holds a single TypeID child, so its interface exposes only that value and
                    /// GetVar.
                    /// </summary>
                    [Serializable]
                    public class MountingKitT
                        : GenBaseComplexVar
                        , IMountingKitT
                    {
                        /// <summary>
                        /// Cache of Members["TypeID"]; it is set by Add or by SetFields.
                        /// </summary>
                        private IntVar typeID;

                        #region Constructors

                        public MountingKitT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;

                            this.Add(typeID = new IntVar("TypeID"));

                            typeID.DefaultSaveData = true;
                            // A fresh kit starts with the text value "-1", after the child has
                            // been flagged.
                            typeID.SetValue("-1");

                            Fixed = true;
                        }

                        /// <summary>
                        /// The base receives the source, and SetFields repoints typeID at this
                        /// instance's member.
                        /// </summary>
                        public MountingKitT(MountingKitT source)
                            : base(source)
                        {
                            SetFields();
                        }

                        protected MountingKitT(MountingKitT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        private void SetFields()
                        {
                            // Throws InvalidCastException if the "TypeID" entry is not an IntVar.
                            this.typeID = (IntVar)this.Members["TypeID"];
                        }
                        #endregion

                        #region IMountingKitT Members

                        IntVar IMountingKitT.TypeID { get { return this.typeID; } }

                        /// <summary>
                        /// Returns this instance, not a copy.
                        /// </summary>
                        MountingKitT IMountingKitT.GetVar()
                        {
                            return this;
                        }

                        #endregion
                    }

                    #endregion

                    #region ControllerT

                    /// <summary>
                    /// Controller group with three children; one of them is the nested EnableLogicT
                    /// group.
                    /// </summary>
                    [Serializable]
                    public class ControllerT
                        : GenBaseComplexVar
                        , IControllerT
                    {
                        #region EnableLogicT
                        /// <summary>
                        /// Wraps one ControllerEnableLogicT child and passes varFactory on to it.
                        /// Unlike its sibling groups, it does not override DoInit and uses the base
                        /// version as is.
                        /// </summary>
                        [System.Serializable]
                        public class EnableLogicT
                            : GenBaseComplexVar
                            , IEnableLogicT
                        {
                            /// <summary>
                            /// Cache of Members["EnabledBy"], which the interface getter returns.
                            /// </summary>
                            private ControllerEnableLogicT enabledBy;

                            /// <summary>
                            /// Flags the group for saving, adds its only child, then sets Fixed.
                            /// </summary>
                            public EnableLogicT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                DefaultSaveData = true;

                                Add(enabledBy = new ControllerEnableLogicT("EnabledBy", varFactory));

                                Fixed = true;
                            }

                            /// <summary>
                            /// Rebinds enabledBy after the base constructor has received the
                            /// source.
                            /// </summary>
                            public EnableLogicT(EnableLogicT source)
                                : base(source)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// Protected clone path with the same rebinding.
                            /// </summary>
                            protected EnableLogicT(EnableLogicT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// Expects the "EnabledBy" entry to be a ControllerEnableLogicT; any
                            /// other type makes the cast throw.
                            /// </summary>
                            private void SetFields()
                            {
                                enabledBy = (ControllerEnableLogicT)Members["EnabledBy"];
                            }

                            #region IEnableLogicT Members

                            /// <summary>
                            /// Reachable only through IEnableLogicT.
                            /// </summary>
                            ControllerEnableLogicT IEnableLogicT.EnabledBy
                            {
                                get { return enabledBy; }
                            }

                            EnableLogicT IEnableLogicT.GetVar()
                            {
                                return this;
                            }
                            #endregion
                        }

                        /// <summary>
                        /// Declared inside ControllerT, which is why IControllerT refers to it as
                        /// ControllerT.IEnableLogicT.
                        /// </summary>
                        public interface IEnableLogicT
                        {
                            ControllerEnableLogicT EnabledBy { get; }
                            EnableLogicT GetVar();
                        }
                        #endregion

                        /// <summary>
                        /// Caches for the three controller children, kept in step with Members by
                        /// the constructors.
                        /// </summary>
                        private IntVar typeID;
                        private EnableLogicT enableLogic;
                        private UIntVar encoderResolution;

                        #region Constructors

                        /// <summary>
                        /// Builds the three children and then sets their defaults before setting
                        /// Fixed.
                        /// </summary>
                        public ControllerT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;

                            this.Add(typeID = new IntVar("TypeID"));
                            this.Add(enableLogic = new EnableLogicT("EnableLogic", varFactory));
                            this.Add(encoderResolution = new UIntVar("EncoderResolution"));

                            // EncoderResolution gets the text default "2000" and TypeID gets "-1",
                            // both only on a fresh controller. enableLogic is not flagged here
                            // because EnableLogicT flags itself.
                            encoderResolution.DefaultSaveData = true;
                            encoderResolution.SetValue("2000");
                            typeID.DefaultSaveData = true;
                            typeID.SetValue("-1");

                            Fixed = true;
                        }

                        /// <summary>
                        /// The base receives the source, and SetFields then restores the three
                        /// typed references.
                        /// </summary>
                        public ControllerT(ControllerT source)
                            : base(source)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Protected clone path with the same rebinding.
                        /// </summary>
                        protected ControllerT(ControllerT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Only forwards to the base initialisation.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        /// <summary>
                        /// The three keys must match the Add calls above.
                        /// </summary>
                        private void SetFields()
                        {
                            typeID = (IntVar)Members["TypeID"];
                            enableLogic = (EnableLogicT)Members["EnableLogic"];
                            encoderResolution = (UIntVar)Members["EncoderResolution"];
                        }
                        #endregion

                        #region IControllerT Members

                        IntVar IControllerT.TypeID
                        {
                            get { return this.typeID; }
                        }

                        /// <summary>
                        /// The EnableLogicT field converts implicitly to its nested interface.
                        /// </summary>
                        IEnableLogicT IControllerT.EnableLogic
                        {
                            get { return this.enableLogic; }
                        }

                        /// <summary>
                        /// Returns the UIntVar itself, so a caller reads or changes the resolution
                        /// on that object.
                        /// </summary>
                        UIntVar IControllerT.EncoderResolution
                        {
                            get { return this.encoderResolution; }
                        }

                        ControllerT IControllerT.GetVar()
                        {
                            return this;
                        }

                        #endregion
                    }

                    #endregion

                    #region Interfaces

                    /// <summary>
                    /// Read-only view of AxisT; its members mirror the seven cached fields plus
                    /// GetVar.
                    /// </summary>
                    public interface IAxisT
                    {
                        IntVar TypeID { get; }
                        TypeWorkingStrokeT WorkingStroke { get; }
                        BoolVar Unlimited { get; }
                        TypeFeedConstantT Feed { get; }
                        BoolVar Linear { get; }
                        BoolVar ExternalGear { get; }
                        IGearRatioT ExternalGearRatio { get; }
                        AxisT GetVar();
                    }

                    /// <summary>
                    /// View of ControllerT; EnableLogic is typed as the nested interface, not the
                    /// concrete group.
                    /// </summary>
                    public interface IControllerT
                    {
                        IntVar TypeID { get; }
                        ControllerT.IEnableLogicT EnableLogic { get; }
                        UIntVar EncoderResolution { get; }
                        ControllerT GetVar();
                    }

                    /// <summary>
                    /// View of the configuration motor. Commutation is typed as
                    /// MotorT.ICommutationT because that interface is nested in MotorT.
                    /// </summary>
                    public interface IMotorT
                    {
                        IntVar TypeID { get; }
                        MotorTypesT Type { get; }
                        UIntVar PolePairs { get; }
                        TypeTimeT I2TUp { get; }
                        TypeTimeT I2TDown { get; }
                        TypeCurrentT RatedCurrent { get; }
                        TypeInductanceT Inductance { get; }
                        TypeResistanceT Resistance { get; }
                        MotorT.ICommutationT Commutation { get; }
                        IntVar GearID { get; }
                        IGearRatioT GearRatio { get; }
                        BoolVar IsBrakeInstalled { get; }
                        TypeTorqueT NominalTorque { get; }
                        MotorT GetVar();
                    }

                    /// <summary>
                    /// The smallest view in this file: one variable plus GetVar.
                    /// </summary>
                    public interface IMountingKitT
                    {
                        IntVar TypeID { get; }
                        MountingKitT GetVar();
                    }

                    #endregion
                }
                #endregion

                #region MotorT

                [System.Serializable]
                public partial class MotorT
                    : GenBaseComplexVar
                    , IMotorT
                {
                    /// <summary>
                    /// Children of the data-level motor group, registered in the constructor below
                    /// under "Operation", "BrakeControl" and "MotorValuesEditable".
                    /// </summary>
                    private OperationT operation;
                    private BrakeControlT brakeControl;
                    private BoolVar motorValuesEditable;

                    /// <summary>
                    /// Adds two compound groups that receive varFactory and one BoolVar, then sets
                    /// Fixed.
                    /// </summary>
                    public MotorT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;

                        this.Add(operation = new OperationT("Operation", varFactory));
                        this.Add(brakeControl = new BrakeControlT("BrakeControl", varFactory));

                        this.Add(motorValuesEditable = new BoolVar("MotorValuesEditable"));
                        // Of these three children, only motorValuesEditable is flagged
                        // individually, and it is the only variable in this file whose SaveMode is
                        // changed, here to NoDecode.
                        motorValuesEditable.DefaultSaveData = true;
                        motorValuesEditable.SaveMode = Variable.SaveModes.NoDecode;

                        // Set last, once all three children are in place.
                        this.Fixed = true;
                    }

                    /// <summary>
                    /// Copy path; after the base constructor, SetFields points the fields at this
                    /// instance's members.
                    /// </summary>
                    public MotorT(MotorT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Protected clone path; it forwards beginInit and excludeExpressions and then
                    /// rebinds the fields.
                    /// </summary>
                    protected MotorT(MotorT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Adds nothing beyond the base initialisation.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                    }
                }
                #endregion
            }
            #endregion
        }
    }
}
