/*
 * Builds the trace configuration node of the CMXH variable tree: a fixed group holding a
 * four-entry channel array, timing settings, trigger settings, a display mode and an active flag
 * that is not saved. Each complex node creates its children by name in its name constructor,
 * caches them in typed fields and then marks itself Fixed. The copy constructors instead rely on
 * the base class to fill Members and then call SetFields to read the fields back by the same
 * names. Only the trigger node adds behaviour: its DoInit attaches validators to the digital data,
 * numeric data and threshold members, and which threshold range applies depends on the NumericData
 * value the rule names. Callers reach the children through explicit interface members, and GetVar
 * hands back the concrete node.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Zallevia.Common;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CMMOBase;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
    public partial class CMXHVarsT : DrivesVarsT, ICMXHVarsT
    {
        public partial class CmmoBaseT : GenBaseComplexVar, CMXHVarsT.ICmmoBaseT
        {
            public partial class DataT : GenBaseComplexVar, CMXHVarsT.CmmoBaseT.IDataT
            {
                public partial class TraceT : GenBaseComplexVar, CMXHVarsT.CmmoBaseT.DataT.ITraceT
                {
                    public partial class ConfigurationT : GenBaseComplexVar, CMXHVarsT.CmmoBaseT.DataT.TraceT.IConfigurationT
                    {
                        /// <summary>
                        /// Name constructor that builds the subtree from scratch. Each child is
                        /// created with the given VariantFactory, assigned to its typed field
                        /// inside the Add call, and registered under the same name string that
                        /// SetFields later uses as the Members key.
                        /// </summary>
                        public ConfigurationT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            // Set before the children are added. The same flag is set on every
                            // complex node in this file and on selected leaf variables.
                            this.DefaultSaveData = true;
                            // The assignment expression yields the new child, so one statement
                            // both caches the typed field and adds it to Members. The name
                            // "Channel" must match the key in SetFields, or the copy constructors
                            // would read the wrong entry.
                            this.Add(this.channel = new CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ChannelT("Channel", varFactory));
                            this.Add(this.traceSettings = new CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.TraceSettingsT("TraceSettings", varFactory));
                            // Trigger is the only child whose type attaches validators in its
                            // DoInit.
                            this.Add(this.trigger = new CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.TriggerT("Trigger", varFactory));
                            // TraceDisplayModeT comes from outside this nested hierarchy, unlike
                            // the three children before it, which are nested types of
                            // ConfigurationT.
                            this.Add(this.displayMode = new TraceDisplayModeT("DisplayMode", varFactory));
                            // The only child here created without the VariantFactory; BoolVar
                            // takes just a name.
                            this.Add(this.traceActive = new BoolVar("TraceActive"));
                            // Both settings are applied after traceActive is added, so they
                            // configure the instance already held in Members. DefaultSaveData is
                            // true while SaveMode is NoSave, and both are kept as written.
                            this.traceActive.DefaultSaveData = true;
                            this.traceActive.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.NoSave;

                            // Raised only after every Add above, so all five children are
                            // registered before the node is marked Fixed. TraceSettingsT and
                            // TriggerT follow the same order.
                            this.Fixed = true;
                        }

                        /// <summary>
                        /// Copy constructor in which the base copy constructor fills Members from
                        /// source. The typed fields have no initializers, so without SetFields they
                        /// would stay null.
                        /// </summary>
                        public ConfigurationT(CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT source)
                            : base(source)
                        {
                            this.SetFields();
                        }

                        /// <summary>
                        /// Protected copy variant that forwards beginInit and excludeExpressions to
                        /// the base unchanged. Like the public one, it must bind the typed fields
                        /// again afterward.
                        /// </summary>
                        protected ConfigurationT(
                            CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT source,
                            bool beginInit,
                            bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            this.SetFields();
                        }

                        #region GenBaseComplexVar Members

                        /// <summary>
                        /// Adds nothing beyond the base initialization. This is the hook where
                        /// TriggerT attaches its validators, so rules for the configuration node
                        /// itself would go here, after the base call.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            // The base call must stay even though nothing else follows it, since
                            // overriding without it would skip the inherited initialization.
                            base.DoInit(calcFactory);
                        }

                        #endregion

                        /// <summary>
                        /// Binds each typed field again by looking up its child by name and casting
                        /// it. The keys must stay identical to the names passed in the name
                        /// constructor, and a member of the wrong type makes the cast throw
                        /// InvalidCastException.
                        /// </summary>
                        private void SetFields()
                        {
                            // The nested-type casts spell out the full path because the same short
                            // names could refer to other nested types in the hierarchy.
                            this.channel = (CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ChannelT)
                                this.Members["Channel"];
                            this.traceSettings = (CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.TraceSettingsT)
                                this.Members["TraceSettings"];
                            this.trigger = (CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.TriggerT)
                                this.Members["Trigger"];
                            this.displayMode = (TraceDisplayModeT)this.Members["DisplayMode"];
                            this.traceActive = (BoolVar)this.Members["TraceActive"];
                        }

                        #region IConfigurationT Members

                        /// <summary>
                        /// These explicit interface members are reachable only through
                        /// IConfigurationT. Each returns the cached field, which is whatever the
                        /// constructor or the last SetFields call bound.
                        /// </summary>
                        CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.IChannelT CMXHVarsT.CmmoBaseT.DataT.TraceT.IConfigurationT.Channel
                        {
                            get { return this.channel; }
                        }

                        CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ITraceSettingsT CMXHVarsT.CmmoBaseT.DataT.TraceT.IConfigurationT.TraceSettings
                        {
                            get { return this.traceSettings; }
                        }

                        CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ITriggerT CMXHVarsT.CmmoBaseT.DataT.TraceT.IConfigurationT.Trigger
                        {
                            get { return this.trigger; }
                        }

                        TraceDisplayModeT CMXHVarsT.CmmoBaseT.DataT.TraceT.IConfigurationT.DisplayMode
                        {
                            get { return this.displayMode; }
                        }

                        BoolVar CMXHVarsT.CmmoBaseT.DataT.TraceT.IConfigurationT.TraceActive
                        {
                            get { return this.traceActive; }
                        }

                        /// <summary>
                        /// Returns this instance as its concrete type, so a holder of the interface
                        /// can get back to the full GenBaseComplexVar API.
                        /// </summary>
                        CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT CMXHVarsT.CmmoBaseT.DataT.TraceT.IConfigurationT.GetVar()
                        {
                            return this;
                        }

                        #endregion

                        /// <summary>
                        /// Timing and count settings for a trace: three limited time types for
                        /// resolution, duration and delay, plus two integer counts.
                        /// </summary>
                        public class TraceSettingsT :
                            GenBaseComplexVar,
                            CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ITraceSettingsT
                        {
                            /// <summary>
                            /// Each field mirrors one entry in Members and is assigned either in
                            /// the name constructor or by SetFields.
                            /// </summary>
                            private TypeTimeTraceResolutionLimitedT resolution;
                            private TypeTimeTraceDurationLimitedT duration;
                            private TypeTimeTraceDelayLimitedT delay;
                            private IntVar valueCount;
                            private IntVar valueCountDelay;

                            /// <summary>
                            /// Builds the five children under fixed names. The three time types
                            /// receive the factory, while the two IntVar counts are created without
                            /// it and then get DefaultSaveData set one by one.
                            /// </summary>
                            public TraceSettingsT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                this.DefaultSaveData = true;
                                this.Add(this.resolution = new TypeTimeTraceResolutionLimitedT("Resolution", varFactory));
                                this.Add(this.duration = new TypeTimeTraceDurationLimitedT("Duration", varFactory));
                                this.Add(this.delay = new TypeTimeTraceDelayLimitedT("Delay", varFactory));
                                this.Add(this.valueCount = new IntVar("ValueCount"));
                                this.Add(this.valueCountDelay = new IntVar("ValueCountDelay"));

                                // Applied after the Add calls, so the flag lands on the instances
                                // already registered in Members.
                                this.valueCount.DefaultSaveData = true;
                                this.valueCountDelay.DefaultSaveData = true;

                                this.Fixed = true;
                            }

                            /// <summary>
                            /// Copy constructor; SetFields is required because the five fields have
                            /// no initializer and would otherwise be null.
                            /// </summary>
                            public TraceSettingsT(
                                CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.TraceSettingsT source)
                                : base(source)
                            {
                                this.SetFields();
                            }

                            /// <summary>
                            /// Protected overload that passes beginInit and excludeExpressions
                            /// through to the base, whose handling of them lives in
                            /// GenBaseComplexVar. SetFields follows for the same reason as in the
                            /// public copy constructor.
                            /// </summary>
                            protected TraceSettingsT(
                                CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.TraceSettingsT source,
                                bool beginInit,
                                bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                this.SetFields();
                            }

                            #region GenBaseComplexVar Members

                            /// <summary>
                            /// Base initialization only; no validators are attached to the timing
                            /// settings.
                            /// </summary>
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                            }

                            #endregion

                            /// <summary>
                            /// Same lookup-by-name rule as ConfigurationT.SetFields: the keys
                            /// "Resolution", "Duration", "Delay", "ValueCount" and
                            /// "ValueCountDelay" must match the constructor names exactly.
                            /// </summary>
                            private void SetFields()
                            {
                                this.resolution = (TypeTimeTraceResolutionLimitedT)this.Members["Resolution"];
                                this.duration = (TypeTimeTraceDurationLimitedT)this.Members["Duration"];
                                this.delay = (TypeTimeTraceDelayLimitedT)this.Members["Delay"];
                                this.valueCount = (IntVar)this.Members["ValueCount"];
                                this.valueCountDelay = (IntVar)this.Members["ValueCountDelay"];
                            }

                            #region ITraceSettingsT Members

                            /// <summary>
                            /// Read-only accessors exposed only through ITraceSettingsT, each
                            /// returning the cached field.
                            /// </summary>
                            TypeTimeTraceResolutionLimitedT CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ITraceSettingsT.Resolution
                            {
                                get { return this.resolution; }
                            }

                            TypeTimeTraceDurationLimitedT CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ITraceSettingsT.Duration
                            {
                                get { return this.duration; }
                            }

                            TypeTimeTraceDelayLimitedT CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ITraceSettingsT.Delay
                            {
                                get { return this.delay; }
                            }

                            IntVar CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ITraceSettingsT.ValueCount
                            {
                                get { return this.valueCount; }
                            }

                            IntVar CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ITraceSettingsT.ValueCountDelay
                            {
                                get { return this.valueCountDelay; }
                            }

                            /// <summary>
                            /// Gives holders of the interface the concrete TraceSettingsT.
                            /// </summary>
                            CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.TraceSettingsT CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ITraceSettingsT.GetVar()
                            {
                                return this;
                            }

                            #endregion
                        }
                        /// <summary>
                        /// Array node of trace channels. Unlike the complex nodes, it keeps no
                        /// typed fields and reads entries from Members by index.
                        /// </summary>
                        public class ChannelT :
                            GenBaseArrayVar,
                            CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.IChannelT
                        {
                            /// <summary>
                            /// The TraceChannelT named "Item" that is passed to the base is the
                            /// template member. Four more TraceChannelT instances, named "Item0" to
                            /// "Item3", are then added as the actual entries.
                            /// </summary>
                            public ChannelT(string name, VariantFactory varFactory)
                                : base(name, new TraceChannelT("Item", varFactory))
                            {
                                // Set on the array node itself, before the template and items are
                                // handled.
                                this.DefaultSaveData = true;

                                // BeginInit is called on the template only; the four added items
                                // are not passed through it here.
                                this.TemplateMember.BeginInit();
                                // Item names are "Item" plus a zero-based index, so these four
                                // adds give indexes 0 through 3. Another channel would need
                                // another Add with the next index.
                                this.Add(new TraceChannelT("Item0", varFactory));
                                this.Add(new TraceChannelT("Item1", varFactory));
                                this.Add(new TraceChannelT("Item2", varFactory));
                                this.Add(new TraceChannelT("Item3", varFactory));
                            }

                            /// <summary>
                            /// Both copy constructors have empty bodies because ChannelT caches no
                            /// fields and reaches everything through Members.
                            /// </summary>
                            public ChannelT(
                                CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ChannelT source)
                                : base(source)
                            {
                            }

                            /// <summary>
                            /// Protected variant that forwards the flags to GenBaseArrayVar; there
                            /// are no fields to bind.
                            /// </summary>
                            protected ChannelT(
                                CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ChannelT source,
                                bool beginInit,
                                bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                            }

                            #region IChannelT Members

                            /// <summary>
                            /// Casts Members[i] to ITraceChannelT on every call. An index outside
                            /// the members present, or an entry that is not an ITraceChannelT,
                            /// fails here instead of returning null.
                            /// </summary>
                            CMXHVarsT.ITraceChannelT CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.IChannelT.this
                                [int i]
                            {
                                get { return (CMXHVarsT.ITraceChannelT)this.Members[i]; }
                            }

                            /// <summary>
                            /// Delegates to the base Count, so GetCount reflects whatever entries
                            /// Members holds rather than a fixed number.
                            /// </summary>
                            int CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.IChannelT.GetCount()
                            {
                                return this.Count;
                            }

                            /// <summary>
                            /// Returns the concrete array node to holders of the interface.
                            /// </summary>
                            CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ChannelT
                                CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.IChannelT.GetVar()
                            {
                                return this;
                            }

                            #endregion
                        }
                        /// <summary>
                        /// Trigger settings: a data type selector, digital and numeric signal
                        /// selectors, a numeric threshold, an edge and a mode. Its DoInit is where
                        /// every validator in this file is attached.
                        /// </summary>
                        public class TriggerT :
                            GenBaseComplexVar,
                            CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ITriggerT
                        {
                            /// <summary>
                            /// Bound in the name constructor or by SetFields. DoInit uses
                            /// digitalData, numericData and threshold, so those must be bound
                            /// before initialization runs.
                            /// </summary>
                            private TraceDataTypesT dataType;
                            private TraceDigitalDataT digitalData;
                            private TraceNumericDataT numericData;
                            private DoubleVar threshold;
                            private TraceTriggerEdgesT edge;
                            private TraceTriggerModesT mode;

                            /// <summary>
                            /// Creates the six children. Only Threshold is a plain DoubleVar built
                            /// without the factory, and only it gets DefaultSaveData set
                            /// explicitly.
                            /// </summary>
                            public TriggerT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                this.DefaultSaveData = true;
                                this.Add(this.dataType = new TraceDataTypesT("DataType", varFactory));
                                this.Add(this.digitalData = new TraceDigitalDataT("DigitalData", varFactory));
                                this.Add(this.numericData = new TraceNumericDataT("NumericData", varFactory));
                                this.Add(this.threshold = new DoubleVar("Threshold"));
                                this.Add(this.edge = new TraceTriggerEdgesT("Edge", varFactory));
                                this.Add(this.mode = new TraceTriggerModesT("Mode", varFactory));
                                this.threshold.DefaultSaveData = true;

                                this.Fixed = true;
                            }

                            /// <summary>
                            /// Copy constructor; SetFields must run here because DoInit later uses
                            /// the cached fields.
                            /// </summary>
                            public TriggerT(CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.TriggerT source)
                                : base(source)
                            {
                                this.SetFields();
                            }

                            /// <summary>
                            /// Protected copy path; SetFields must still follow so that DoInit
                            /// finds the fields bound.
                            /// </summary>
                            protected TriggerT(
                                CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.TriggerT source,
                                bool beginInit,
                                bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                this.SetFields();
                            }

                            #region GenBaseComplexVar Members

                            /// <summary>
                            /// Every Validator here is built from an expression on {this}, an error
                            /// key string (empty for the threshold rules), a second expression
                            /// naming sibling or device variables such as {parent.DataType}, the
                            /// value true, and the same calcFactory.
                            /// </summary>
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                // Runs first, so the base setup is complete before any rule is
                                // attached.
                                base.DoInit(calcFactory);

                                // The four digital data rules each exclude one DigitalData value,
                                // and each second expression starts with {parent.DataType} == 1.
                                // The first adds that the motor has no encoder; the other three
                                // add that neither Input1 nor Input2 has a given type.
                                this.digitalData.AddValidator(
                                    new Validator(
                                        "{this} != 0x3000004",
                                        "ErrorProvider_ValidTraceConfiguration",
                                        "{parent.DataType} == 1 & !{CmmoBase.Data.Configuration.Motor.HasEncoder}",
                                        true, calcFactory));
                                // The input-type rules differ only in the excluded DigitalData
                                // value and the type number compared: 1 here, then 2 and 3 in the
                                // next two rules.
                                this.digitalData.AddValidator(
                                    new Validator(
                                        "{this} != 0x3000000",
                                        "ErrorProvider_ValidTraceConfiguration",
                                        "{parent.DataType} == 1 & ({CmmoBase.Data.Axis.Options.Input1.Type} != 1 & {CmmoBase.Data.Axis.Options.Input2.Type} != 1)",
                                        true, calcFactory));
                                this.digitalData.AddValidator(
                                    new Validator(
                                        "{this} != 0x3000001",
                                        "ErrorProvider_ValidTraceConfiguration",
                                        "{parent.DataType} == 1 & ({CmmoBase.Data.Axis.Options.Input1.Type} != 2 & {CmmoBase.Data.Axis.Options.Input2.Type} != 2)",
                                        true, calcFactory));
                                this.digitalData.AddValidator(
                                    new Validator(
                                        "{this} != 0x3000002",
                                        "ErrorProvider_ValidTraceConfiguration",
                                        "{parent.DataType} == 1 & ({CmmoBase.Data.Axis.Options.Input1.Type} != 3 & {CmmoBase.Data.Axis.Options.Input2.Type} != 3)",
                                        true, calcFactory));
                                // A single rule excludes seven NumericData values at once by
                                // chaining != with &. Its second expression pairs
                                // {parent.DataType} == 0 with OperationMode == 1.
                                this.numericData.AddValidator(
                                    new Validator(
                                        "{this} != 0x1003800 & {this} != 0x1006000 & {this} != 0x1003900 & {this} != 0x1006100 & {this} != 0x1003B00 & {this} != 0x1003F00 & {this} != 0x1006300",
                                        "ErrorProvider_ValidTraceConfiguration",
                                        "{parent.DataType} == 0 & {CmmoBase.Data.Motor.Operation.OperationMode} == 1",
                                        true, calcFactory));
                                // From here on, each threshold rule keeps the threshold within a
                                // Minimum and Maximum pair under CmmoBase.Runtime.Limits. Its
                                // second expression combines Configuration.Present with one
                                // NumericData value. For example, the rule for NumericData
                                // 0x1003800 compares the threshold with Position.Trace.Minimum and
                                // Maximum.
                                this.threshold.AddValidator(
                                    new Validator(
                                        "{this} >= {CmmoBase.Runtime.Limits.Position.Trace.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Trace.Maximum}",
                                        "",
                                        "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1003800)",
                                        true,
                                        calcFactory));
                                // Same Position.Trace range as the previous rule, for another
                                // NumericData value; the next rule repeats it for a third value.
                                this.threshold.AddValidator(
                                    new Validator(
                                        "{this} >= {CmmoBase.Runtime.Limits.Position.Trace.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Trace.Maximum}",
                                        "",
                                        "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1003C00)",
                                        true,
                                        calcFactory));
                                this.threshold.AddValidator(
                                    new Validator(
                                        "{this} >= {CmmoBase.Runtime.Limits.Position.Trace.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Trace.Maximum}",
                                        "",
                                        "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1006000)",
                                        true,
                                        calcFactory));
                                // Velocity.Trace range, used for three NumericData values in this
                                // rule and the next two.
                                this.threshold.AddValidator(
                                    new Validator(
                                        "{this} >= {CmmoBase.Runtime.Limits.Velocity.Trace.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.Trace.Maximum}",
                                        "",
                                        "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1003900)",
                                        true,
                                        calcFactory));
                                this.threshold.AddValidator(
                                    new Validator(
                                        "{this} >= {CmmoBase.Runtime.Limits.Velocity.Trace.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.Trace.Maximum}",
                                        "",
                                        "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1003D00)",
                                        true,
                                        calcFactory));
                                this.threshold.AddValidator(
                                    new Validator(
                                        "{this} >= {CmmoBase.Runtime.Limits.Velocity.Trace.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.Trace.Maximum}",
                                        "",
                                        "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1006100)",
                                        true,
                                        calcFactory));
                                // This velocity range comes from the UserNegative group rather
                                // than Trace.
                                this.threshold.AddValidator(
                                    new Validator(
                                        "{this} >= {CmmoBase.Runtime.Limits.Velocity.UserNegative.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.UserNegative.Maximum}",
                                        "",
                                        "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1016E00)",
                                        true,
                                        calcFactory));
                                // Acceleration also uses the UserNegative limit group.
                                this.threshold.AddValidator(
                                    new Validator(
                                        "{this} >= {CmmoBase.Runtime.Limits.Acceleration.UserNegative.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Acceleration.UserNegative.Maximum}",
                                        "",
                                        "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1004800)",
                                        true,
                                        calcFactory));
                                // Current.Trace range, repeated for three NumericData values.
                                this.threshold.AddValidator(
                                    new Validator(
                                        "{this} >= {CmmoBase.Runtime.Limits.Current.Trace.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Current.Trace.Maximum}",
                                        "",
                                        "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1003A00)",
                                        true,
                                        calcFactory));
                                this.threshold.AddValidator(
                                    new Validator(
                                        "{this} >= {CmmoBase.Runtime.Limits.Current.Trace.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Current.Trace.Maximum}",
                                        "",
                                        "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1003E00)",
                                        true,
                                        calcFactory));
                                this.threshold.AddValidator(
                                    new Validator(
                                        "{this} >= {CmmoBase.Runtime.Limits.Current.Trace.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Current.Trace.Maximum}",
                                        "",
                                        "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1006200)",
                                        true,
                                        calcFactory));
                                // Force.Trace range. The next rule uses Force.ForceRecord instead,
                                // and the one after it returns to Force.Trace.
                                this.threshold.AddValidator(
                                    new Validator(
                                        "{this} >= {CmmoBase.Runtime.Limits.Force.Trace.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Force.Trace.Maximum}",
                                        "",
                                        "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1003B00)",
                                        true,
                                        calcFactory));
                                // ForceRecord limit pair, the only force rule that does not use
                                // the Trace subgroup.
                                this.threshold.AddValidator(
                                    new Validator(
                                        "{this} >= {CmmoBase.Runtime.Limits.Force.ForceRecord.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Force.ForceRecord.Maximum}",
                                        "",
                                        "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1003F00)",
                                        true,
                                        calcFactory));
                                this.threshold.AddValidator(
                                    new Validator(
                                        "{this} >= {CmmoBase.Runtime.Limits.Force.Trace.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Force.Trace.Maximum}",
                                        "",
                                        "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1006300)",
                                        true,
                                        calcFactory));
                                // IntermediateCircuit voltage limits.
                                this.threshold.AddValidator(
                                    new Validator(
                                        "{this} >= {CmmoBase.Runtime.Limits.Voltage.IntermediateCircuit.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Voltage.IntermediateCircuit.Maximum}",
                                        "",
                                        "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1004100)",
                                        true,
                                        calcFactory));
                                // Temperature limits have no Trace subgroup and read Minimum and
                                // Maximum directly.
                                this.threshold.AddValidator(
                                    new Validator(
                                        "{this} >= {CmmoBase.Runtime.Limits.Temperature.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Temperature.Maximum}",
                                        "",
                                        "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1004200)",
                                        true,
                                        calcFactory));
                                // RecordNumber range, shared by this NumericData value and the
                                // next.
                                this.threshold.AddValidator(
                                    new Validator(
                                        "{this} >= {CmmoBase.Runtime.Limits.RecordNumber.Minimum} & {this} <= {CmmoBase.Runtime.Limits.RecordNumber.Maximum}",
                                        "",
                                        "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1008D00)",
                                        true,
                                        calcFactory));
                                this.threshold.AddValidator(
                                    new Validator(
                                        "{this} >= {CmmoBase.Runtime.Limits.RecordNumber.Minimum} & {this} <= {CmmoBase.Runtime.Limits.RecordNumber.Maximum}",
                                        "",
                                        "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1001F00)",
                                        true,
                                        calcFactory));
                                // WarningError range, shared by two NumericData values.
                                this.threshold.AddValidator(
                                    new Validator(
                                        "{this} >= {CmmoBase.Runtime.Limits.WarningError.Minimum} & {this} <= {CmmoBase.Runtime.Limits.WarningError.Maximum}",
                                        "",
                                        "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x100BF00)",
                                        true,
                                        calcFactory));
                                this.threshold.AddValidator(
                                    new Validator(
                                        "{this} >= {CmmoBase.Runtime.Limits.WarningError.Minimum} & {this} <= {CmmoBase.Runtime.Limits.WarningError.Maximum}",
                                        "",
                                        "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x100D500)",
                                        true,
                                        calcFactory));
                                // I2TLevel limits.
                                this.threshold.AddValidator(
                                    new Validator(
                                        "{this} >= {CmmoBase.Runtime.Limits.I2TLevel.Minimum} & {this} <= {CmmoBase.Runtime.Limits.I2TLevel.Maximum}",
                                        "",
                                        "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1011F00)",
                                        true,
                                        calcFactory));
                                // The only threshold rule that calls a function,
                                // IsValidOperationMode(this), instead of a Minimum and Maximum
                                // comparison.
                                this.threshold.AddValidator(
                                    new Validator(
                                        "IsValidOperationMode(this)",
                                        "",
                                        "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1007900)",
                                        true,
                                        calcFactory));
                            }

                            #endregion

                            /// <summary>
                            /// Binds by name and cast, as in the other nodes. DoInit depends on
                            /// digitalData, numericData and threshold being set either here or in
                            /// the name constructor.
                            /// </summary>
                            private void SetFields()
                            {
                                this.dataType = (TraceDataTypesT)this.Members["DataType"];
                                this.digitalData = (TraceDigitalDataT)this.Members["DigitalData"];
                                this.numericData = (TraceNumericDataT)this.Members["NumericData"];
                                this.threshold = (DoubleVar)this.Members["Threshold"];
                                this.edge = (TraceTriggerEdgesT)this.Members["Edge"];
                                this.mode = (TraceTriggerModesT)this.Members["Mode"];
                            }

                            #region ITriggerT Members

                            /// <summary>
                            /// Accessors exposed only through ITriggerT, each returning the cached
                            /// field.
                            /// </summary>
                            TraceDataTypesT CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ITriggerT.DataType
                            {
                                get { return this.dataType; }
                            }

                            TraceDigitalDataT CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ITriggerT.DigitalData
                            {
                                get { return this.digitalData; }
                            }

                            TraceNumericDataT CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ITriggerT.NumericData
                            {
                                get { return this.numericData; }
                            }

                            DoubleVar CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ITriggerT.Threshold
                            {
                                get { return this.threshold; }
                            }

                            TraceTriggerEdgesT CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ITriggerT.Edge
                            {
                                get { return this.edge; }
                            }

                            TraceTriggerModesT CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ITriggerT.Mode
                            {
                                get { return this.mode; }
                            }

                            /// <summary>
                            /// Returns the concrete TriggerT to holders of the interface.
                            /// </summary>
                            CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.TriggerT CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ITriggerT.GetVar()
                            {
                                return this;
                            }

                            #endregion
                        }

                        #region Interface definitions

                        /// <summary>
                        /// Contract for the channel array: indexed access to channel entries, a
                        /// count and the concrete node. It extends the non-generic IEnumerable, so
                        /// any implementer must also supply GetEnumerator.
                        /// </summary>
                        public interface IChannelT : IEnumerable
                        {
                            /// <summary>
                            /// Implemented in ChannelT by casting the member at that index on each
                            /// access.
                            /// </summary>
                            CMXHVarsT.ITraceChannelT this[int index] { get; }
                            int GetCount();
                            CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ChannelT GetVar();
                        }
                        /// <summary>
                        /// Contract for the timing settings node. Every property has only a getter,
                        /// so the child variables cannot be replaced through it.
                        /// </summary>
                        public interface ITraceSettingsT
                        {
                            TypeTimeTraceResolutionLimitedT Resolution { get; }
                            TypeTimeTraceDurationLimitedT Duration { get; }
                            TypeTimeTraceDelayLimitedT Delay { get; }
                            IntVar ValueCount { get; }
                            IntVar ValueCountDelay { get; }

                            /// <summary>
                            /// Returns the concrete node behind the interface.
                            /// </summary>
                            CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.TraceSettingsT GetVar();
                        }

                        #endregion
                    }
                }
            }
        }
    }
}
