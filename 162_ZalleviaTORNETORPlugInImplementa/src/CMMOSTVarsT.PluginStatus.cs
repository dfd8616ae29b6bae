/*
 * Builds the plug-in variable tree: PluginT holds ten named child groups, its nested StatusT holds
 * two flags plus docking and motion groups, and DockingT holds eight flags. Each class has a name
 * constructor that creates its children, adds them under fixed names and caches them in fields,
 * and copy constructors that let the base copy and then call SetFields to recover the cached
 * fields by name. Children are exposed only through explicit interface properties, and GetVar
 * returns the concrete object behind an interface.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK;
using System.Diagnostics;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CmmoSt;


namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt {
  public partial class CMMOSTVarsT : DrivesVarsT, ICMMOSTVarsT {

		public partial class CmmoBaseT {
      public partial class PluginT : GenBaseComplexVar, IPluginT {
        #region Constructors
        /// <summary>
        /// Builds a fresh tree: each child is created with the shared varFactory, added under its
        /// name and cached in its field in the same expression, so SetFields is not needed on this
        /// path. The names passed here are the keys SetFields later looks up, so renaming one means
        /// changing both places.
        /// </summary>
        public PluginT(string name, VariantFactory varFactory) : base(name) {
          this.DefaultSaveData = true;
          this.Add(this.configuration = new ConfigurationT("Configuration", varFactory));
          this.Add(this.systemOfMeasurements = new SystemOfMeasurementsT("SystemOfMeasurements", varFactory));
          this.Add(this.valueMapping = new ValueMappingT("ValueMapping", varFactory));
          this.Add(this.torqueFeedForeward = new TorqueFeedForewardT("TorqueFeedForeward", varFactory));
          this.Add(this.fieldWeakening = new FieldWeakeningT("FieldWeakening", varFactory));
          this.Add(this.trace = new TraceT("Trace", varFactory));
          this.Add(this.status = new StatusT("Status", varFactory));
          this.Add(this.manualMove = new ManualMoveT("ManualMove", varFactory));
          this.Add(this.dynamicData = new DynamicDataT("DynamicData", varFactory));
          this.Add(this.terminal = new TerminalT("Terminal", varFactory));
          // Fixed is set only after all ten children have been added.
          this.Fixed = true;
        }

        /// <summary>
        /// Copy path: the fields are still null here, so SetFields must run after base(source) to
        /// point them at the members the base holds under the same names.
        /// </summary>
        public PluginT(PluginT source) : base(source) {
          this.SetFields();
        }

        /// <summary>
        /// Same as the public copy constructor, but passes beginInit and excludeExpressions through
        /// to the base unchanged.
        /// </summary>
        protected PluginT(PluginT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) {
          this.SetFields();
        }

        #region Fields
        #region Variables
        /// <summary>
        /// Typed shortcuts to entries in Members; they must refer to the same objects, or the
        /// interface properties would return something other than the stored children.
        /// </summary>
        private ConfigurationT configuration;
        private SystemOfMeasurementsT systemOfMeasurements;
        private ValueMappingT valueMapping;
        private TorqueFeedForewardT torqueFeedForeward;
        private FieldWeakeningT fieldWeakening;
        private TraceT trace;
        private StatusT status;
        private ManualMoveT manualMove;
        private DynamicDataT dynamicData;
        private TerminalT terminal;
        #endregion
        #endregion
        #endregion
        #region Private methods
        /// <summary>
        /// Each lookup name must match the one given in the name constructor; a member of another
        /// type under that name makes its cast throw InvalidCastException.
        /// </summary>
        private void SetFields() {
          this.configuration = (ConfigurationT)this.Members["Configuration"];
          this.systemOfMeasurements = (SystemOfMeasurementsT)this.Members["SystemOfMeasurements"];
          this.valueMapping = (ValueMappingT)this.Members["ValueMapping"];
          this.torqueFeedForeward = (TorqueFeedForewardT)this.Members["TorqueFeedForeward"];
          this.fieldWeakening = (FieldWeakeningT)this.Members["FieldWeakening"];
          this.trace = (TraceT)this.Members["Trace"];
          this.status = (StatusT)this.Members["Status"];
          this.manualMove = (ManualMoveT)this.Members["ManualMove"];
          this.dynamicData = (DynamicDataT)this.Members["DynamicData"];
          this.terminal = (TerminalT)this.Members["Terminal"];
        }
        #endregion
				/// <summary>
				/// Explicit implementation: these properties are reachable only through an IPluginT
				/// reference, and each returns the cached field without checking it.
				/// </summary>
				IConfigurationT IPluginT.Configuration {
          get {
            return this.configuration;
          }
        }

				ISystemOfMeasurementsT IPluginT.SystemOfMeasurements {
          get {
            return this.systemOfMeasurements;
          }
        }

				IValueMappingT IPluginT.ValueMapping {
          get {
            return this.valueMapping;
          }
        }

				ITorqueFeedForewardT IPluginT.TorqueFeedForeward {
          get {
            return this.torqueFeedForeward;
          }
        }

				IFieldWeakeningT IPluginT.FieldWeakening {
          get {
            return this.fieldWeakening;
          }
        }

				ITraceT IPluginT.Trace {
          get {
            return this.trace;
          }
        }

				IStatusT IPluginT.Status {
          get {
            return this.status;
          }
        }

				IManualMoveT IPluginT.ManualMove {
          get {
            return this.manualMove;
          }
        }

				IDynamicDataT IPluginT.DynamicData {
          get {
            return this.dynamicData;
          }
        }

				ITerminalT IPluginT.Terminal {
          get {
            return this.terminal;
          }
        }

				/// <summary>
				/// Returns this instance, letting a holder of IPluginT reach the full PluginT.
				/// </summary>
				PluginT IPluginT.GetVar() {
					return this;
				}

        public partial class StatusT : GenBaseComplexVar, IStatusT {
          #region Constructors
          /// <summary>
          /// Unlike PluginT, StatusT also sets SaveMode to Implicit. Online and FirmwareOutdated
          /// get DefaultSaveData below, after being added, while Docking and Motion set their own
          /// DefaultSaveData in their constructors.
          /// </summary>
          public StatusT(string name, VariantFactory varFactory) : base(name) {
            this.DefaultSaveData = true;
            this.SaveMode = SaveModes.Implicit;
            this.Add(this.online = new BoolVar("Online"));
            this.Add(this.firmwareOutdated = new BoolVar("FirmwareOutdated"));
            this.Add(this.docking = new DockingT("Docking", varFactory));
            this.Add(this.motion = new MotionT("Motion", varFactory));
            this.firmwareOutdated.DefaultSaveData = true;
            this.online.DefaultSaveData = true;
            this.Fixed = true;
          }

          /// <summary>
          /// Rebinds all four fields after the base copy, the same way PluginT does.
          /// </summary>
          public StatusT(StatusT source) : base(source) {
            this.SetFields();
          }

          protected StatusT(StatusT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) {
            this.SetFields();
          }

          #region Fields
          #region Variables
          private BoolVar online;
          private BoolVar firmwareOutdated;
          private DockingT docking;
          private MotionT motion;
          #endregion
          #endregion
          #endregion
          #region Protected Methods
          /// <summary>
          /// Adds nothing to the base initialisation with calcFactory.
          /// </summary>
          protected override void DoInit(CalculatorFactory calcFactory) {
            base.DoInit(calcFactory);
          }
          #endregion
          #region Private methods
          /// <summary>
          /// Online and FirmwareOutdated are cast to BoolVar, Docking and Motion to their group
          /// classes; a member of the wrong type under one of these names makes the cast throw.
          /// </summary>
          private void SetFields() {
            this.online = (BoolVar)this.Members["Online"];
            this.firmwareOutdated = (BoolVar)this.Members["FirmwareOutdated"];
            this.docking = (DockingT)this.Members["Docking"];
            this.motion = (MotionT)this.Members["Motion"];
          }
          #endregion
          #region IStatusT Members
					BoolVar IStatusT.Online {
            get {
              return this.online;
            }
          }

					BoolVar IStatusT.FirmwareOutdated {
            get {
              return this.firmwareOutdated;
            }
          }

					/// <summary>
					/// Docking and Motion come back as IDockingT and IMotionT views; call GetVar on
					/// them to reach the classes.
					/// </summary>
					IDockingT IStatusT.Docking {
            get {
              return this.docking;
            }
          }

					IMotionT IStatusT.Motion {
            get {
              return this.motion;
            }
          }
          #endregion
          #region IStatusT Members
					StatusT IStatusT.GetVar() {
						return this;
					}
          #endregion
          public partial class DockingT : GenBaseComplexVar, IDockingT {
            #region Constructors
            /// <summary>
            /// Adds eight BoolVar flags and then marks every one of them with DefaultSaveData, in
            /// an order that differs from the Add order; the two lists must stay in step when a
            /// flag is added or removed.
            /// </summary>
            public DockingT(string name, VariantFactory varFactory) : base(name) {
              this.DefaultSaveData = true;
              this.Add(this.dynamicData = new BoolVar("DynamicData"));
              this.Add(this.ioInputsOutputsGeneral = new BoolVar("IoInputsOutputsGeneral"));
              this.Add(this.digitalInputsOutputs = new BoolVar("DigitalInputsOutputs"));
              this.Add(this.digitalInputs = new BoolVar("DigitalInputs"));
              this.Add(this.digitalOutputs = new BoolVar("DigitalOutputs"));
              this.Add(this.digitalIoIoLink = new BoolVar("DigitalIoIoLink"));
              this.Add(this.testMode = new BoolVar("TestMode"));
              this.Add(this.diagnosticMemory = new BoolVar("DiagnosticMemory"));
              this.dynamicData.DefaultSaveData = true;
              this.digitalOutputs.DefaultSaveData = true;
              this.diagnosticMemory.DefaultSaveData = true;
              this.digitalIoIoLink.DefaultSaveData = true;
              this.testMode.DefaultSaveData = true;
              this.digitalInputsOutputs.DefaultSaveData = true;
              this.digitalInputs.DefaultSaveData = true;
              this.ioInputsOutputsGeneral.DefaultSaveData = true;
              // Fixed is set last, after all flags exist and are marked.
              this.Fixed = true;
            }

            /// <summary>
            /// Copy constructors defer to the base and then rebind the eight flags through
            /// SetFields.
            /// </summary>
            public DockingT(DockingT source) : base(source) {
              this.SetFields();
            }

            protected DockingT(DockingT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) {
              this.SetFields();
            }

            #region Fields
            #region Variables
            private BoolVar dynamicData;
            private BoolVar ioInputsOutputsGeneral;
            private BoolVar digitalInputsOutputs;
            private BoolVar digitalInputs;
            private BoolVar digitalOutputs;
            private BoolVar digitalIoIoLink;
            private BoolVar testMode;
            private BoolVar diagnosticMemory;
            #endregion
            #endregion
            #endregion
            #region Protected Methods
            protected override void DoInit(CalculatorFactory calcFactory) {
              base.DoInit(calcFactory);
            }
            #endregion
            #region Private methods
            /// <summary>
            /// Names here mirror the Add calls in the name constructor one for one.
            /// </summary>
            private void SetFields() {
              this.dynamicData = (BoolVar)this.Members["DynamicData"];
              this.ioInputsOutputsGeneral = (BoolVar)this.Members["IoInputsOutputsGeneral"];
              this.digitalInputsOutputs = (BoolVar)this.Members["DigitalInputsOutputs"];
              this.digitalInputs = (BoolVar)this.Members["DigitalInputs"];
              this.digitalOutputs = (BoolVar)this.Members["DigitalOutputs"];
              this.digitalIoIoLink = (BoolVar)this.Members["DigitalIoIoLink"];
              this.testMode = (BoolVar)this.Members["TestMode"];
              this.diagnosticMemory = (BoolVar)this.Members["DiagnosticMemory"];
            }
            #endregion
            #region IDockingT Members
						/// <summary>
						/// All eight getters are explicit, so a DockingT reference alone does not
						/// expose them; cast to IDockingT first.
						/// </summary>
						BoolVar IDockingT.DynamicData {
              get {
                return this.dynamicData;
              }
            }

						BoolVar IDockingT.IoInputsOutputsGeneral {
              get {
                return this.ioInputsOutputsGeneral;
              }
            }

						BoolVar IDockingT.DigitalInputsOutputs {
              get {
                return this.digitalInputsOutputs;
              }
            }

						BoolVar IDockingT.DigitalInputs {
              get {
                return this.digitalInputs;
              }
            }

						BoolVar IDockingT.DigitalOutputs {
              get {
                return this.digitalOutputs;
              }
            }

						BoolVar IDockingT.DigitalIoIoLink {
              get {
                return this.digitalIoIoLink;
              }
            }

						BoolVar IDockingT.TestMode {
              get {
                return this.testMode;
              }
            }

						BoolVar IDockingT.DiagnosticMemory {
              get {
                return this.diagnosticMemory;
              }
            }
            #endregion
            #region IDockingT Members
						DockingT IDockingT.GetVar() {
							return this;
						}
            #endregion
          }
          public partial class MotionT : GenBaseComplexVar, IMotionT {
            #region Constructors
            /// <summary>
            /// Holds a motion mode group and a Moving flag; only Moving is marked with
            /// DefaultSaveData here, and Mode gets no such setting in this constructor.
            /// </summary>
            public MotionT(string name, VariantFactory varFactory) : base(name) {
              this.DefaultSaveData = true;
              this.Add(this.mode = new MotionModeT("Mode", varFactory));
              this.Add(this.moving = new BoolVar("Moving"));
              this.moving.DefaultSaveData = true;
              this.Fixed = true;
            }

            /// <summary>
            /// Like the other copy constructors, this calls SetFields right after the base copy.
            /// </summary>
            public MotionT(MotionT source) : base(source) {
              this.SetFields();
            }

            protected MotionT(MotionT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) {
              this.SetFields();
            }
            #endregion

            #region Fields
            #region Variables
            /// <summary>
            /// Cached references to the Mode and Moving members added in the name constructor.
            /// </summary>
            private MotionModeT mode;
            private BoolVar moving;
            #endregion
            #endregion
          }
        }
      }
    }
  }
}
