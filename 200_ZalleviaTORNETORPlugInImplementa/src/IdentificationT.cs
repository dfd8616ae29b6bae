namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
	using Zallevia.Common.Parameter;
	using Zallevia.Common.Properties;
	using Zallevia.EditorSDK.Data;
	using Zallevia.TORNETOR.Interfaces.PlugInInterface;
	using Zallevia.TORNETOR.PlugInBase;
	using Zallevia.TORNETOR.PlugInBase.Data;

	public partial class EXCMVarsT
	{
		public partial class CmmoBaseT
		{
			public partial class DataT
			{
				/// <summary>
				/// Implementation of IIdentificationT
				/// </summary>
				public partial class IdentificationT : GenBaseComplexVar, CmmoBaseT.DataT.IIdentificationT
				{
					public IdentificationT(string name, VariantFactory varFactory)
						: base(name)
					{
						// The container itself is saved with default data too, so an
						// identification that was never edited is still written out.
						this.DefaultSaveData = true;

							// add ProductType 
						base.Add(productType = new LongVar("ProductType"));

							// add MotorTechnology 
						base.Add(motorTechnology = new IntVar("MotorTechnology"));

							// add NominalCurrent 
						base.Add(nominalCurrent = new IntVar("NominalCurrent"));

							// add InputVoltage 
						base.Add(inputVoltage = new IntVar("InputVoltage"));

							// add BusProtocol 
						base.Add(busProtocol = new BusProtocolsT("BusProtocol", varFactory));

							// add SwitchInputOutput 
						base.Add(switchInputOutput = new IntVar("SwitchInputOutput"));

							// add CountPhases 
						base.Add(countPhases = new IntVar("CountPhases"));

							// add Panel 
						base.Add(panel = new IntVar("Panel"));

							// add MeasuringUnit 
						base.Add(measuringUnit = new IntVar("MeasuringUnit"));

							// add Design 
						base.Add(design = new IntVar("Design"));

							// add FlangeSize 
						base.Add(flangeSize = new IntVar("FlangeSize"));

							// add ConstructionSize 
						base.Add(constructionSize = new IntVar("ConstructionSize"));

							// add ElectricConnection 
						base.Add(electricConnection = new IntVar("ElectricConnection"));

							// add Brake 
						base.Add(brake = new IntVar("Brake"));

							// initialize members
						constructionSize.DefaultSaveData = true;
						// DefaultSaveData is set on each member individually as well as on the
						// container, so every identification value is saved even while it still
						// holds its default.
						flangeSize.DefaultSaveData = true;
						design.DefaultSaveData = true;
						measuringUnit.DefaultSaveData = true;
						panel.DefaultSaveData = true;
						countPhases.DefaultSaveData = true;
						switchInputOutput.DefaultSaveData = true;
						inputVoltage.DefaultSaveData = true;
						nominalCurrent.DefaultSaveData = true;
						motorTechnology.DefaultSaveData = true;
						productType.DefaultSaveData = true;
						brake.DefaultSaveData = true;
						electricConnection.DefaultSaveData = true;

						// Once every member has been added, Fixed is set; it comes last so that
						// all Add calls above run before the member set is fixed.
						Fixed = true;
					}

					/// <summary>
					/// Copy constructor
					/// </summary>
					/// <param name="source">Element whose values will be assigned to this variable</param>
					public IdentificationT(IdentificationT source)
						: base(source)
					{

						// The base copy constructor copies the members but not the private fields,
						// so SetFields must rebind every field to the copied members; otherwise
						// the wrappers would return null.
						this.SetFields();
					}

					/// <summary>
					/// Extended copy constructor to additionally exclude assignment of expressions
					/// to calculated members.
					/// DoInit should be called afterwards to initalize this variable.
					/// </summary>
					/// <param name="source">Element whose values will be assigned to this variable</param>
					/// <param name="beginInit">If the variable should begin its initializationprocess</param>
					/// <param name="excludeExpressions">Determines whether the expressions of calculated members should be copied</param>
					protected IdentificationT(IdentificationT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
						// As with the plain copy constructor, the fields are rebound to the
						// members the base created; DoInit is expected to run afterwards.
						this.SetFields();
					}

					/// <summary>
					/// Only defers to the base; kept as an override so this type has a place for
					/// its own initialisation.
					/// </summary>
					protected override void DoInit(CalculatorFactory calcFactory)
					{
						base.DoInit(calcFactory);
					}

					private void SetFields()
					{
						// These casts rely on the member names and types registered in the
						// name/factory constructor; renaming a member there without changing it
						// here gives a failed lookup or an InvalidCastException when an instance
						// is copied.
						productType = (LongVar)(base.Members["ProductType"]);
						motorTechnology = (IntVar)(base.Members["MotorTechnology"]);
						nominalCurrent = (IntVar)(base.Members["NominalCurrent"]);
						inputVoltage = (IntVar)(base.Members["InputVoltage"]);
						busProtocol = (BusProtocolsT)(base.Members["BusProtocol"]);
						switchInputOutput = (IntVar)(base.Members["SwitchInputOutput"]);
						countPhases = (IntVar)(base.Members["CountPhases"]);
						panel = (IntVar)(base.Members["Panel"]);
						measuringUnit = (IntVar)(base.Members["MeasuringUnit"]);
						design = (IntVar)(base.Members["Design"]);
						flangeSize = (IntVar)(base.Members["FlangeSize"]);
						constructionSize = (IntVar)(base.Members["ConstructionSize"]);
						electricConnection = (IntVar)(base.Members["ElectricConnection"]);
						brake = (IntVar)(base.Members["Brake"]);
					}

					#region Wrappers
					/// <summary>
					/// Wrapper property wraps ProductType 
					/// </summary>
					LongVar CmmoBaseT.DataT.IIdentificationT.ProductType
					{
						get
						{
							return productType;
						}
					}

					/// <summary>
					/// Wrapper property wraps MotorTechnology 
					/// </summary>
					IntVar CmmoBaseT.DataT.IIdentificationT.MotorTechnology
					{
						get
						{
							return motorTechnology;
						}
					}

					/// <summary>
					/// Wrapper property wraps NominalCurrent 
					/// </summary>
					IntVar CmmoBaseT.DataT.IIdentificationT.NominalCurrent
					{
						get
						{
							return nominalCurrent;
						}
					}

					/// <summary>
					/// Wrapper property wraps InputVoltage 
					/// </summary>
					IntVar CmmoBaseT.DataT.IIdentificationT.InputVoltage
					{
						get
						{
							return inputVoltage;
						}
					}

					/// <summary>
					/// Wrapper property wraps BusProtocol 
					/// </summary>
					BusProtocolsT CmmoBaseT.DataT.IIdentificationT.BusProtocol
					{
						get
						{
							return busProtocol;
						}
					}

					/// <summary>
					/// Wrapper property wraps SwitchInputOutput 
					/// </summary>
					IntVar CmmoBaseT.DataT.IIdentificationT.SwitchInputOutput
					{
						get
						{
							return switchInputOutput;
						}
					}

					/// <summary>
					/// Wrapper property wraps CountPhases 
					/// </summary>
					IntVar CmmoBaseT.DataT.IIdentificationT.CountPhases
					{
						get
						{
							return countPhases;
						}
					}

					/// <summary>
					/// Wrapper property wraps Panel 
					/// </summary>
					IntVar CmmoBaseT.DataT.IIdentificationT.Panel
					{
						get
						{
							return panel;
						}
					}

					/// <summary>
					/// Wrapper property wraps MeasuringUnit 
					/// </summary>
					IntVar CmmoBaseT.DataT.IIdentificationT.MeasuringUnit
					{
						get
						{
							return measuringUnit;
						}
					}

					/// <summary>
					/// Wrapper property wraps Design 
					/// </summary>
					IntVar CmmoBaseT.DataT.IIdentificationT.Design
					{
						get
						{
							return design;
						}
					}

					/// <summary>
					/// Wrapper property wraps FlangeSize 
					/// </summary>
					IntVar CmmoBaseT.DataT.IIdentificationT.FlangeSize
					{
						get
						{
							return flangeSize;
						}
					}

					/// <summary>
					/// Wrapper property wraps ConstructionSize 
					/// </summary>
					IntVar CmmoBaseT.DataT.IIdentificationT.ConstructionSize
					{
						get
						{
							return constructionSize;
						}
					}

					/// <summary>
					/// Wrapper property wraps ElectricConnection 
					/// </summary>
					IntVar CmmoBaseT.DataT.IIdentificationT.ElectricConnection
					{
						get
						{
							return electricConnection;
						}
					}

					/// <summary>
					/// Wrapper property wraps Brake 
					/// </summary>
					IntVar CmmoBaseT.DataT.IIdentificationT.Brake
					{
						get
						{
							return brake;
						}
					}

					/// <summary>
					/// Returns this object as expression variant
					/// </summary>
					IdentificationT CmmoBaseT.DataT.IIdentificationT.GetVar()
					{
						return this;
					}
					#endregion
				}
			}
		}
	}
}
