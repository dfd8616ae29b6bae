/*
 * Defines editor variable types for a CMAX plug-in and the enums their values use. Each complex
 * type builds its children in its name constructor, adds them to the base member collection, sets
 * their save flags and only then sets Fixed. The copy constructors let the base constructor copy
 * the members and then rebind the typed fields by looking each child up in Members under the same
 * name string. Callers reach the children through explicitly implemented interfaces, whose
 * properties return the stored fields and whose GetVar returns the concrete object. The types
 * nest: DiagnosisT holds a MaintenanceT, which holds a StrokeLengthSumT.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
	#region Custom Variables

	public partial class CMAXVarsT
	{
		public partial class CMAXT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMAXVarsT.ICMAXT
		{
			public partial class DiagnosisT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMAXVarsT.CMAXT.IDiagnosisT
			{
				/// <summary>
				/// These four fields cache typed references to children kept in the base Members
				/// collection. SetFields fills them and the interface properties below read them,
				/// so a field is only as current as the last SetFields call.
				/// </summary>
				private CMAXVarsT.TypeDiagnosisListT diagnosisBuffer;
				private Zallevia.EditorSDK.Data.IntVar daysSinceSwitchOn;
				private Zallevia.EditorSDK.Data.IntVar msecOfDay;
				private CMAXVarsT.CMAXT.DiagnosisT.MaintenanceT maintenance;

				/// <summary>
				/// Looks each child up by its name key and casts it to its typed class. The keys
				/// must match the names the children were added under exactly. A cast throws
				/// InvalidCastException if the member stored under a key has a different type.
				/// </summary>
				private void SetFields()
				{
					diagnosisBuffer = (CMAXVarsT.TypeDiagnosisListT)Members["DiagnosisBuffer"];
					daysSinceSwitchOn = (Zallevia.EditorSDK.Data.IntVar)Members["DaysSinceSwitchOn"];
					msecOfDay = (Zallevia.EditorSDK.Data.IntVar)Members["MsecOfDay"];
					maintenance = (CMAXVarsT.CMAXT.DiagnosisT.MaintenanceT)Members["Maintenance"];
				}

				/// <summary>
				/// Explicit implementation, so this getter is reachable only through an IDiagnosisT
				/// reference, never through a plain DiagnosisT variable; the same holds for the
				/// other three getters.
				/// </summary>
				CMAXVarsT.ITypeDiagnosisListT CMAXVarsT.CMAXT.IDiagnosisT.DiagnosisBuffer
				{
					get { return (this.diagnosisBuffer); }
				}

				Zallevia.EditorSDK.Data.IntVar CMAXVarsT.CMAXT.IDiagnosisT.DaysSinceSwitchOn
				{
					get { return (this.daysSinceSwitchOn); }
				}

				Zallevia.EditorSDK.Data.IntVar CMAXVarsT.CMAXT.IDiagnosisT.MsecOfDay
				{
					get { return (this.msecOfDay); }
				}

				CMAXVarsT.CMAXT.DiagnosisT.IMaintenanceT CMAXVarsT.CMAXT.IDiagnosisT.Maintenance
				{
					get { return (this.maintenance); }
				}

				/// <summary>
				/// Returns the object itself, which lets a holder of IDiagnosisT get the concrete
				/// DiagnosisT without a cast.
				/// </summary>
				CMAXVarsT.CMAXT.DiagnosisT CMAXVarsT.CMAXT.IDiagnosisT.GetVar()
				{
					return (this);
				}
			}

			public partial class DiagnosisT
			{
				/// <summary>
				/// Groups four maintenance values: two integer counters, a nested StrokeLengthSumT
				/// and a text value. It follows the same build, copy and rebind pattern as the
				/// other complex types here.
				/// </summary>
				public class MaintenanceT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMAXVarsT.CMAXT.DiagnosisT.IMaintenanceT
				{
					private Zallevia.EditorSDK.Data.IntVar positionStrokes;
					private Zallevia.EditorSDK.Data.IntVar forceStrokes;
					private CMAXVarsT.CMAXT.DiagnosisT.MaintenanceT.StrokeLengthSumT strokeLengthSum;
					private Zallevia.EditorSDK.Data.StringVar operationHoursText;

					/// <summary>
					/// Order matters: the object's own DefaultSaveData is set first, then each
					/// child is created and added, then the children's flags are set, and Fixed is
					/// set only after every Add.
					/// </summary>
					public MaintenanceT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name)
					{
						this.DefaultSaveData = true;

						Zallevia.EditorSDK.Data.IntVar vpositionStrokes;
						base.Add(vpositionStrokes = new Zallevia.EditorSDK.Data.IntVar("PositionStrokes"));
						this.positionStrokes = vpositionStrokes;
						Zallevia.EditorSDK.Data.IntVar vforceStrokes;
						base.Add(vforceStrokes = new Zallevia.EditorSDK.Data.IntVar("ForceStrokes"));
						this.forceStrokes = vforceStrokes;
						// The varFactory received here is passed straight on to the nested
						// StrokeLengthSumT constructor.
						base.Add(this.strokeLengthSum = new CMAXVarsT.CMAXT.DiagnosisT.MaintenanceT.StrokeLengthSumT("StrokeLengthSum", varFactory));
						base.Add(this.operationHoursText = new Zallevia.EditorSDK.Data.StringVar("OperationHoursText"));

						this.operationHoursText.DefaultSaveData = true;
						this.forceStrokes.DefaultSaveData = true;
						this.positionStrokes.DefaultSaveData = true;

						this.Fixed = true;
					}

					/// <summary>
					/// The fields are assigned only in the name constructor and in SetFields, and
					/// SetFields is private, so the base constructor cannot fill them. Without the
					/// SetFields call every interface getter on a copy would return null.
					/// </summary>
					public MaintenanceT(CMAXVarsT.CMAXT.DiagnosisT.MaintenanceT source) : base(source)
					{
						SetFields();
					}

					/// <summary>
					/// Passes beginInit and excludeExpressions through to the base unchanged, then
					/// rebinds the fields exactly as the public copy constructor does.
					/// </summary>
					protected MaintenanceT(CMAXVarsT.CMAXT.DiagnosisT.MaintenanceT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}

					/// <summary>
					/// Adds nothing to base.DoInit, so initialization with calcFactory is done
					/// entirely by the base class.
					/// </summary>
					protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
					{
						base.DoInit(calcFactory);
					}

					/// <summary>
					/// Uses the same name keys as the constructor; a key renamed in one place and
					/// not the other breaks copies only, because the name constructor never calls
					/// this.
					/// </summary>
					private void SetFields()
					{
						this.positionStrokes = (Zallevia.EditorSDK.Data.IntVar)Members["PositionStrokes"];
						this.forceStrokes = (Zallevia.EditorSDK.Data.IntVar)Members["ForceStrokes"];
						this.strokeLengthSum = (CMAXVarsT.CMAXT.DiagnosisT.MaintenanceT.StrokeLengthSumT)Members["StrokeLengthSum"];
						this.operationHoursText = (Zallevia.EditorSDK.Data.StringVar)Members["OperationHoursText"];
					}

					/// <summary>
					/// Each of these getters returns the cached field rather than looking the
					/// member up again, so the result is the instance that was bound at
					/// construction or copy.
					/// </summary>
					Zallevia.EditorSDK.Data.IntVar CMAXVarsT.CMAXT.DiagnosisT.IMaintenanceT.PositionStrokes
					{
						get { return (this.positionStrokes); }
					}

					Zallevia.EditorSDK.Data.IntVar CMAXVarsT.CMAXT.DiagnosisT.IMaintenanceT.ForceStrokes
					{
						get { return (this.forceStrokes); }
					}

					CMAXVarsT.CMAXT.DiagnosisT.MaintenanceT.IStrokeLengthSumT CMAXVarsT.CMAXT.DiagnosisT.IMaintenanceT.StrokeLengthSum
					{
						get { return (this.strokeLengthSum); }
					}

					Zallevia.EditorSDK.Data.StringVar CMAXVarsT.CMAXT.DiagnosisT.IMaintenanceT.OperationHoursText
					{
						get { return (this.operationHoursText); }
					}

					/// <summary>
					/// Gives callers holding IMaintenanceT the concrete MaintenanceT without a
					/// cast.
					/// </summary>
					CMAXVarsT.CMAXT.DiagnosisT.MaintenanceT CMAXVarsT.CMAXT.DiagnosisT.IMaintenanceT.GetVar()
					{
						return (this);
					}

					/// <summary>
					/// Holds an integer value and a string value side by side. The code shown here
					/// never computes one from the other.
					/// </summary>
					public class StrokeLengthSumT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMAXVarsT.CMAXT.DiagnosisT.MaintenanceT.IStrokeLengthSumT
					{
						private Zallevia.EditorSDK.Data.IntVar deviceValue;
						private Zallevia.EditorSDK.Data.StringVar displayValue;

						public StrokeLengthSumT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name)
						{
							// Sets this object's own save flag; MaintenanceT relies on this
							// because it does not set the flag on its StrokeLengthSum child.
							this.DefaultSaveData = true;

							// Both children are added with inline assignment, so each field refers
							// to the same instance that is stored in Members.
							base.Add(this.deviceValue = new Zallevia.EditorSDK.Data.IntVar("DeviceValue"));
							base.Add(this.displayValue = new Zallevia.EditorSDK.Data.StringVar("DisplayValue"));

							this.deviceValue.DefaultSaveData = true;
							this.displayValue.DefaultSaveData = true;
							// DisplayValue starts as the text 0.000, while DeviceValue gets no
							// explicit starting value here. The seed is set before Fixed.
							this.displayValue.SetValue(@"0.000", null);

							this.Fixed = true;
						}

						/// <summary>
						/// Rebinds deviceValue and displayValue from the copied members; without it
						/// both getters would return null on a copy.
						/// </summary>
						public StrokeLengthSumT(CMAXVarsT.CMAXT.DiagnosisT.MaintenanceT.StrokeLengthSumT source) : base(source)
						{
							SetFields();
						}

						/// <summary>
						/// Forwards both flags to the base unchanged and then rebinds like the
						/// public copy constructor.
						/// </summary>
						protected StrokeLengthSumT(CMAXVarsT.CMAXT.DiagnosisT.MaintenanceT.StrokeLengthSumT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
						{
							SetFields();
						}

						/// <summary>
						/// Pure pass-through to the base initialization.
						/// </summary>
						protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
						{
							base.DoInit(calcFactory);
						}

						private void SetFields()
						{
							this.deviceValue = (Zallevia.EditorSDK.Data.IntVar)Members["DeviceValue"];
							this.displayValue = (Zallevia.EditorSDK.Data.StringVar)Members["DisplayValue"];
						}

						/// <summary>
						/// Explicit implementation; callers see DeviceValue and DisplayValue only
						/// through IStrokeLengthSumT.
						/// </summary>
						Zallevia.EditorSDK.Data.IntVar CMAXVarsT.CMAXT.DiagnosisT.MaintenanceT.IStrokeLengthSumT.DeviceValue
						{
							get { return (this.deviceValue); }
						}

						Zallevia.EditorSDK.Data.StringVar CMAXVarsT.CMAXT.DiagnosisT.MaintenanceT.IStrokeLengthSumT.DisplayValue
						{
							get { return (this.displayValue); }
						}

						/// <summary>
						/// Returns this, so the concrete StrokeLengthSumT can be recovered from the
						/// interface.
						/// </summary>
						CMAXVarsT.CMAXT.DiagnosisT.MaintenanceT.StrokeLengthSumT CMAXVarsT.CMAXT.DiagnosisT.MaintenanceT.IStrokeLengthSumT.GetVar()
						{
							return (this);
						}
					}

					/// <summary>
					/// Read-only view of a StrokeLengthSumT. It has getters only, so holders can
					/// change the values inside the variables but cannot swap the variables
					/// themselves.
					/// </summary>
					public interface IStrokeLengthSumT
					{
						Zallevia.EditorSDK.Data.IntVar DeviceValue
						{
							get;
						}

						Zallevia.EditorSDK.Data.StringVar DisplayValue
						{
							get;
						}

						CMAXVarsT.CMAXT.DiagnosisT.MaintenanceT.StrokeLengthSumT GetVar();
					}
				}

				/// <summary>
				/// Read-only view of MaintenanceT. StrokeLengthSum is typed as the nested
				/// interface, so a caller walks down the tree through interfaces and calls GetVar
				/// only when it needs the concrete class.
				/// </summary>
				public interface IMaintenanceT
				{
					Zallevia.EditorSDK.Data.IntVar PositionStrokes
					{
						get;
					}

					Zallevia.EditorSDK.Data.IntVar ForceStrokes
					{
						get;
					}

					CMAXVarsT.CMAXT.DiagnosisT.MaintenanceT.IStrokeLengthSumT StrokeLengthSum
					{
						get;
					}

					Zallevia.EditorSDK.Data.StringVar OperationHoursText
					{
						get;
					}

					CMAXVarsT.CMAXT.DiagnosisT.MaintenanceT GetVar();
				}
			}

			/// <summary>
			/// Getter-only contract for configuration values. Several members use dedicated
			/// variable types rather than plain IntVar or StringVar, and GetVar returns the
			/// concrete ConfigurationT.
			/// </summary>
			public interface IConfigurationT
			{
				Zallevia.EditorSDK.Data.StringVar ControllerTypeName
				{
					get;
				}

				CMAXVarsT.TypeControllerTypeT ControllerType
				{
					get;
				}

				Zallevia.EditorSDK.Data.IntVar ModulPosition
				{
					get;
				}

				CMAXVarsT.TypeControllerLanguageT ControllerLanguage
				{
					get;
				}

				CMAXVarsT.TypeFirmwareVersionT ProjectFirmwareVersion
				{
					get;
				}

				CMAXVarsT.CMAXT.ConfigurationT GetVar();
			}

			/// <summary>
			/// Implemented explicitly by DiagnosisT above. Maintenance is exposed as IMaintenanceT
			/// rather than MaintenanceT, keeping the nested object behind its own interface.
			/// </summary>
			public interface IDiagnosisT
			{
				CMAXVarsT.ITypeDiagnosisListT DiagnosisBuffer
				{
					get;
				}

				Zallevia.EditorSDK.Data.IntVar DaysSinceSwitchOn
				{
					get;
				}

				Zallevia.EditorSDK.Data.IntVar MsecOfDay
				{
					get;
				}

				CMAXVarsT.CMAXT.DiagnosisT.IMaintenanceT Maintenance
				{
					get;
				}

				CMAXVarsT.CMAXT.DiagnosisT GetVar();
			}

			/// <summary>
			/// Many values come in pairs: a StringVar and a same-named IntVar with the suffix Raw,
			/// for example Revision with RevisionRaw or FirmwareVersion with FirmwareVersionRaw.
			/// SerialNumberRaw alone is a UIntVar. The code here does not tie the two halves of a
			/// pair together.
			/// </summary>
			public interface IInfoT
			{
				Zallevia.EditorSDK.Data.IntVar RevisionRaw
				{
					get;
				}

				Zallevia.EditorSDK.Data.StringVar Revision
				{
					get;
				}

				Zallevia.EditorSDK.Data.StringVar ManufacturerDeviceName
				{
					get;
				}

				Zallevia.EditorSDK.Data.StringVar Manufacturer
				{
					get;
				}

				Zallevia.EditorSDK.Data.StringVar HardwareVersion
				{
					get;
				}

				Zallevia.EditorSDK.Data.IntVar HardwareVersionRaw
				{
					get;
				}

				Zallevia.EditorSDK.Data.StringVar PluginVersion
				{
					get;
				}

				Zallevia.EditorSDK.Data.StringVar FirmwareVersion
				{
					get;
				}

				Zallevia.EditorSDK.Data.IntVar FirmwareVersionRaw
				{
					get;
				}

				Zallevia.EditorSDK.Data.StringVar FHPPVersion
				{
					get;
				}

				Zallevia.EditorSDK.Data.IntVar FHPPVersionRaw
				{
					get;
				}

				Zallevia.EditorSDK.Data.StringVar MinimumRequiredSoftwareVersion
				{
					get;
				}

				Zallevia.EditorSDK.Data.IntVar MinimumRequiredSoftwareVersionRaw
				{
					get;
				}

				Zallevia.EditorSDK.Data.StringVar RecommendedRequiredSoftwareVersion
				{
					get;
				}

				Zallevia.EditorSDK.Data.IntVar RecommendedRequiredSoftwareVersionRaw
				{
					get;
				}

				Zallevia.EditorSDK.Data.StringVar BootloaderVersion
				{
					get;
				}

				Zallevia.EditorSDK.Data.IntVar BootloaderVersionRaw
				{
					get;
				}

				Zallevia.EditorSDK.Data.StringVar BuildDate
				{
					get;
				}

				/// <summary>
				/// VariantCode is an integer and VariantName is a string. They do not follow the
				/// Raw naming used by the other pairs.
				/// </summary>
				Zallevia.EditorSDK.Data.IntVar VariantCode
				{
					get;
				}

				Zallevia.EditorSDK.Data.StringVar VariantName
				{
					get;
				}

				Zallevia.EditorSDK.Data.StringVar SerialNumber
				{
					get;
				}

				Zallevia.EditorSDK.Data.UIntVar SerialNumberRaw
				{
					get;
				}

				Zallevia.EditorSDK.Data.StringVar OrderNumber
				{
					get;
				}

				/// <summary>
				/// The only member typed as a nested interface, so the node data is reached through
				/// ICPXNodeT.
				/// </summary>
				CMAXVarsT.CMAXT.InfoT.ICPXNodeT CPXNode
				{
					get;
				}

				CMAXVarsT.CMAXT.InfoT GetVar();
			}
		}

		/// <summary>
		/// Holds four path and name strings for trace data. It uses the same construction and
		/// rebind pattern as the diagnosis types.
		/// </summary>
		public class TraceT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMAXVarsT.ITraceT
		{
			private Zallevia.EditorSDK.Data.StringVar traceDataPath;
			private Zallevia.EditorSDK.Data.StringVar tracePersistencePath;
			private Zallevia.EditorSDK.Data.StringVar traceDataFileProposalName;
			private Zallevia.EditorSDK.Data.StringVar exportPath;

			public TraceT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name)
			{
				this.DefaultSaveData = true;

				// The same local-then-field pattern as MaintenanceT, so each field is the instance
				// that was added to Members.
				Zallevia.EditorSDK.Data.StringVar vtraceDataPath;
				base.Add(vtraceDataPath = new Zallevia.EditorSDK.Data.StringVar("TraceDataPath"));
				this.traceDataPath = vtraceDataPath;
				Zallevia.EditorSDK.Data.StringVar vtracePersistencePath;
				base.Add(vtracePersistencePath = new Zallevia.EditorSDK.Data.StringVar("TracePersistencePath"));
				this.tracePersistencePath = vtracePersistencePath;
				Zallevia.EditorSDK.Data.StringVar vtraceDataFileProposalName;
				base.Add(vtraceDataFileProposalName = new Zallevia.EditorSDK.Data.StringVar("TraceDataFileProposalName"));
				this.traceDataFileProposalName = vtraceDataFileProposalName;
				Zallevia.EditorSDK.Data.StringVar vexportPath;
				base.Add(vexportPath = new Zallevia.EditorSDK.Data.StringVar("ExportPath"));
				this.exportPath = vexportPath;

				// Each of the four strings gets DefaultSaveData true followed by SaveMode None.
				// Persistence of these values therefore depends on both settings, and a change to
				// one should be checked against the other.
				this.traceDataFileProposalName.DefaultSaveData = true;
				this.traceDataFileProposalName.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.None;
				this.traceDataPath.DefaultSaveData = true;
				this.traceDataPath.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.None;
				this.tracePersistencePath.DefaultSaveData = true;
				this.tracePersistencePath.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.None;
				this.exportPath.DefaultSaveData = true;
				this.exportPath.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.None;

				this.Fixed = true;
			}

			/// <summary>
			/// Rebinds the four string fields from the copied members; without this the ITraceT
			/// getters would return null on a copy.
			/// </summary>
			public TraceT(CMAXVarsT.TraceT source) : base(source)
			{
				SetFields();
			}

			/// <summary>
			/// Forwards beginInit and excludeExpressions to the base unchanged, then rebinds.
			/// </summary>
			protected TraceT(CMAXVarsT.TraceT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
			{
				SetFields();
			}

			protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);
			}

			private void SetFields()
			{
				this.traceDataPath = (Zallevia.EditorSDK.Data.StringVar)Members["TraceDataPath"];
				this.tracePersistencePath = (Zallevia.EditorSDK.Data.StringVar)Members["TracePersistencePath"];
				this.traceDataFileProposalName = (Zallevia.EditorSDK.Data.StringVar)Members["TraceDataFileProposalName"];
				this.exportPath = (Zallevia.EditorSDK.Data.StringVar)Members["ExportPath"];
			}

			Zallevia.EditorSDK.Data.StringVar CMAXVarsT.ITraceT.TraceDataPath
			{
				get { return (this.traceDataPath); }
			}

			Zallevia.EditorSDK.Data.StringVar CMAXVarsT.ITraceT.TracePersistencePath
			{
				get { return (this.tracePersistencePath); }
			}

			Zallevia.EditorSDK.Data.StringVar CMAXVarsT.ITraceT.TraceDataFileProposalName
			{
				get { return (this.traceDataFileProposalName); }
			}

			Zallevia.EditorSDK.Data.StringVar CMAXVarsT.ITraceT.ExportPath
			{
				get { return (this.exportPath); }
			}

			/// <summary>
			/// Returns the object itself for callers holding ITraceT.
			/// </summary>
			CMAXVarsT.TraceT CMAXVarsT.ITraceT.GetVar()
			{
				return (this);
			}
		}

		/// <summary>
		/// A separate DoubleVar subclass for a single trace setting. The class adds nothing but the
		/// save flag, so its type is what tells it apart from the other DoubleVar settings below.
		/// </summary>
		public class TraceConfigXMinT : Zallevia.EditorSDK.Data.DoubleVar
		{
			public TraceConfigXMinT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name)
			{
				this.DefaultSaveData = true;
			}

			/// <summary>
			/// The copy constructor adds nothing; copying the value and the flags is left entirely
			/// to DoubleVar.
			/// </summary>
			public TraceConfigXMinT(CMAXVarsT.TraceConfigXMinT source) : base(source)
			{
			}

			protected TraceConfigXMinT(CMAXVarsT.TraceConfigXMinT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
			{
			}
		}

		/// <summary>
		/// Same shape as TraceConfigXMinT: a DoubleVar whose named constructor only sets
		/// DefaultSaveData.
		/// </summary>
		public class TraceConfigXMaxT : Zallevia.EditorSDK.Data.DoubleVar
		{
			public TraceConfigXMaxT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name)
			{
				this.DefaultSaveData = true;
			}

			public TraceConfigXMaxT(CMAXVarsT.TraceConfigXMaxT source) : base(source)
			{
			}

			protected TraceConfigXMaxT(CMAXVarsT.TraceConfigXMaxT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
			{
			}
		}

		/// <summary>
		/// The Y-axis counterpart of the X minimum and maximum types, with identical behavior.
		/// </summary>
		public class TraceConfigYMinT : Zallevia.EditorSDK.Data.DoubleVar
		{
			public TraceConfigYMinT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name)
			{
				this.DefaultSaveData = true;
			}

			public TraceConfigYMinT(CMAXVarsT.TraceConfigYMinT source) : base(source)
			{
			}

			protected TraceConfigYMinT(CMAXVarsT.TraceConfigYMinT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
			{
			}
		}

		public class TraceConfigYMaxT : Zallevia.EditorSDK.Data.DoubleVar
		{
			public TraceConfigYMaxT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name)
			{
				this.DefaultSaveData = true;
			}

			public TraceConfigYMaxT(CMAXVarsT.TraceConfigYMaxT source) : base(source)
			{
			}

			protected TraceConfigYMaxT(CMAXVarsT.TraceConfigYMaxT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
			{
			}
		}

		/// <summary>
		/// The Absolute and Relative variants below repeat the same pattern. Nothing in these
		/// classes keeps a minimum below its maximum or links an absolute value to a relative one.
		/// </summary>
		public class TraceConfigAbsoluteXMinT : Zallevia.EditorSDK.Data.DoubleVar
		{
			public TraceConfigAbsoluteXMinT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name)
			{
				this.DefaultSaveData = true;
			}

			public TraceConfigAbsoluteXMinT(CMAXVarsT.TraceConfigAbsoluteXMinT source) : base(source)
			{
			}

			protected TraceConfigAbsoluteXMinT(CMAXVarsT.TraceConfigAbsoluteXMinT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
			{
			}
		}

		public class TraceConfigAbsoluteXMaxT : Zallevia.EditorSDK.Data.DoubleVar
		{
			public TraceConfigAbsoluteXMaxT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name)
			{
				this.DefaultSaveData = true;
			}

			public TraceConfigAbsoluteXMaxT(CMAXVarsT.TraceConfigAbsoluteXMaxT source) : base(source)
			{
			}

			protected TraceConfigAbsoluteXMaxT(CMAXVarsT.TraceConfigAbsoluteXMaxT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
			{
			}
		}

		/// <summary>
		/// Same DoubleVar pattern; nothing here relates this value to the absolute minimum and
		/// maximum types.
		/// </summary>
		public class TraceConfigRelativeXDiffT : Zallevia.EditorSDK.Data.DoubleVar
		{
			public TraceConfigRelativeXDiffT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name)
			{
				this.DefaultSaveData = true;
			}

			public TraceConfigRelativeXDiffT(CMAXVarsT.TraceConfigRelativeXDiffT source) : base(source)
			{
			}

			protected TraceConfigRelativeXDiffT(CMAXVarsT.TraceConfigRelativeXDiffT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
			{
			}
		}

		public class TraceConfigAbsoluteYMinT : Zallevia.EditorSDK.Data.DoubleVar
		{
			public TraceConfigAbsoluteYMinT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name)
			{
				this.DefaultSaveData = true;
			}

			public TraceConfigAbsoluteYMinT(CMAXVarsT.TraceConfigAbsoluteYMinT source) : base(source)
			{
			}

			protected TraceConfigAbsoluteYMinT(CMAXVarsT.TraceConfigAbsoluteYMinT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
			{
			}
		}

		public class TraceConfigAbsoluteYMaxT : Zallevia.EditorSDK.Data.DoubleVar
		{
			public TraceConfigAbsoluteYMaxT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name)
			{
				this.DefaultSaveData = true;
			}

			public TraceConfigAbsoluteYMaxT(CMAXVarsT.TraceConfigAbsoluteYMaxT source) : base(source)
			{
			}

			protected TraceConfigAbsoluteYMaxT(CMAXVarsT.TraceConfigAbsoluteYMaxT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
			{
			}
		}

		public class TraceConfigRelativeYDiffT : Zallevia.EditorSDK.Data.DoubleVar
		{
			public TraceConfigRelativeYDiffT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name)
			{
				this.DefaultSaveData = true;
			}

			public TraceConfigRelativeYDiffT(CMAXVarsT.TraceConfigRelativeYDiffT source) : base(source)
			{
			}

			protected TraceConfigRelativeYDiffT(CMAXVarsT.TraceConfigRelativeYDiffT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
			{
			}
		}

		/// <summary>
		/// The precision settings are doubles like the range settings; nothing here restricts them
		/// to whole numbers.
		/// </summary>
		public class TraceConfigXPrecisionT : Zallevia.EditorSDK.Data.DoubleVar
		{
			public TraceConfigXPrecisionT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name)
			{
				this.DefaultSaveData = true;
			}

			public TraceConfigXPrecisionT(CMAXVarsT.TraceConfigXPrecisionT source) : base(source)
			{
			}

			protected TraceConfigXPrecisionT(CMAXVarsT.TraceConfigXPrecisionT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
			{
			}
		}

		public class TraceConfigYPrecisionT : Zallevia.EditorSDK.Data.DoubleVar
		{
			public TraceConfigYPrecisionT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name)
			{
				this.DefaultSaveData = true;
			}

			public TraceConfigYPrecisionT(CMAXVarsT.TraceConfigYPrecisionT source) : base(source)
			{
			}

			protected TraceConfigYPrecisionT(CMAXVarsT.TraceConfigYPrecisionT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
			{
			}
		}

		/// <summary>
		/// Format settings derive from StringVar rather than DoubleVar but follow the same
		/// constructor pattern.
		/// </summary>
		public class TraceConfigXFormatVarT : Zallevia.EditorSDK.Data.StringVar
		{
			public TraceConfigXFormatVarT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name)
			{
				this.DefaultSaveData = true;
			}

			public TraceConfigXFormatVarT(CMAXVarsT.TraceConfigXFormatVarT source) : base(source)
			{
			}

			protected TraceConfigXFormatVarT(CMAXVarsT.TraceConfigXFormatVarT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
			{
			}
		}

		public class TraceConfigYFormatVarT : Zallevia.EditorSDK.Data.StringVar
		{
			public TraceConfigYFormatVarT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name)
			{
				this.DefaultSaveData = true;
			}

			public TraceConfigYFormatVarT(CMAXVarsT.TraceConfigYFormatVarT source) : base(source)
			{
			}

			protected TraceConfigYFormatVarT(CMAXVarsT.TraceConfigYFormatVarT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
			{
			}
		}

		/// <summary>
		/// The unit strings also follow the same pattern; nothing in the shown code checks their
		/// content.
		/// </summary>
		public class TraceConfigXUnitStringVarT : Zallevia.EditorSDK.Data.StringVar
		{
			public TraceConfigXUnitStringVarT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name)
			{
				this.DefaultSaveData = true;
			}

			public TraceConfigXUnitStringVarT(CMAXVarsT.TraceConfigXUnitStringVarT source) : base(source)
			{
			}

			protected TraceConfigXUnitStringVarT(CMAXVarsT.TraceConfigXUnitStringVarT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
			{
			}
		}

		public class TraceConfigYUnitStringVarT : Zallevia.EditorSDK.Data.StringVar
		{
			public TraceConfigYUnitStringVarT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name)
			{
				this.DefaultSaveData = true;
			}

			public TraceConfigYUnitStringVarT(CMAXVarsT.TraceConfigYUnitStringVarT source) : base(source)
			{
			}

			protected TraceConfigYUnitStringVarT(CMAXVarsT.TraceConfigYUnitStringVarT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
			{
			}
		}

		/// <summary>
		/// The two members take the values 0 and 1, so default(AxisIndexEnum) is X.
		/// </summary>
		public enum AxisIndexEnum
		{
			X = 0,
			Y = 1
		}

		/// <summary>
		/// Reset is 0, so an unassigned BrakeActivationEnum reads as Reset.
		/// </summary>
		public enum BrakeActivationEnum
		{
			Reset = 0,
			Set = 1
		}

		/// <summary>
		/// The numbers run from 0 to 4 in declaration order, and default(ConfigurationStatusEnum)
		/// is NoSystemOfMeasurement.
		/// </summary>
		public enum ConfigurationStatusEnum
		{
			NoSystemOfMeasurement = 0,
			NoActuatorType = 1,
			NoConfiguration = 2,
			MovementTestNeeded = 3,
			ControllerReady = 4
		}

		public enum ControlTypeEnum
		{
			Position = 0,
			Force = 1
		}

		/// <summary>
		/// The values are consecutive from 0, and EN is the default value of the type.
		/// </summary>
		public enum ControllerLanguageEnum
		{
			EN = 0,
			DE = 1,
			ES = 2,
			FR = 3,
			IT = 4
		}

		/// <summary>
		/// OneAxis shares the value 176 with ControllerControllerTypeOneAxis. With two names on one
		/// value, .NET does not guarantee which name ToString or Enum.GetName returns, so compare
		/// by value, not by formatted text.
		/// </summary>
		public enum ControllerTypeEnum
		{
			InvalidEnumEntry = 0,
			ControllerControllerTypeOneAxis = 176,
			// Names other files use for these entries.
			OneAxis = ControllerControllerTypeOneAxis,
			// Entries the code names; their numbers are chosen because no file names them, apart from the known ones.
			BlockTransferAxisX = 177,
			BlockTransferAxisY = 178,
			ReferenceTransferAxisX = 179
		}

		/// <summary>
		/// Each Entry number equals the diameter in its name, for example Entry32 is 32, and Custom
		/// is 9999. Every alias below reuses one of these values, so parsing either name gives the
		/// same value.
		/// </summary>
		public enum CylinderDiameterFixedEnum
		{
			InvalidEnumEntry = 0,
			Entry18 = 18,
			Entry25 = 25,
			Entry32 = 32,
			Entry40 = 40,
			Entry50 = 50,
			Entry63 = 63,
			Entry80 = 80,
			Entry100 = 100,
			Entry125 = 125,
			Custom = 9999,
			// Names other files use for these entries.
			CylinderDiameter18 = Entry18,
			CylinderDiameter25 = Entry25,
			CylinderDiameter32 = Entry32,
			CylinderDiameter40 = Entry40,
			CylinderDiameter50 = Entry50,
			CylinderDiameter63 = Entry63,
			CylinderDiameter80 = Entry80,
			CylinderDiameter100 = Entry100,
			CylinderDiameter125 = Entry125,
			CylinderDiameterCustom = Custom,
			/// <summary>
			/// Unknown equals InvalidEnumEntry, which is 0, so default(CylinderDiameterFixedEnum)
			/// matches both names.
			/// </summary>
			Unknown = InvalidEnumEntry
		}

		/// <summary>
		/// As with the diameter enum, each Entry number equals its length, for example Entry750 is
		/// 750, and Custom is 9999.
		/// </summary>
		public enum CylinderLengthFixedEnum
		{
			InvalidEnumEntry = 0,
			Entry100 = 100,
			Entry160 = 160,
			Entry225 = 225,
			Entry300 = 300,
			Entry360 = 360,
			Entry450 = 450,
			Entry500 = 500,
			Entry600 = 600,
			Entry750 = 750,
			Entry850 = 850,
			Entry1000 = 1000,
			Entry1250 = 1250,
			Entry1500 = 1500,
			Entry1750 = 1750,
			Entry2000 = 2000,
			Custom = 9999,
			// Names other files use for these entries.
			Stroke100 = Entry100,
			Stroke160 = Entry160,
			Stroke225 = Entry225,
			Stroke300 = Entry300,
			Stroke360 = Entry360,
			Stroke450 = Entry450,
			Stroke500 = Entry500,
			Stroke600 = Entry600,
			Stroke750 = Entry750,
			Stroke850 = Entry850,
			Stroke1000 = Entry1000,
			Stroke1250 = Entry1250,
			Stroke1500 = Entry1500,
			Stroke1750 = Entry1750,
			Stroke2000 = Entry2000,
			StrokeCustom = Custom,
			/// <summary>
			/// Three names, InvalidEnumEntry, Unknown and NoEnumValue, share 0. Formatting a 0
			/// value can yield any of them.
			/// </summary>
			Unknown = InvalidEnumEntry,
			NoEnumValue = InvalidEnumEntry
		}

		/// <summary>
		/// Values 0 through 8 are consecutive. NotProductive is 255, so an int cast to this type
		/// between 9 and 254 gives a value with no name, and Enum.IsDefined reports false for it.
		/// </summary>
		public enum CylinderTypeEnum
		{
			NotConfigured = 0,
			KSL = 1,
			KS = 2,
			DGCI = 3,
			DNCI = 4,
			DSMI = 5,
			DDPC = 6,
			DDLI = 7,
			// Entries the code names; their numbers are chosen because no file names them, apart from the known ones.
			HighDynamicsWithForceControl = 8,
			NotProductive = 255
		}

		public enum DiagnosisActionTypeEnum
		{
			/// <summary>
			/// The values run from 0 to 2, and the default is Acknowledge.
			/// </summary>
			Acknowledge = 0,
			Resolve = 1,
			PowerOff = 2
		}

		/// <summary>
		/// The values 0 to 7 and 15 fit in four bits, and 8 to 14 have no names. Entry3 and Entry4
		/// are named only by their numbers.
		/// </summary>
		public enum DiagnosisLayerTypeEnum
		{
			Empty = 0,
			I = 1,
			W = 2,
			Entry3 = 3,
			Entry4 = 4,
			F1 = 5,
			F2 = 6,
			Poff = 7,
			FS = 15
		}

		public enum DiagnosisMessageTypeEnum
		{
			/// <summary>
			/// Error is 0, so an unset DiagnosisMessageTypeEnum reads as Error, not Warning.
			/// </summary>
			Error = 0,
			Warning = 1
		}

		public enum DiagnosisStatusTypeEnum
		{
			/// <summary>
			/// Ended is 0 and is therefore the default, even though it is not the first state a
			/// diagnosis would pass through.
			/// </summary>
			Ended = 0,
			Active = 1,
			Resolved = 2
		}

		public enum DriveProfileEnum
		{
			Standard = 0,
			Optimized = 1
		}

		/// <summary>
		/// NotFixed and ControllerFirmwareNotFixed share 0, so code testing for that case matches
		/// either name.
		/// </summary>
		public enum FirmwareVersionEnum
		{
			ControllerFirmwareNotFixed = 0,
			// Names other files use for these entries.
			NotFixed = ControllerFirmwareNotFixed,
			// Entries the code names; their numbers are chosen because no file names them, apart from the known ones.
			NotConfigured = -1,
			/// <summary>
			/// Both extra members are negative, so they cannot collide with 0 or with any positive
			/// version value.
			/// </summary>
			Unknown = -2
		}

		public enum HardwareSynchronizationActionEnum
		{
			/// <summary>
			/// NoAction is 0, so a default HardwareSynchronizationActionEnum requests nothing; the
			/// other actions run consecutively from 1 to 5.
			/// </summary>
			NoAction = 0,
			UpdateSerialNumbers = 1,
			LoadDeviceConfiguration = 2,
			AcceptDetectedData = 3,
			DownloadOptions = 4,
			Reconfigure = 5
		}

		/// <summary>
		/// The values are not sequential and two are negative, so code must not step through this
		/// enum by incrementing an int. InvalidEnumEntry is 0 and is the default.
		/// </summary>
		public enum HomingMethodEnum
		{
			InvalidEnumEntry = 0,
			CurrentPosition = 35,
			/// <summary>
			/// BlockNegative is -17 and BlockPositive is -18. Ordering comparisons on these values
			/// do not follow the order the members are declared in.
			/// </summary>
			BlockNegative = -17,
			BlockPositive = -18
		}
	}
	#endregion
}
