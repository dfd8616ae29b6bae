/*
 * Holds the top-level variable collection for a drive plug-in, together with a family of
 * double-valued variable types used inside it. The name-and-factory constructor adds two children,
 * "Runtime" and "Cmmx", to the inherited List. The add, remove and clear hooks keep the runtime
 * and cmmx fields in step with children of those exact names, so the explicit ICMMXBaseVarsT
 * properties return them without searching. The nested types are DoubleVar subclasses whose
 * name-and-factory constructors set DefaultSaveData to true. Seven of them override DoInit to
 * attach range validators whose expressions read limits under Cmmx.Axis.Limits and whose condition
 * negates Cmmx.Configuration.DeactivateValidator, so those validators exist only after DoInit has
 * run.
 */
using System.Collections.Generic;
using System.Drawing.Design;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase
{
    public partial class CMMXBaseVarsT : DrivesVarsT, ICMMXBaseVarsT
    {
        /// <summary>
        /// Cached child named "Runtime". Only OnVariableAdded writes it, and OnVariableRemoved and
        /// OnClearComplete set it back to null, so it is null whenever no child of that name has
        /// been added since the last clear.
        /// </summary>
        private RuntimeT runtime;
        /// <summary>
        /// Cached child named "Cmmx", kept by the same three hooks as runtime and following the
        /// same null rule.
        /// </summary>
        private CmmxT cmmx;

        /// <summary>
        /// Builds a fresh collection. The base constructor runs first with the name and factory,
        /// then the two fixed children are appended to List in the order Runtime, Cmmx, so Runtime
        /// gets the lower index. Both children receive the same varFactory passed in here.
        /// </summary>
        public CMMXBaseVarsT(string name, VariantFactory varFactory)
            : base(name, varFactory)
        {

            // The literal "Runtime" must match the case label in OnVariableAdded and
            // OnVariableRemoved exactly; changing one without the other leaves the runtime field
            // null and the interface property returning null.
            List.Add(new RuntimeT("Runtime", varFactory));

            // Same name coupling as above for "Cmmx"; the validator expressions in the nested
            // types also begin their paths with Cmmx, matching this name.
            List.Add(new CmmxT("Cmmx", varFactory));
        }

        /// <summary>
        /// Wraps an existing VariableCollection and adds no children itself. The runtime and cmmx
        /// fields get values only when OnVariableAdded is called for variables named Runtime or
        /// Cmmx; until then both interface properties return null.
        /// </summary>
        public CMMXBaseVarsT(VariableCollection vars) : base(vars)
        {
        }

        /// <summary>
        /// Explicit interface implementation, so it is reachable only through an ICMMXBaseVarsT
        /// reference. It returns the cached field, which needs no lookup but may be null as
        /// described at the field.
        /// </summary>
        IRuntimeT ICMMXBaseVarsT.Runtime
        {
            get
            {
                return runtime;
            }
        }

        /// <summary>
        /// Explicit interface property for the Cmmx child, with the same caching and null rule as
        /// Runtime.
        /// </summary>
        ICmmxT ICMMXBaseVarsT.Cmmx
        {
            get
            {
                return cmmx;
            }
        }

        /// <summary>
        /// Calls the base hook first, then caches the added variable when its name is one of the
        /// two fixed names; any other name is ignored. Adding a second variable with the same name
        /// replaces the cached reference with the newer one. The index argument plays no part in
        /// the choice.
        /// </summary>
        protected override void OnVariableAdded(Variable var, int index)
        {
            base.OnVariableAdded(var, index);
            // A switch on a string compares ordinally and case-sensitively, so a child named
            // "runtime" or "CMMX" matches no case and is not cached.
            switch (var.Name)
            {
                case "Runtime":
                    // Direct cast: a variable named "Runtime" that is not a RuntimeT throws
                    // InvalidCastException here, after base.OnVariableAdded has already run.
                    runtime = (RuntimeT)var;
                    break;
                case "Cmmx":
                    // Same cast rule for "Cmmx": only a CmmxT, or a subclass of it, gets through
                    // without an exception.
                    cmmx = (CmmxT)var;
                    break;
            }
        }

        /// <summary>
        /// Clears the cache by name, not by reference. If two variables named Runtime were added
        /// and one is removed, the field becomes null even though another variable with that name
        /// remains in the collection.
        /// </summary>
        protected override void OnVariableRemoved(Variable var, int index)
        {
            base.OnVariableRemoved(var, index);
            switch (var.Name)
            {
                case "Runtime":
                    runtime = null;
                    break;
                case "Cmmx":
                    cmmx = null;
                    break;
            }
        }

        /// <summary>
        /// After the base clear finishes, both cached fields are reset, so a cleared collection
        /// reports null for Runtime and Cmmx until new children with those names are added.
        /// </summary>
        protected override void OnClearComplete()
        {
            base.OnClearComplete();

            runtime = null;
            cmmx = null;
        }

        /// <summary>
        /// Returns this instance itself, letting code that holds only the interface reach the
        /// concrete CMMXBaseVarsT without a cast; no copy is made.
        /// </summary>
        CMMXBaseVarsT ICMMXBaseVarsT.GetVariables()
        {
            return this;
        }



        //--- abstract Types derived from AbstractTypes in .jaltanix -----------------

        public class TypePositionBaseT : DoubleVar
        {
            /// <summary>
            /// Passes only the name to DoubleVar and does not use varFactory here. The parameter
            /// keeps the signature that derived types call with base(name, varFactory).
            /// DefaultSaveData is set to true for every instance built this way.
            /// </summary>
            public TypePositionBaseT(string name, VariantFactory varFactory) : base(name)
            {
                // DefaultSaveData
                this.DefaultSaveData = true;
            }
            /// <summary>
            /// Public copy constructor that forwards the source to DoubleVar's copy constructor and
            /// does not set DefaultSaveData itself.
            /// </summary>
            public TypePositionBaseT(TypePositionBaseT source) : base(source)
            {
            }
            /// <summary>
            /// Protected copy constructor that forwards beginInit and excludeExpressions unchanged
            /// to DoubleVar; derived types chain to it with the same two flags.
            /// </summary>
            protected TypePositionBaseT(TypePositionBaseT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }
        }
        /// <summary>
        /// Velocity base and parent of TypeVelocityFieldbusBaseT, TypeLimitVelocityT,
        /// TypeVelocityUnlimitedT and TypeVelocityLimitT. None of those changes the constructors
        /// beyond setting DefaultSaveData again.
        /// </summary>
        public class TypeVelocityBaseT : DoubleVar
        {
            public TypeVelocityBaseT(string name, VariantFactory varFactory) : base(name)
            {
                // DefaultSaveData
                this.DefaultSaveData = true;
            }
            public TypeVelocityBaseT(TypeVelocityBaseT source) : base(source)
            {
            }
            protected TypeVelocityBaseT(TypeVelocityBaseT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }
        }
        /// <summary>
        /// Acceleration base and parent of TypeAccelerationFieldbusBaseT, TypeLimitAccelerationT,
        /// TypeAccelerationUnlimitedT and TypeAccelerationLimitT; it adds no validator itself.
        /// </summary>
        public class TypeAccelerationBaseT : DoubleVar
        {
            public TypeAccelerationBaseT(string name, VariantFactory varFactory) : base(name)
            {
                // DefaultSaveData
                this.DefaultSaveData = true;
            }
            public TypeAccelerationBaseT(TypeAccelerationBaseT source) : base(source)
            {
            }
            protected TypeAccelerationBaseT(TypeAccelerationBaseT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }
        }
        /// <summary>
        /// Time base. Its only subclass here, TypeTimeUnlimitedT, adds no validator, so code in
        /// this class does not range-check time values of either type.
        /// </summary>
        public class TypeTimeBaseT : DoubleVar
        {
            public TypeTimeBaseT(string name, VariantFactory varFactory) : base(name)
            {
                // DefaultSaveData
                this.DefaultSaveData = true;
            }
            public TypeTimeBaseT(TypeTimeBaseT source) : base(source)
            {
            }
            protected TypeTimeBaseT(TypeTimeBaseT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }
        }
        /// <summary>
        /// Current base, paired with TypeCurrentUnlimitedT in the same way as the time types;
        /// neither carries a validator.
        /// </summary>
        public class TypeCurrentBaseT : DoubleVar
        {
            public TypeCurrentBaseT(string name, VariantFactory varFactory) : base(name)
            {
                // DefaultSaveData
                this.DefaultSaveData = true;
            }
            public TypeCurrentBaseT(TypeCurrentBaseT source) : base(source)
            {
            }
            protected TypeCurrentBaseT(TypeCurrentBaseT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }
        }
        /// <summary>
        /// From this type through TypeI2tBaseT, each class only wraps DoubleVar with the same three
        /// constructors. None has a subclass or a DoInit override in this class, so as far as this
        /// code goes, values of these types accept any double.
        /// </summary>
        public class TypeWeightBaseT : DoubleVar
        {
            public TypeWeightBaseT(string name, VariantFactory varFactory) : base(name)
            {
                // DefaultSaveData
                this.DefaultSaveData = true;
            }
            public TypeWeightBaseT(TypeWeightBaseT source) : base(source)
            {
            }
            protected TypeWeightBaseT(TypeWeightBaseT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }
        }
        public class TypeTorqueConstantBaseT : DoubleVar
        {
            public TypeTorqueConstantBaseT(string name, VariantFactory varFactory) : base(name)
            {
                // DefaultSaveData
                this.DefaultSaveData = true;
            }
            public TypeTorqueConstantBaseT(TypeTorqueConstantBaseT source) : base(source)
            {
            }
            protected TypeTorqueConstantBaseT(TypeTorqueConstantBaseT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }
        }
        public class TypeVoltagePerVelocityBaseT : DoubleVar
        {
            public TypeVoltagePerVelocityBaseT(string name, VariantFactory varFactory) : base(name)
            {
                // DefaultSaveData
                this.DefaultSaveData = true;
            }
            public TypeVoltagePerVelocityBaseT(TypeVoltagePerVelocityBaseT source) : base(source)
            {
            }
            protected TypeVoltagePerVelocityBaseT(TypeVoltagePerVelocityBaseT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }
        }
        public class TypeTorquePerVelocityBaseT : DoubleVar
        {
            public TypeTorquePerVelocityBaseT(string name, VariantFactory varFactory) : base(name)
            {
                // DefaultSaveData
                this.DefaultSaveData = true;
            }
            public TypeTorquePerVelocityBaseT(TypeTorquePerVelocityBaseT source) : base(source)
            {
            }
            protected TypeTorquePerVelocityBaseT(TypeTorquePerVelocityBaseT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }
        }
        public class TypeWorkingStrokeBaseT : DoubleVar
        {
            public TypeWorkingStrokeBaseT(string name, VariantFactory varFactory) : base(name)
            {
                // DefaultSaveData
                this.DefaultSaveData = true;
            }
            public TypeWorkingStrokeBaseT(TypeWorkingStrokeBaseT source) : base(source)
            {
            }
            protected TypeWorkingStrokeBaseT(TypeWorkingStrokeBaseT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }
        }
        public class TypeJogSwitchingTimeBaseT : DoubleVar
        {
            public TypeJogSwitchingTimeBaseT(string name, VariantFactory varFactory) : base(name)
            {
                // DefaultSaveData
                this.DefaultSaveData = true;
            }
            public TypeJogSwitchingTimeBaseT(TypeJogSwitchingTimeBaseT source) : base(source)
            {
            }
            protected TypeJogSwitchingTimeBaseT(TypeJogSwitchingTimeBaseT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }
        }
        public class TypeTorqueBaseT : DoubleVar
        {
            public TypeTorqueBaseT(string name, VariantFactory varFactory) : base(name)
            {
                // DefaultSaveData
                this.DefaultSaveData = true;
            }
            public TypeTorqueBaseT(TypeTorqueBaseT source) : base(source)
            {
            }
            protected TypeTorqueBaseT(TypeTorqueBaseT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }
        }
        public class TypeCyclicTimeBaseT : DoubleVar
        {
            public TypeCyclicTimeBaseT(string name, VariantFactory varFactory) : base(name)
            {
                // DefaultSaveData
                this.DefaultSaveData = true;
            }
            public TypeCyclicTimeBaseT(TypeCyclicTimeBaseT source) : base(source)
            {
            }
            protected TypeCyclicTimeBaseT(TypeCyclicTimeBaseT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }
        }
        public class TypeTemperatureBaseT : DoubleVar
        {
            public TypeTemperatureBaseT(string name, VariantFactory varFactory) : base(name)
            {
                // DefaultSaveData
                this.DefaultSaveData = true;
            }
            public TypeTemperatureBaseT(TypeTemperatureBaseT source) : base(source)
            {
            }
            protected TypeTemperatureBaseT(TypeTemperatureBaseT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }
        }
        public class TypeInductanceBaseT : DoubleVar
        {
            public TypeInductanceBaseT(string name, VariantFactory varFactory) : base(name)
            {
                // DefaultSaveData
                this.DefaultSaveData = true;
            }
            public TypeInductanceBaseT(TypeInductanceBaseT source) : base(source)
            {
            }
            protected TypeInductanceBaseT(TypeInductanceBaseT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }
        }
        public class TypeResistanceBaseT : DoubleVar
        {
            public TypeResistanceBaseT(string name, VariantFactory varFactory) : base(name)
            {
                // DefaultSaveData
                this.DefaultSaveData = true;
            }
            public TypeResistanceBaseT(TypeResistanceBaseT source) : base(source)
            {
            }
            protected TypeResistanceBaseT(TypeResistanceBaseT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }
        }
        public class TypeVoltageBaseT : DoubleVar
        {
            public TypeVoltageBaseT(string name, VariantFactory varFactory) : base(name)
            {
                // DefaultSaveData
                this.DefaultSaveData = true;
            }
            public TypeVoltageBaseT(TypeVoltageBaseT source) : base(source)
            {
            }
            protected TypeVoltageBaseT(TypeVoltageBaseT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }
        }
        public class TypeDegreeBaseT : DoubleVar
        {
            public TypeDegreeBaseT(string name, VariantFactory varFactory) : base(name)
            {
                // DefaultSaveData
                this.DefaultSaveData = true;
            }
            public TypeDegreeBaseT(TypeDegreeBaseT source) : base(source)
            {
            }
            protected TypeDegreeBaseT(TypeDegreeBaseT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }
        }
        public class TypeGainBaseT : DoubleVar
        {
            public TypeGainBaseT(string name, VariantFactory varFactory) : base(name)
            {
                // DefaultSaveData
                this.DefaultSaveData = true;
            }
            public TypeGainBaseT(TypeGainBaseT source) : base(source)
            {
            }
            protected TypeGainBaseT(TypeGainBaseT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }
        }
        public class TypeVelocityIndependentBaseT : DoubleVar
        {
            public TypeVelocityIndependentBaseT(string name, VariantFactory varFactory) : base(name)
            {
                // DefaultSaveData
                this.DefaultSaveData = true;
            }
            public TypeVelocityIndependentBaseT(TypeVelocityIndependentBaseT source) : base(source)
            {
            }
            protected TypeVelocityIndependentBaseT(TypeVelocityIndependentBaseT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }
        }
        public class TypeI2tBaseT : DoubleVar
        {
            public TypeI2tBaseT(string name, VariantFactory varFactory) : base(name)
            {
                // DefaultSaveData
                this.DefaultSaveData = true;
            }
            public TypeI2tBaseT(TypeI2tBaseT source) : base(source)
            {
            }
            protected TypeI2tBaseT(TypeI2tBaseT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }
        }
        /// <summary>
        /// The fieldbus position type derives from TypePositionBaseT rather than directly from
        /// DoubleVar, so anything that handles TypePositionBaseT also accepts it. Setting
        /// DefaultSaveData here repeats the base constructor's assignment, so the value stays true.
        /// </summary>
        public class TypePositionFieldbusBaseT : TypePositionBaseT
        {
            public TypePositionFieldbusBaseT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                // DefaultSaveData
                this.DefaultSaveData = true;
            }
            public TypePositionFieldbusBaseT(TypePositionFieldbusBaseT source) : base(source)
            {
            }
            protected TypePositionFieldbusBaseT(TypePositionFieldbusBaseT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }
        }
        /// <summary>
        /// Velocity counterpart of the fieldbus position type; it inherits no validator because
        /// TypeVelocityBaseT has none.
        /// </summary>
        public class TypeVelocityFieldbusBaseT : TypeVelocityBaseT
        {
            public TypeVelocityFieldbusBaseT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                // DefaultSaveData
                this.DefaultSaveData = true;
            }
            public TypeVelocityFieldbusBaseT(TypeVelocityFieldbusBaseT source) : base(source)
            {
            }
            protected TypeVelocityFieldbusBaseT(TypeVelocityFieldbusBaseT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }
        }
        /// <summary>
        /// Acceleration counterpart, following the same inheritance rule as the other two fieldbus
        /// types.
        /// </summary>
        public class TypeAccelerationFieldbusBaseT : TypeAccelerationBaseT
        {
            public TypeAccelerationFieldbusBaseT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                // DefaultSaveData
                this.DefaultSaveData = true;
            }
            public TypeAccelerationFieldbusBaseT(TypeAccelerationFieldbusBaseT source) : base(source)
            {
            }
            protected TypeAccelerationFieldbusBaseT(TypeAccelerationFieldbusBaseT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }
        }



        //--- Types derived from TypePositionBaseT ------------------------------

        public class TypeLimitPositionT : TypePositionBaseT
        {
            /// <summary>
            /// TypeLimitPositionT has no DoInit override, so unlike TypePositionUnlimitedT it
            /// carries no range validator despite the similar name.
            /// </summary>
            public TypeLimitPositionT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                // DefaultSaveData
                this.DefaultSaveData = true;
            }
            public TypeLimitPositionT(TypeLimitPositionT source) : base(source)
            {
            }
            protected TypeLimitPositionT(TypeLimitPositionT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }
        }



        //--- Types derived from TypeVelocityBaseT ------------------------------

        public class TypeLimitVelocityT : TypeVelocityBaseT
        {
            /// <summary>
            /// Not to be confused with TypeVelocityLimitT below: this type adds no validator, while
            /// that one checks the application velocity limits.
            /// </summary>
            public TypeLimitVelocityT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                // DefaultSaveData
                this.DefaultSaveData = true;
            }
            public TypeLimitVelocityT(TypeLimitVelocityT source) : base(source)
            {
            }
            protected TypeLimitVelocityT(TypeLimitVelocityT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }
        }



        //--- Types derived from TypeAccelerationBaseT --------------------------

        public class TypeLimitAccelerationT : TypeAccelerationBaseT
        {
            /// <summary>
            /// Likewise distinct from TypeAccelerationLimitT: there is no DoInit override here, so
            /// there is no range check.
            /// </summary>
            public TypeLimitAccelerationT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                // DefaultSaveData
                this.DefaultSaveData = true;
            }
            public TypeLimitAccelerationT(TypeLimitAccelerationT source) : base(source)
            {
            }
            protected TypeLimitAccelerationT(TypeLimitAccelerationT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }
        }




        
        //--- abstract Types derived from Types in .jaltanix -------------------------

        public class TypePositionUnlimitedT : TypePositionBaseT
        {
            public TypePositionUnlimitedT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                // DefaultSaveData
                this.DefaultSaveData = true;
            }
            public TypePositionUnlimitedT(TypePositionUnlimitedT source) : base(source)
            {
            }
            protected TypePositionUnlimitedT(TypePositionUnlimitedT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Validators are attached here rather than in a constructor because they need the
            /// CalculatorFactory, which only DoInit receives. base.DoInit runs first, so the
            /// inherited initialisation is finished before the validator is added.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The expression bounds the value by the technical position minimum and maximum,
                // both inclusive, joined with &. Example: with Minimum -100 and Maximum 500, 250
                // and 500 pass, and 501 fails the second comparison. The third argument negates
                // Cmmx.Configuration.DeactivateValidator, so that condition is true only while the
                // flag is false.
                AddValidator(new Validator("this >= {Cmmx.Axis.Limits.Technical.Position.Minimum} & this <= {Cmmx.Axis.Limits.Technical.Position.Maximum}", "LimitTechnicalPosition", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
            }
        }
        public class TypePositionPositiveUnlimitedT : TypePositionBaseT
        {
            public TypePositionPositiveUnlimitedT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                // DefaultSaveData
                this.DefaultSaveData = true;
            }
            public TypePositionPositiveUnlimitedT(TypePositionPositiveUnlimitedT source) : base(source)
            {
            }
            protected TypePositionPositiveUnlimitedT(TypePositionPositiveUnlimitedT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Same ordering as TypePositionUnlimitedT.DoInit: base first, then one validator.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The lower bound is the literal 0 instead of the technical minimum, and the upper
                // bound is the technical maximum; both are inclusive. Example: with Maximum 300, 0
                // and 300 pass, while -0.1 and 300.1 fail.
                AddValidator(new Validator("this >= 0 & this <= {Cmmx.Axis.Limits.Technical.Position.Maximum}", "LimitTechnicalPositionPositive", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
            }
        }
        public class TypeMessagesPositionT : TypePositionBaseT
        {
            public TypeMessagesPositionT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                // DefaultSaveData
                this.DefaultSaveData = true;
            }
            public TypeMessagesPositionT(TypeMessagesPositionT source) : base(source)
            {
            }
            protected TypeMessagesPositionT(TypeMessagesPositionT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The upper bound uses < rather than <=, so the technical maximum itself is
                // rejected here, while TypePositionPositiveUnlimitedT accepts it. Example: with
                // Maximum 300, 299.9 passes and 300 fails; 0 still passes.
                AddValidator(new Validator("this >= 0 & this < {Cmmx.Axis.Limits.Technical.Position.Maximum}", "LimitMessagesPositionMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
            }
        }
        public class TypeVelocityUnlimitedT : TypeVelocityBaseT
        {
            public TypeVelocityUnlimitedT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                // DefaultSaveData
                this.DefaultSaveData = true;
            }
            public TypeVelocityUnlimitedT(TypeVelocityUnlimitedT source) : base(source)
            {
            }
            protected TypeVelocityUnlimitedT(TypeVelocityUnlimitedT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Inclusive check against the technical velocity minimum and maximum, using the
                // same DeactivateValidator condition as the position types.
                AddValidator(new Validator("this >= {Cmmx.Axis.Limits.Technical.Velocity.Minimum} & this <= {Cmmx.Axis.Limits.Technical.Velocity.Maximum}", "LimitTechnicalVelocity", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
            }
        }
        public class TypeAccelerationUnlimitedT : TypeAccelerationBaseT
        {
            public TypeAccelerationUnlimitedT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                // DefaultSaveData
                this.DefaultSaveData = true;
            }
            public TypeAccelerationUnlimitedT(TypeAccelerationUnlimitedT source) : base(source)
            {
            }
            protected TypeAccelerationUnlimitedT(TypeAccelerationUnlimitedT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Inclusive check against the technical acceleration limits. Example: with Minimum
                // 0 and Maximum 2000, 2000 passes and -1 fails.
                AddValidator(new Validator("this >= {Cmmx.Axis.Limits.Technical.Acceleration.Minimum} & this <= {Cmmx.Axis.Limits.Technical.Acceleration.Maximum}", "LimitTechnicalAcceleration", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
            }
        }
        /// <summary>
        /// There is no DoInit override, so TypeTimeUnlimitedT behaves like TypeTimeBaseT except for
        /// its type identity.
        /// </summary>
        public class TypeTimeUnlimitedT : TypeTimeBaseT
        {
            public TypeTimeUnlimitedT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                // DefaultSaveData
                this.DefaultSaveData = true;
            }
            public TypeTimeUnlimitedT(TypeTimeUnlimitedT source) : base(source)
            {
            }
            protected TypeTimeUnlimitedT(TypeTimeUnlimitedT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }
        }
        /// <summary>
        /// Same as the time pair: no DoInit override, so it adds nothing to TypeCurrentBaseT beyond
        /// its type.
        /// </summary>
        public class TypeCurrentUnlimitedT : TypeCurrentBaseT
        {
            public TypeCurrentUnlimitedT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                // DefaultSaveData
                this.DefaultSaveData = true;
            }
            public TypeCurrentUnlimitedT(TypeCurrentUnlimitedT source) : base(source)
            {
            }
            protected TypeCurrentUnlimitedT(TypeCurrentUnlimitedT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }
        }



        //--- Types derived from TypeVelocityBaseT ------------------------------

        public class TypeVelocityLimitT : TypeVelocityBaseT
        {
            public TypeVelocityLimitT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                // DefaultSaveData
                this.DefaultSaveData = true;
            }
            public TypeVelocityLimitT(TypeVelocityLimitT source) : base(source)
            {
            }
            protected TypeVelocityLimitT(TypeVelocityLimitT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Adds two validators, one per bound, both named LimitVelocityLimitMinMax. They read
            /// the application limits rather than the technical ones used by
            /// TypeVelocityUnlimitedT.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Lower bound only. Example: with Application Minimum 10 and Maximum 1000, a value
                // of 5 fails this check and passes the next one.
                AddValidator(new Validator("this >= {Cmmx.Axis.Limits.Application.Velocity.Minimum}", "LimitVelocityLimitMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
                // Upper bound only. With the same limits, 1200 passes the check above and fails
                // this one, while 10 and 1000 pass both.
                AddValidator(new Validator("this <= {Cmmx.Axis.Limits.Application.Velocity.Maximum}", "LimitVelocityLimitMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
            }
        }



        //--- Types derived from TypeAccelerationBaseT --------------------------

        public class TypeAccelerationLimitT : TypeAccelerationBaseT
        {
            public TypeAccelerationLimitT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                // DefaultSaveData
                this.DefaultSaveData = true;
            }
            public TypeAccelerationLimitT(TypeAccelerationLimitT source) : base(source)
            {
            }
            protected TypeAccelerationLimitT(TypeAccelerationLimitT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Same split as TypeVelocityLimitT: two validators share the name
            /// LimitAccelerationLimitMinMax and check against the application acceleration limits.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Inclusive lower bound; a value below the application minimum fails here whatever
                // the upper check gives.
                AddValidator(new Validator("this >= {Cmmx.Axis.Limits.Application.Acceleration.Minimum}", "LimitAccelerationLimitMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
                // Inclusive upper bound. Because the bounds are separate validators, a value can
                // fail one while passing the other.
                AddValidator(new Validator("this <= {Cmmx.Axis.Limits.Application.Acceleration.Maximum}", "LimitAccelerationLimitMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
            }
        }



        //--- Types derived from TypePositionBaseT ------------------------------

        public partial class TypePositionT : TypePositionBaseT
        {
            /// <summary>
            /// Passes name and factory to TypePositionBaseT and sets DefaultSaveData to true; no
            /// validator is attached in this class body.
            /// </summary>
            public TypePositionT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                // DefaultSaveData
                this.DefaultSaveData = true;
            }
            /// <summary>
            /// Copy constructor that forwards to TypePositionBaseT's public copy constructor
            /// without changing DefaultSaveData.
            /// </summary>
            public TypePositionT(TypePositionT source) : base(source)
            {
            }
        }

    }

}
