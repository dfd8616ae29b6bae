using System;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
    /// <summary>Type of the excm variables.</summary>
    public partial class EXCMVarsT : DrivesVarsT, IEXCMVarsT
    {
        /// <summary>Type of the gain variable with limits.</summary>
        public partial class TypeGainLimitedT : TypeGainT
        {
            /// <summary> Initializes a new instance of the <see cref="TypeGainLimitedT"/> class, by copying data from
            /// another object.  Includes (or excludes) contributions from initializer and nested
            /// objects. Initializes the new object into a dynamic state.</summary>
            /// <param name="source">              Source for the.</param>
            /// <param name="beginInit">           True to begin initialise.</param>
            /// <param name="excludeExpressions">  Source for the.</param>
            protected TypeGainLimitedT(TypeGainLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>When overridden in a derived class, performs initialization of variables and creation of variable references.</summary>
            /// <param name="calcFactory">The <see cref="CalculatorFactory"/>.</param>        
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Gain.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Gain.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & {CmmoBase.Data.Motor.Operation.OperationMode} == 0", true, calcFactory));
            }
        }

        /// <summary>Type of the can open node id variable.</summary>
        public class TypeCanOpenNodeIdT : IntVar
        {
            /// <summary> Initializes a new instance of the <see cref="TypeCanOpenNodeIdT"/> class</summary>
            /// <param name="name">Name for this <see cref="TypeCanOpenNodeIdT"/>. Must not be null or empty.</param>
            /// <param name="varFactory">The <see cref="VariantFactory"/>.</param>
            public TypeCanOpenNodeIdT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            /// <summary> Initializes a new instance of the <see cref="TypeCanOpenNodeIdT"/> class</summary>
            /// <param name="source">The <see cref="TypeCanOpenNodeIdT"/> to copy constructor.</param>
            public TypeCanOpenNodeIdT(TypeCanOpenNodeIdT source)
                : base(source)
            {
            }

            /// <summary> Initializes a new instance of the <see cref="TypeCanOpenNodeIdT"/> class, by copying data from
            /// another object.  Includes (or excludes) contributions from initializer and nested
            /// objects. Initializes the new object into a dynamic state.</summary>
            /// <param name="source">              Source for the.</param>
            /// <param name="beginInit">           True to begin initialise.</param>
            /// <param name="excludeExpressions">  Source for the.</param>
            protected TypeCanOpenNodeIdT(TypeCanOpenNodeIdT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        /// <summary>Type of the limited can open node id variable.</summary>
        public class TypeCanOpenNodeIdLimitedT : TypeCanOpenNodeIdT
        {
            /// <summary> Initializes a new instance of the <see cref="TypeCanOpenNodeIdLimitedT"/> class</summary>
            /// <param name="name">Name for this <see cref="TypeCanOpenNodeIdLimitedT"/>. Must not be null or empty.</param>
            /// <param name="varFactory">The <see cref="VariantFactory"/>.</param>
            public TypeCanOpenNodeIdLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary> Initializes a new instance of the <see cref="TypeCanOpenNodeIdLimitedT"/> class</summary>
            /// <param name="source">The <see cref="TypeCanOpenNodeIdLimitedT"/> to copy constructor.</param>
            public TypeCanOpenNodeIdLimitedT(TypeCanOpenNodeIdLimitedT source)
                : base(source)
            {
            }

            /// <summary> Initializes a new instance of the <see cref="TypeCanOpenNodeIdLimitedT"/> class, by copying data from
            /// another object.  Includes (or excludes) contributions from initializer and nested
            /// objects. Initializes the new object into a dynamic state.</summary>
            /// <param name="source">              Source for the.</param>
            /// <param name="beginInit">           True to begin initialise.</param>
            /// <param name="excludeExpressions">  Source for the.</param>
            protected TypeCanOpenNodeIdLimitedT(TypeCanOpenNodeIdLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>When overridden in a derived class, performs initialization of variables and creation of variable references.</summary>
            /// <param name="calcFactory">The <see cref="CalculatorFactory"/>.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.CanOpenNodeId.Minimum} & {this} <= {CmmoBase.Runtime.Limits.CanOpenNodeId.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }



        /// <summary>Type of the ip address variable.</summary>
        public class TypeIpAddressT : LongVar
        {
            /// <summary> Initializes a new instance of the <see cref="TypeIpAddressT"/> class</summary>
            /// <param name="name">Name for this <see cref="TypeIpAddressT"/>. Must not be null or empty.</param>
            /// <param name="varFactory">The <see cref="VariantFactory"/>.</param>
            public TypeIpAddressT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            /// <summary> Initializes a new instance of the <see cref="TypeIpAddressT"/> class</summary>
            /// <param name="source">The <see cref="TypeIpAddressT"/> to copy constructor.</param>
            public TypeIpAddressT(TypeIpAddressT source)
                : base(source)
            {
            }

            /// <summary> Initializes a new instance of the <see cref="TypeIpAddressT"/> class, by copying data from
            /// another object.  Includes (or excludes) contributions from initializer and nested
            /// objects. Initializes the new object into a dynamic state.</summary>
            /// <param name="source">              Source for the.</param>
            /// <param name="beginInit">           True to begin initialise.</param>
            /// <param name="excludeExpressions">  Source for the.</param>
            protected TypeIpAddressT(TypeIpAddressT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        /// <summary>Type of the limited network port variable.</summary>
        public class TypeNetworkPortT : IntVar
        {
            /// <summary> Initializes a new instance of the <see cref="TypeNetworkPortT"/> class</summary>
            /// <param name="name">Name for this <see cref="TypeNetworkPortT"/>. Must not be null or empty.</param>
            /// <param name="varFactory">The <see cref="VariantFactory"/>.</param>
            public TypeNetworkPortT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                SetValue("49700", null);
            }

            /// <summary> Initializes a new instance of the <see cref="TypeNetworkPortT"/> class</summary>
            /// <param name="source">The <see cref="TypeNetworkPortT"/> to copy constructor.</param>
            public TypeNetworkPortT(TypeNetworkPortT source)
                : base(source)
            {
            }

            /// <summary> Initializes a new instance of the <see cref="TypeNetworkPortT"/> class, by copying data from
            /// another object.  Includes (or excludes) contributions from initializer and nested
            /// objects. Initializes the new object into a dynamic state.</summary>
            /// <param name="source">              Source for the.</param>
            /// <param name="beginInit">           True to begin initialise.</param>
            /// <param name="excludeExpressions">  Source for the.</param>
            protected TypeNetworkPortT(TypeNetworkPortT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        /// <summary>Type of the network port limited variable.</summary>
        public class TypeNetworkPortLimitedT : TypeNetworkPortT
        {
            /// <summary> Initializes a new instance of the <see cref="TypeNetworkPortLimitedT"/> class</summary>
            /// <param name="name">Name for this <see cref="TypeNetworkPortLimitedT"/>. Must not be null or empty.</param>
            /// <param name="varFactory">The <see cref="VariantFactory"/>.</param>
            public TypeNetworkPortLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary> Initializes a new instance of the <see cref="TypeNetworkPortLimitedT"/> class</summary>
            /// <param name="source">The <see cref="TypeNetworkPortLimitedT"/> to copy constructor.</param>
            public TypeNetworkPortLimitedT(TypeNetworkPortLimitedT source)
                : base(source)
            {
            }

            /// <summary> Initializes a new instance of the <see cref="TypeNetworkPortLimitedT"/> class, by copying data from
            /// another object.  Includes (or excludes) contributions from initializer and nested
            /// objects. Initializes the new object into a dynamic state.</summary>
            /// <param name="source">              Source for the.</param>
            /// <param name="beginInit">           True to begin initialise.</param>
            /// <param name="excludeExpressions">  Source for the.</param>
            protected TypeNetworkPortLimitedT(TypeNetworkPortLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>When overridden in a derived class, performs initialization of variables and creation of variable references.</summary>
            /// <param name="calcFactory">The <see cref="CalculatorFactory"/>.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.NetworkPort.Minimum} & {this} <= {CmmoBase.Runtime.Limits.NetworkPort.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        /// <summary>Type of the limited connection timeout variable.</summary>
        public class TypeConnectionTimeoutT : IntVar
        {
            /// <summary> Initializes a new instance of the <see cref="TypeConnectionTimeoutT"/> class</summary>
            /// <param name="name">Name for this <see cref="TypeConnectionTimeoutT"/>. Must not be null or empty.</param>
            /// <param name="varFactory">The <see cref="VariantFactory"/>.</param>
            public TypeConnectionTimeoutT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                SetValue("1000", null);
            }

            /// <summary> Initializes a new instance of the <see cref="TypeConnectionTimeoutT"/> class</summary>
            /// <param name="source">The <see cref="TypeConnectionTimeoutT"/> to copy constructor.</param>
            public TypeConnectionTimeoutT(TypeConnectionTimeoutT source)
                : base(source)
            {
            }

            /// <summary> Initializes a new instance of the <see cref="TypeConnectionTimeoutT"/> class, by copying data from
            /// another object.  Includes (or excludes) contributions from initializer and nested
            /// objects. Initializes the new object into a dynamic state.</summary>
            /// <param name="source">              Source for the.</param>
            /// <param name="beginInit">           True to begin initialise.</param>
            /// <param name="excludeExpressions">  Source for the.</param>
            protected TypeConnectionTimeoutT(TypeConnectionTimeoutT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        /// <summary>Type of the limited connection timeout variable.</summary>
        public class TypeConnectionTimeoutLimitedT : TypeConnectionTimeoutT
        {
            /// <summary> Initializes a new instance of the <see cref="TypeConnectionTimeoutLimitedT"/> class</summary>
            /// <param name="name">Name for this <see cref="TypeConnectionTimeoutLimitedT"/>. Must not be null or empty.</param>
            /// <param name="varFactory">The <see cref="VariantFactory"/>.</param>
            public TypeConnectionTimeoutLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary> Initializes a new instance of the <see cref="TypeConnectionTimeoutLimitedT"/> class</summary>
            /// <param name="source">The <see cref="TypeConnectionTimeoutLimitedT"/> to copy constructor.</param>
            public TypeConnectionTimeoutLimitedT(TypeConnectionTimeoutLimitedT source)
                : base(source)
            {
            }

            /// <summary> Initializes a new instance of the <see cref="TypeConnectionTimeoutLimitedT"/> class, by copying data from
            /// another object.  Includes (or excludes) contributions from initializer and nested
            /// objects. Initializes the new object into a dynamic state.</summary>
            /// <param name="source">              Source for the.</param>
            /// <param name="beginInit">           True to begin initialise.</param>
            /// <param name="excludeExpressions">  Source for the.</param>
            protected TypeConnectionTimeoutLimitedT(TypeConnectionTimeoutLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>When overridden in a derived class, performs initialization of variables and creation of variable references.</summary>
            /// <param name="calcFactory">The <see cref="CalculatorFactory"/>.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.ConnectionTimeout.Minimum} & {this} <= {CmmoBase.Runtime.Limits.ConnectionTimeout.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        /// <summary>Type of the following set variable.</summary>
        public class TypeFollowingSetT : IntVar
        {
            /// <summary> Initializes a new instance of the <see cref="TypeFollowingSetT"/> class</summary>
            /// <param name="name">Name for this <see cref="TypeFollowingSetT"/>. Must not be null or empty.</param>
            /// <param name="varFactory">The <see cref="VariantFactory"/>.</param>
            public TypeFollowingSetT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            /// <summary> Initializes a new instance of the <see cref="TypeFollowingSetT"/> class</summary>
            /// <param name="source">The <see cref="TypeFollowingSetT"/> to copy constructor.</param>
            public TypeFollowingSetT(TypeFollowingSetT source)
                : base(source)
            {
            }

            /// <summary> Initializes a new instance of the <see cref="TypeFollowingSetT"/> class, by copying data from
            /// another object.  Includes (or excludes) contributions from initializer and nested
            /// objects. Initializes the new object into a dynamic state.</summary>
            /// <param name="source">              Source for the.</param>
            /// <param name="beginInit">           True to begin initialise.</param>
            /// <param name="excludeExpressions">  Source for the.</param>
            protected TypeFollowingSetT(TypeFollowingSetT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        /// <summary>Type of the following set limited variable.</summary>
        public class TypeFollowingSetLimitedT : TypeFollowingSetT
        {
            /// <summary> Initializes a new instance of the <see cref="TypeFollowingSetLimitedT"/> class</summary>
            /// <param name="name">Name for this <see cref="TypeFollowingSetLimitedT"/>. Must not be null or empty.</param>
            /// <param name="varFactory">The <see cref="VariantFactory"/>.</param>
            public TypeFollowingSetLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary> Initializes a new instance of the <see cref="TypeFollowingSetLimitedT"/> class</summary>
            /// <param name="source">The <see cref="TypeFollowingSetLimitedT"/> to copy constructor.</param>
            public TypeFollowingSetLimitedT(TypeFollowingSetLimitedT source)
                : base(source)
            {
            }

            /// <summary> Initializes a new instance of the <see cref="TypeFollowingSetLimitedT"/> class, by copying data from
            /// another object.  Includes (or excludes) contributions from initializer and nested
            /// objects. Initializes the new object into a dynamic state.</summary>
            /// <param name="source">              Source for the.</param>
            /// <param name="beginInit">           True to begin initialise.</param>
            /// <param name="excludeExpressions">  Source for the.</param>
            protected TypeFollowingSetLimitedT(TypeFollowingSetLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>When overridden in a derived class, performs initialization of variables and creation of variable references.</summary>
            /// <param name="calcFactory">The <see cref="CalculatorFactory"/>.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.FollowingSet.Minimum} & {this} <= {CmmoBase.Runtime.Limits.FollowingSet.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & {parent.parent.Visible}", true, calcFactory));
            }
        }


        /// <summary>Type of the record number variable.</summary>
        public class TypeRecordNumberT : IntVar
        {
            /// <summary> Initializes a new instance of the <see cref="TypeRecordNumberT"/> class</summary>
            /// <param name="name">Name for this <see cref="TypeRecordNumberT"/>. Must not be null or empty.</param>
            /// <param name="varFactory">The <see cref="VariantFactory"/>.</param>
            public TypeRecordNumberT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            /// <summary> Initializes a new instance of the <see cref="TypeRecordNumberT"/> class</summary>
            /// <param name="source">The <see cref="TypeRecordNumberT"/> to copy constructor.</param>
            public TypeRecordNumberT(TypeRecordNumberT source)
                : base(source)
            {
            }

            /// <summary> Initializes a new instance of the <see cref="TypeRecordNumberT"/> class, by copying data from
            /// another object.  Includes (or excludes) contributions from initializer and nested
            /// objects. Initializes the new object into a dynamic state.</summary>
            /// <param name="source">              Source for the.</param>
            /// <param name="beginInit">           True to begin initialise.</param>
            /// <param name="excludeExpressions">  Source for the.</param>
            protected TypeRecordNumberT(TypeRecordNumberT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        /// <summary>Type of the record number limited variable.</summary>
        public class TypeRecordNumberLimitedT : TypeRecordNumberT
        {
            /// <summary> Initializes a new instance of the <see cref="TypeRecordNumberLimitedT"/> class</summary>
            /// <param name="name">Name for this <see cref="TypeRecordNumberLimitedT"/>. Must not be null or empty.</param>
            /// <param name="varFactory">The <see cref="VariantFactory"/>.</param>
            public TypeRecordNumberLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary> Initializes a new instance of the <see cref="TypeRecordNumberLimitedT"/> class</summary>
            /// <param name="source">The <see cref="TypeRecordNumberLimitedT"/> to copy constructor.</param>
            public TypeRecordNumberLimitedT(TypeRecordNumberLimitedT source)
                : base(source)
            {
            }

            /// <summary> Initializes a new instance of the <see cref="TypeRecordNumberLimitedT"/> class, by copying data from
            /// another object.  Includes (or excludes) contributions from initializer and nested
            /// objects. Initializes the new object into a dynamic state.</summary>
            /// <param name="source">              Source for the.</param>
            /// <param name="beginInit">           True to begin initialise.</param>
            /// <param name="excludeExpressions">  Source for the.</param>
            protected TypeRecordNumberLimitedT(TypeRecordNumberLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>When overridden in a derived class, performs initialization of variables and creation of variable references.</summary>
            /// <param name="calcFactory">The <see cref="CalculatorFactory"/>.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.TypeRecordNumber.Minimum} & {this} <= {CmmoBase.Runtime.Limits.TypeRecordNumber.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & {parent.parent.Visible}", true, calcFactory));
            }
        }

        /// <summary>Type of the feed constant variable.</summary>
        public class TypeFeedConstantT : DoubleVar
        {
            /// <summary> Initializes a new instance of the <see cref="TypeFeedConstantT"/> class</summary>
            /// <param name="name">Name for this <see cref="TypeFeedConstantT"/>. Must not be null or empty.</param>
            /// <param name="varFactory">The <see cref="VariantFactory"/>.</param>
            public TypeFeedConstantT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            /// <summary> Initializes a new instance of the <see cref="TypeFeedConstantT"/> class</summary>
            /// <param name="source">The <see cref="TypeFeedConstantT"/> to copy constructor.</param>
            public TypeFeedConstantT(TypeFeedConstantT source)
                : base(source)
            {
            }

            /// <summary> Initializes a new instance of the <see cref="TypeFeedConstantT"/> class, by copying data from
            /// another object.  Includes (or excludes) contributions from initializer and nested
            /// objects. Initializes the new object into a dynamic state.</summary>
            /// <param name="source">              Source for the.</param>
            /// <param name="beginInit">           True to begin initialise.</param>
            /// <param name="excludeExpressions">  Source for the.</param>
            protected TypeFeedConstantT(TypeFeedConstantT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        /// <summary>Type of the feed constant limited variable.</summary>
        public class TypeFeedConstantLimitedT : TypeFeedConstantT
        {
            /// <summary> Initializes a new instance of the <see cref="TypeFeedConstantLimitedT"/> class</summary>
            /// <param name="name">Name for this <see cref="TypeFeedConstantLimitedT"/>. Must not be null or empty.</param>
            /// <param name="varFactory">The <see cref="VariantFactory"/>.</param>
            public TypeFeedConstantLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary> Initializes a new instance of the <see cref="TypeFeedConstantLimitedT"/> class</summary>
            /// <param name="source">The <see cref="TypeFeedConstantLimitedT"/> to copy constructor.</param>
            public TypeFeedConstantLimitedT(TypeFeedConstantLimitedT source)
                : base(source)
            {
            }

            /// <summary> Initializes a new instance of the <see cref="TypeFeedConstantLimitedT"/> class, by copying data from
            /// another object.  Includes (or excludes) contributions from initializer and nested
            /// objects. Initializes the new object into a dynamic state.</summary>
            /// <param name="source">              Source for the.</param>
            /// <param name="beginInit">           True to begin initialise.</param>
            /// <param name="excludeExpressions">  Source for the.</param>
            protected TypeFeedConstantLimitedT(TypeFeedConstantLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>When overridden in a derived class, performs initialization of variables and creation of variable references.</summary>
            /// <param name="calcFactory">The <see cref="CalculatorFactory"/>.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.FeedConstant.Technical.Minimum} & {this} <= {CmmoBase.Runtime.Limits.FeedConstant.Technical.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & {CmmoBase.Data.Configuration.Axis.Linear}", true, calcFactory));
            }
        }

        /// <summary>Type of the feed constant measured limited variable.</summary>
        public class TypeFeedConstantMeasuredLimitedT : TypeFeedConstantT
        {
            /// <summary> Initializes a new instance of the <see cref="TypeFeedConstantMeasuredLimitedT"/> class</summary>
            /// <param name="name">Name for this <see cref="TypeFeedConstantMeasuredLimitedT"/>. Must not be null or empty.</param>
            /// <param name="varFactory">The <see cref="VariantFactory"/>.</param>
            public TypeFeedConstantMeasuredLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary> Initializes a new instance of the <see cref="TypeFeedConstantMeasuredLimitedT"/> class</summary>
            /// <param name="source">The <see cref="TypeFeedConstantMeasuredLimitedT"/> to copy constructor.</param>
            public TypeFeedConstantMeasuredLimitedT(TypeFeedConstantMeasuredLimitedT source)
                : base(source)
            {
            }

            /// <summary> Initializes a new instance of the <see cref="TypeFeedConstantMeasuredLimitedT"/> class, by copying data from
            /// another object.  Includes (or excludes) contributions from initializer and nested
            /// objects. Initializes the new object into a dynamic state.</summary>
            /// <param name="source">              Source for the.</param>
            /// <param name="beginInit">           True to begin initialise.</param>
            /// <param name="excludeExpressions">  Source for the.</param>
            protected TypeFeedConstantMeasuredLimitedT(TypeFeedConstantMeasuredLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>When overridden in a derived class, performs initialization of variables and creation of variable references.</summary>
            /// <param name="calcFactory">The <see cref="CalculatorFactory"/>.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.FeedConstant.Measured.Minimum} & {this} <= {CmmoBase.Runtime.Limits.FeedConstant.Measured.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        /// <summary>Type of the inductance variable.</summary>
        public class TypeInductanceT : DoubleVar
        {
            /// <summary> Initializes a new instance of the <see cref="TypeInductanceT"/> class</summary>
            /// <param name="name">Name for this <see cref="TypeInductanceT"/>. Must not be null or empty.</param>
            /// <param name="varFactory">The <see cref="VariantFactory"/>.</param>
            public TypeInductanceT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            /// <summary> Initializes a new instance of the <see cref="TypeInductanceT"/> class</summary>
            /// <param name="source">The <see cref="TypeInductanceT"/> to copy constructor.</param>
            public TypeInductanceT(TypeInductanceT source)
                : base(source)
            {
            }

            /// <summary> Initializes a new instance of the <see cref="TypeInductanceT"/> class, by copying data from
            /// another object.  Includes (or excludes) contributions from initializer and nested
            /// objects. Initializes the new object into a dynamic state.</summary>
            /// <param name="source">              Source for the.</param>
            /// <param name="beginInit">           True to begin initialise.</param>
            /// <param name="excludeExpressions">  Source for the.</param>
            protected TypeInductanceT(TypeInductanceT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        /// <summary>Type of the resistance variable.</summary>
        public class TypeResistanceT : DoubleVar
        {
            /// <summary> Initializes a new instance of the <see cref="TypeResistanceT"/> class</summary>
            /// <param name="name">Name for this <see cref="TypeResistanceT"/>. Must not be null or empty.</param>
            /// <param name="varFactory">The <see cref="VariantFactory"/>.</param>
            public TypeResistanceT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            /// <summary> Initializes a new instance of the <see cref="TypeResistanceT"/> class</summary>
            /// <param name="source">The <see cref="TypeResistanceT"/> to copy constructor.</param>
            public TypeResistanceT(TypeResistanceT source)
                : base(source)
            {
            }

            /// <summary> Initializes a new instance of the <see cref="TypeResistanceT"/> class, by copying data from
            /// another object.  Includes (or excludes) contributions from initializer and nested
            /// objects. Initializes the new object into a dynamic state.</summary>
            /// <param name="source">              Source for the.</param>
            /// <param name="beginInit">           True to begin initialise.</param>
            /// <param name="excludeExpressions">  Source for the.</param>
            protected TypeResistanceT(TypeResistanceT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        /// <summary>Type of the error variable.</summary>
        public class TypeErrorT : IntVar
        {
            /// <summary> Initializes a new instance of the <see cref="TypeErrorT"/> class</summary>
            /// <param name="name">Name for this <see cref="TypeErrorT"/>. Must not be null or empty.</param>
            /// <param name="varFactory">The <see cref="VariantFactory"/>.</param>
            public TypeErrorT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            /// <summary> Initializes a new instance of the <see cref="TypeErrorT"/> class</summary>
            /// <param name="source">The <see cref="TypeErrorT"/> to copy constructor.</param>
            public TypeErrorT(TypeErrorT source)
                : base(source)
            {
            }

            /// <summary> Initializes a new instance of the <see cref="TypeErrorT"/> class, by copying data from
            /// another object.  Includes (or excludes) contributions from initializer and nested
            /// objects. Initializes the new object into a dynamic state.</summary>
            /// <param name="source">              Source for the.</param>
            /// <param name="beginInit">           True to begin initialise.</param>
            /// <param name="excludeExpressions">  Source for the.</param>
            protected TypeErrorT(TypeErrorT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        /// <summary>Type of the error limited variable.</summary>
        public class TypeErrorLimitedT : TypeErrorT
        {
            /// <summary> Initializes a new instance of the <see cref="TypeErrorLimitedT"/> class</summary>
            /// <param name="name">Name for this <see cref="TypeErrorLimitedT"/>. Must not be null or empty.</param>
            /// <param name="varFactory">The <see cref="VariantFactory"/>.</param>
            public TypeErrorLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary> Initializes a new instance of the <see cref="TypeErrorLimitedT"/> class</summary>
            /// <param name="source">The <see cref="TypeErrorLimitedT"/> to copy constructor.</param>
            public TypeErrorLimitedT(TypeErrorLimitedT source)
                : base(source)
            {
            }

            /// <summary> Initializes a new instance of the <see cref="TypeErrorLimitedT"/> class, by copying data from
            /// another object.  Includes (or excludes) contributions from initializer and nested
            /// objects. Initializes the new object into a dynamic state.</summary>
            /// <param name="source">              Source for the.</param>
            /// <param name="beginInit">           True to begin initialise.</param>
            /// <param name="excludeExpressions">  Source for the.</param>
            protected TypeErrorLimitedT(TypeErrorLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>When overridden in a derived class, performs initialization of variables and creation of variable references.</summary>
            /// <param name="calcFactory">The <see cref="CalculatorFactory"/>.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.WarningError.Minimum} & {this} <= {CmmoBase.Runtime.Limits.WarningError.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        /// <summary>Type of the i2t level variable.</summary>
        public class TypeI2TLevelT : DoubleVar
        {
            /// <summary> Initializes a new instance of the <see cref="TypeI2TLevelT"/> class</summary>
            /// <param name="name">Name for this <see cref="TypeI2TLevelT"/>. Must not be null or empty.</param>
            /// <param name="varFactory">The <see cref="VariantFactory"/>.</param>
            public TypeI2TLevelT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            /// <summary> Initializes a new instance of the <see cref="TypeI2TLevelT"/> class</summary>
            /// <param name="source">The <see cref="TypeI2TLevelT"/> to copy constructor.</param>
            public TypeI2TLevelT(TypeI2TLevelT source)
                : base(source)
            {
            }

            /// <summary> Initializes a new instance of the <see cref="TypeI2TLevelT"/> class, by copying data from
            /// another object.  Includes (or excludes) contributions from initializer and nested
            /// objects. Initializes the new object into a dynamic state.</summary>
            /// <param name="source">              Source for the.</param>
            /// <param name="beginInit">           True to begin initialise.</param>
            /// <param name="excludeExpressions">  Source for the.</param>
            protected TypeI2TLevelT(TypeI2TLevelT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        /// <summary>Type of the limited i2t level variable.</summary>
        public class TypeI2TLevelLimitedT : TypeI2TLevelT
        {
            /// <summary> Initializes a new instance of the <see cref="TypeI2TLevelLimitedT"/> class</summary>
            /// <param name="name">Name for this <see cref="TypeI2TLevelLimitedT"/>. Must not be null or empty.</param>
            /// <param name="varFactory">The <see cref="VariantFactory"/>.</param>
            public TypeI2TLevelLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary> Initializes a new instance of the <see cref="TypeI2TLevelLimitedT"/> class</summary>
            /// <param name="source">The <see cref="TypeI2TLevelLimitedT"/> to copy constructor.</param>
            public TypeI2TLevelLimitedT(TypeI2TLevelLimitedT source)
                : base(source)
            {
            }

            /// <summary> Initializes a new instance of the <see cref="TypeI2TLevelLimitedT"/> class, by copying data from
            /// another object.  Includes (or excludes) contributions from initializer and nested
            /// objects. Initializes the new object into a dynamic state.</summary>
            /// <param name="source">              Source for the.</param>
            /// <param name="beginInit">           True to begin initialise.</param>
            /// <param name="excludeExpressions">  Source for the.</param>
            protected TypeI2TLevelLimitedT(TypeI2TLevelLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>When overridden in a derived class, performs initialization of variables and creation of variable references.</summary>
            /// <param name="calcFactory">The <see cref="CalculatorFactory"/>.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.I2TLevel.Minimum} & {this} <= {CmmoBase.Runtime.Limits.I2TLevel.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        /// <summary>Type of the torque feed forward variable.</summary>
        public class TypeTorqueFeedForwardT : DoubleVar
        {
            /// <summary> Initializes a new instance of the <see cref="TypeTorqueFeedForwardT"/> class</summary>
            /// <param name="name">Name for this <see cref="TypeTorqueFeedForwardT"/>. Must not be null or empty.</param>
            /// <param name="varFactory">The <see cref="VariantFactory"/>.</param>
            public TypeTorqueFeedForwardT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            /// <summary> Initializes a new instance of the <see cref="TypeTorqueFeedForwardT"/> class</summary>
            /// <param name="source">The <see cref="TypeTorqueFeedForwardT"/> to copy constructor.</param>
            public TypeTorqueFeedForwardT(TypeTorqueFeedForwardT source)
                : base(source)
            {
            }

            /// <summary> Initializes a new instance of the <see cref="TypeTorqueFeedForwardT"/> class, by copying data from
            /// another object.  Includes (or excludes) contributions from initializer and nested
            /// objects. Initializes the new object into a dynamic state.</summary>
            /// <param name="source">              Source for the.</param>
            /// <param name="beginInit">           True to begin initialise.</param>
            /// <param name="excludeExpressions">  Source for the.</param>
            protected TypeTorqueFeedForwardT(TypeTorqueFeedForwardT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        /// <summary>Type of the torque feed forward limited variable.</summary>
        public class TypeTorqueFeedForwardLimitedT : TypeTorqueFeedForwardT
        {
            /// <summary> Initializes a new instance of the <see cref="TypeTorqueFeedForwardLimitedT"/> class</summary>
            /// <param name="name">Name for this <see cref="TypeTorqueFeedForwardLimitedT"/>. Must not be null or empty.</param>
            /// <param name="varFactory">The <see cref="VariantFactory"/>.</param>
            public TypeTorqueFeedForwardLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary> Initializes a new instance of the <see cref="TypeTorqueFeedForwardLimitedT"/> class</summary>
            /// <param name="source">The <see cref="TypeTorqueFeedForwardLimitedT"/> to copy constructor.</param>
            public TypeTorqueFeedForwardLimitedT(TypeTorqueFeedForwardLimitedT source)
                : base(source)
            {
            }

            /// <summary> Initializes a new instance of the <see cref="TypeTorqueFeedForwardLimitedT"/> class, by copying data from
            /// another object.  Includes (or excludes) contributions from initializer and nested
            /// objects. Initializes the new object into a dynamic state.</summary>
            /// <param name="source">              Source for the.</param>
            /// <param name="beginInit">           True to begin initialise.</param>
            /// <param name="excludeExpressions">  Source for the.</param>
            protected TypeTorqueFeedForwardLimitedT(TypeTorqueFeedForwardLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>When overridden in a derived class, performs initialization of variables and creation of variable references.</summary>
            /// <param name="calcFactory">The <see cref="CalculatorFactory"/>.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.TorqueFeedForward.Minimum} & {this} <= {CmmoBase.Runtime.Limits.TorqueFeedForward.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        /// <summary>Limited version of a TypeTorqueFeedForwardT.</summary>
        /// <remarks>Just diffrs in visibility condition.</remarks>
        ///-------------------------------------------------------------------------------------------------
        public class TypeTorqueFeedForwardRecordLimitedT : TypeTorqueFeedForwardT
        {
            /// <summary> Initializes a new instance of the <see cref="TypeTorqueFeedForwardRecordLimitedT"/> class</summary>
            /// <param name="name">Name for this <see cref="TypeTorqueFeedForwardRecordLimitedT"/>. Must not be null or empty.</param>
            /// <param name="varFactory">The <see cref="VariantFactory"/>.</param>
            public TypeTorqueFeedForwardRecordLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary> Initializes a new instance of the <see cref="TypeTorqueFeedForwardRecordLimitedT"/> class</summary>
            /// <param name="source">The <see cref="TypeTorqueFeedForwardRecordLimitedT"/> to copy constructor.</param>
            public TypeTorqueFeedForwardRecordLimitedT(TypeTorqueFeedForwardRecordLimitedT source)
                : base(source)
            {
            }

            /// <summary> Initializes a new instance of the <see cref="TypeTorqueFeedForwardRecordLimitedT"/> class, by copying data from
            /// another object.  Includes (or excludes) contributions from initializer and nested
            /// objects. Initializes the new object into a dynamic state.</summary>
            /// <param name="source">              Source for the.</param>
            /// <param name="beginInit">           True to begin initialise.</param>
            /// <param name="excludeExpressions">  Source for the.</param>
            protected TypeTorqueFeedForwardRecordLimitedT(TypeTorqueFeedForwardRecordLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>When overridden in a derived class, performs initialization of variables and creation of variable references.</summary>
            /// <param name="calcFactory">The <see cref="CalculatorFactory"/>.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.TorqueFeedForward.Minimum} & {this} <= {CmmoBase.Runtime.Limits.TorqueFeedForward.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & {parent.parent.Visible}", true, calcFactory));
            }
        }

        /// <summary>Type of the gear ratio variable.</summary>
        public class GearRatioT : GenBaseComplexVar, IGearRatioT
        {
            /// <summary>Numerator for the gear ratio</summary>
            private LongVar numerator;
            /// <summary>Denominator for the gear ratio</summary>
            private LongVar denominator;

            /// <summary> Initializes a new instance of the <see cref="GearRatioT"/> class</summary>
            /// <param name="name">Name for this <see cref="GearRatioT"/>. Must not be null or empty.</param>
            /// <param name="varFactory">The <see cref="VariantFactory"/>.</param>
            public GearRatioT(string name, VariantFactory varFactory) : base(name)
            {
                DefaultSaveData = true;
                names.Add("IGearRatioT");
                this.Add(numerator = new LongVar("Numerator"));
                this.Add(denominator = new LongVar("Denominator"));
                denominator.DefaultSaveData = true;
                denominator.SetValue("1", null);

                numerator.DefaultSaveData = true;
                numerator.SetValue("1", null);

                Fixed = true;
            }

            /// <summary> Initializes a new instance of the <see cref="GearRatioT"/> class</summary>
            /// <param name="source">The <see cref="GearRatioT"/> to copy constructor.</param>
            public GearRatioT(GearRatioT source) : base(source)
            {
                SetFields();
            }

            /// <summary> Initializes a new instance of the <see cref="GearRatioT"/> class, by copying data from
            /// another object.  Includes (or excludes) contributions from initializer and nested
            /// objects. Initializes the new object into a dynamic state.</summary>
            /// <param name="source">              Source for the.</param>
            /// <param name="beginInit">           True to begin initialise.</param>
            /// <param name="excludeExpressions">  Source for the.</param>
            protected GearRatioT(GearRatioT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }

            /// <summary>Performs initialization of variables and creation of variable references.</summary>
            /// <param name="calcFactory">The <see cref="CalculatorFactory"/>.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
            }

            /// <summary>Sets the fields.</summary>
            private void SetFields()
            {
                numerator = (LongVar)Members["Numerator"];
                denominator = (LongVar)Members["Denominator"];
            }
            LongVar IGearRatioT.Numerator { get { return numerator; } }

            LongVar IGearRatioT.Denominator { get { return denominator; } }
            GearRatioT IGearRatioT.GetVar() { return this; }
        }

        /// <summary>Type of the decimal places definition variable.</summary>
        public class DecimalPlacesDefinitionT : GenBaseComplexVar, IDecimalPlacesDefinitionT
        {            
            /// <summary>decimal places</summary>
            private IntVar decimalPlaces;
            private IntVar _default;

            /// <summary> Initializes a new instance of the <see cref="DecimalPlacesDefinitionT"/> class</summary>
            /// <param name="name">Name for this <see cref="DecimalPlacesDefinitionT"/>. Must not be null or empty.</param>
            /// <param name="varFactory">The <see cref="VariantFactory"/>.</param>
            public DecimalPlacesDefinitionT(string name, VariantFactory varFactory) : base(name)
            {
                DefaultSaveData = true;
                names.Add("IDecimalPlacesDefinitionT");
                this.Add(decimalPlaces = new IntVar("DecimalPlaces"));
                this.Add(_default = new IntVar("Default"));
                _default.DefaultSaveData = true;
                decimalPlaces.DefaultSaveData = true;
                Fixed = true;
            }

            /// <summary> Initializes a new instance of the <see cref="DecimalPlacesDefinitionT"/> class</summary>
            /// <param name="source">The <see cref="DecimalPlacesDefinitionT"/> to copy constructor.</param>
            public DecimalPlacesDefinitionT(DecimalPlacesDefinitionT source) : base(source)
            {
                SetFields();
            }

            /// <summary> Initializes a new instance of the <see cref="DecimalPlacesDefinitionT"/> class, by copying data from
            /// another object.  Includes (or excludes) contributions from initializer and nested
            /// objects. Initializes the new object into a dynamic state.</summary>
            /// <param name="source">              Source for the.</param>
            /// <param name="beginInit">           True to begin initialise.</param>
            /// <param name="excludeExpressions">  Source for the.</param>
            protected DecimalPlacesDefinitionT(DecimalPlacesDefinitionT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }

            /// <summary>When overridden in a derived class, performs initialization of variables and creation of variable references.</summary>
            /// <param name="calcFactory">The <see cref="CalculatorFactory"/>.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
            }

            /// <summary> Sets the fields.</summary>
            private void SetFields()
            {
                decimalPlaces = (IntVar)Members["DecimalPlaces"];
                _default = (IntVar)Members["Default"];
            }

            IntVar IDecimalPlacesDefinitionT.DecimalPlaces { get { return decimalPlaces; } }
            IntVar IDecimalPlacesDefinitionT.Default { get { return _default; } }
            DecimalPlacesDefinitionT IDecimalPlacesDefinitionT.GetVar() { return this; }
        }

        /// <summary>Type of the decimal places definitions variable.</summary>
        public class DecimalPlacesDefinitionsT : GenBaseComplexVar, IDecimalPlacesDefinitionsT
        {
            /// <summary>position</summary>
            private DecimalPlacesDefinitionT position;
            /// <summary>velocity</summary>
            private DecimalPlacesDefinitionT velocity;
            /// <summary>acceleration</summary>
            private DecimalPlacesDefinitionT acceleration;
            
            /// <summary> Initializes a new instance of the <see cref="DecimalPlacesDefinitionsT"/> class</summary>
            /// <param name="name">Name for this <see cref="DecimalPlacesDefinitionsT"/>. Must not be null or empty.</param>
            /// <param name="varFactory">The <see cref="VariantFactory"/>.</param>
            public DecimalPlacesDefinitionsT(string name, VariantFactory varFactory) : base(name)
            {
                DefaultSaveData = true;
                names.Add("IDecimalPlacesDefinitionsT");
                this.Add(position = new DecimalPlacesDefinitionT("Position", varFactory));
                this.Add(velocity = new DecimalPlacesDefinitionT("Velocity", varFactory));
                this.Add(acceleration = new DecimalPlacesDefinitionT("Acceleration", varFactory));
                Fixed = true;
            }

            /// <summary> Initializes a new instance of the <see cref="DecimalPlacesDefinitionsT"/> class</summary>
            /// <param name="source">The <see cref="DecimalPlacesDefinitionsT"/> to copy constructor.</param>
            public DecimalPlacesDefinitionsT(DecimalPlacesDefinitionsT source) : base(source)
            {
                SetFields();
            }

            /// <summary> Initializes a new instance of the <see cref="DecimalPlacesDefinitionsT"/> class, by copying data from
            /// another object.  Includes (or excludes) contributions from initializer and nested
            /// objects. Initializes the new object into a dynamic state.</summary>
            /// <param name="source">              Source for the.</param>
            /// <param name="beginInit">           True to begin initialise.</param>
            /// <param name="excludeExpressions">  Source for the.</param>
            protected DecimalPlacesDefinitionsT(DecimalPlacesDefinitionsT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }

            /// <summary> Sets the fields.</summary>
            private void SetFields()
            {
                position = (DecimalPlacesDefinitionT)Members["Position"];
                velocity = (DecimalPlacesDefinitionT)Members["Velocity"];
                acceleration = (DecimalPlacesDefinitionT)Members["Acceleration"];
            }

            IDecimalPlacesDefinitionT IDecimalPlacesDefinitionsT.Position { get { return position; } }
            IDecimalPlacesDefinitionT IDecimalPlacesDefinitionsT.Velocity { get { return velocity; } }
            IDecimalPlacesDefinitionT IDecimalPlacesDefinitionsT.Acceleration { get { return acceleration; } }
            DecimalPlacesDefinitionsT IDecimalPlacesDefinitionsT.GetVar() { return this; }
        }

        /// <summary>Type of the record variable.</summary>
        public partial class RecordT : GenBaseComplexVar, IRecordT
        {
            /// <summary>type.</summary>
            private RecordTypesT type;
            /// <summary>Target x coordinate</summary>
            private TypePositionXRecordLimitedT targetX;
            /// <summary>Target y coordinate</summary>
            private TypePositionYRecordLimitedT targetY;
            /// <summary>velocity</summary>
            private TypeVelocityRecordLimitedT velocity;
            /// <summary>acceleration</summary>
            private TypeAccelerationRecordLimitedT acceleration;
            /// <summary>comment</summary>
            private StringVar comment;
            /// <summary>visible</summary>
            private BoolVar visible;
        }
    }
}
