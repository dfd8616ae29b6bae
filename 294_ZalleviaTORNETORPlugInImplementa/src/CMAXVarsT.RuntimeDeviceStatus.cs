/*
 * Defines editor data variables that mirror the device's eight-byte cyclic input and output
 * frames, plus a decoded view of an I/O-direct output request, nested inside the runtime device
 * status of the CMAX variable tree. Each complex variable builds its named members in its main
 * constructor, registers them with Add, and then sets Fixed. The copy constructors instead rebind
 * the typed field shortcuts by looking each member up by name. Derived values are not assigned in
 * code but come from calculator expressions attached in DoInit, so the raw byte items are the
 * inputs and the combined words, identifier and parameter number follow from them. The I/O-direct
 * view reads its bytes from a sibling member named OutputData and gives each decoded value a range
 * validator. Callers reach members through the interfaces, whose GetVar returns the concrete
 * instance.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
	public partial class CMAXVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, ICMAXVarsT, Zallevia.TORNETOR.PlugInBase.Drives.IDrivesVarsT, Zallevia.TORNETOR.PlugInBase.IPlugInVars
	{
		public partial class RuntimeT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMAXVarsT.IRuntimeT
		{
			public partial class DeviceStatusT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMAXVarsT.RuntimeT.IDeviceStatusT
			{
				/// <summary>
				/// Read-only view of the input frame: eight raw byte items plus integers computed
				/// from them. GetVar hands back the concrete variable for code that needs the full
				/// base-class API.
				/// </summary>
				public interface IInputDataT
				{
					CMAXVarsT.IByteItemT Byte1 { get; }
					CMAXVarsT.IByteItemT Byte2 { get; }
					CMAXVarsT.IByteItemT Byte3 { get; }
					CMAXVarsT.IByteItemT Byte4 { get; }
					CMAXVarsT.IByteItemT Byte5 { get; }
					CMAXVarsT.IByteItemT Byte6 { get; }
					CMAXVarsT.IByteItemT Byte7 { get; }
					CMAXVarsT.IByteItemT Byte8 { get; }
					Zallevia.EditorSDK.Data.IntVar InputValue1 { get; }
					Zallevia.EditorSDK.Data.IntVar Byte34 { get; }
					Zallevia.EditorSDK.Data.IntVar Byte56 { get; }
					Zallevia.EditorSDK.Data.IntVar Byte78 { get; }
					Zallevia.EditorSDK.Data.IntVar Byte5678 { get; }
					Zallevia.EditorSDK.Data.IntVar Identifier { get; }
					Zallevia.EditorSDK.Data.IntVar PNU { get; }
					InputDataT GetVar();
				}
				/// <summary>
				/// Input frame variable. Byte1..Byte8 hold raw data, while the IntVar members get
				/// their values from expressions set in DoInit rather than from assignments in this
				/// class.
				/// </summary>
				public class InputDataT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMAXVarsT.RuntimeT.DeviceStatusT.IInputDataT
				{
					/// <summary>
					/// Typed shortcuts to the members registered under the same names. They must
					/// point at this instance's own member collection, which is why both copy
					/// constructors rebind them.
					/// </summary>
					private CMAXVarsT.ByteItemT byte1;
					private CMAXVarsT.ByteItemT byte2;
					private CMAXVarsT.ByteItemT byte3;
					private CMAXVarsT.ByteItemT byte4;
					private CMAXVarsT.ByteItemT byte5;
					private CMAXVarsT.ByteItemT byte6;
					private CMAXVarsT.ByteItemT byte7;
					private CMAXVarsT.ByteItemT byte8;
					private Zallevia.EditorSDK.Data.IntVar inputValue1;
					private Zallevia.EditorSDK.Data.IntVar byte34;
					private Zallevia.EditorSDK.Data.IntVar byte56;
					private Zallevia.EditorSDK.Data.IntVar byte78;
					private Zallevia.EditorSDK.Data.IntVar byte5678;
					private Zallevia.EditorSDK.Data.IntVar identifier;
					private Zallevia.EditorSDK.Data.IntVar pNU;
					/// <summary>
					/// Builds a fresh member set. Each member is both stored in its field and
					/// passed to Add, so the field and Members["name"] refer to the same object.
					/// Member names must stay identical to the strings used in SetFields and in the
					/// {Name} references of DoInit.
					/// </summary>
					public InputDataT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
							: base(name)
					{
						// Marks the whole group for saving; each derived IntVar is also flagged
						// separately further down.
						this.DefaultSaveData = true;
						CMAXVarsT.ByteItemT o;
						// varFactory is handed only to the byte items; the IntVar members are
						// created without it.
						byte1 = o = new CMAXVarsT.ByteItemT("Byte1", varFactory);
						this.Add(o);
						byte2 = o = new CMAXVarsT.ByteItemT("Byte2", varFactory);
						this.Add(o);
						byte3 = o = new CMAXVarsT.ByteItemT("Byte3", varFactory);
						this.Add(o);
						byte4 = o = new CMAXVarsT.ByteItemT("Byte4", varFactory);
						this.Add(o);
						byte5 = o = new CMAXVarsT.ByteItemT("Byte5", varFactory);
						this.Add(o);
						byte6 = o = new CMAXVarsT.ByteItemT("Byte6", varFactory);
						this.Add(o);
						byte7 = o = new CMAXVarsT.ByteItemT("Byte7", varFactory);
						this.Add(o);
						byte8 = o = new CMAXVarsT.ByteItemT("Byte8", varFactory);
						this.Add(o);
						Zallevia.EditorSDK.Data.IntVar i2;
						inputValue1 = i2 = new Zallevia.EditorSDK.Data.IntVar("InputValue1");
						this.Add(i2);
						byte34 = i2 = new Zallevia.EditorSDK.Data.IntVar("Byte34");
						this.Add(i2);
						byte56 = i2 = new Zallevia.EditorSDK.Data.IntVar("Byte56");
						this.Add(i2);
						byte78 = i2 = new Zallevia.EditorSDK.Data.IntVar("Byte78");
						this.Add(i2);
						byte5678 = i2 = new Zallevia.EditorSDK.Data.IntVar("Byte5678");
						this.Add(i2);
						identifier = i2 = new Zallevia.EditorSDK.Data.IntVar("Identifier");
						this.Add(i2);
						pNU = i2 = new Zallevia.EditorSDK.Data.IntVar("PNU");
						this.Add(i2);
						// Only the expression-driven IntVars are flagged here; the byte items keep
						// whatever setting their own constructor gives them.
						this.identifier.DefaultSaveData = true;
						this.byte56.DefaultSaveData = true;
						this.byte78.DefaultSaveData = true;
						this.inputValue1.DefaultSaveData = true;
						this.byte34.DefaultSaveData = true;
						this.byte5678.DefaultSaveData = true;
						this.pNU.DefaultSaveData = true;
						// Set only after every member has been added, so the member list is
						// complete at that point.
						this.Fixed = true;
					}
					/// <summary>
					/// Copy constructor. The base constructor receives source, but this class's
					/// private fields are not assigned by it, so SetFields looks each one up in
					/// Members. Without that call every interface property would return null.
					/// </summary>
					public InputDataT(CMAXVarsT.RuntimeT.DeviceStatusT.InputDataT source)
							: base(source)
					{
						SetFields();
					}
					/// <summary>
					/// Same as the public copy constructor but forwards beginInit and
					/// excludeExpressions to the base; the field rebinding is needed in either
					/// case.
					/// </summary>
					protected InputDataT(CMAXVarsT.RuntimeT.DeviceStatusT.InputDataT source, bool beginInit, bool excludeExpressions)
							: base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}
					/// <summary>
					/// Attaches the calculator expressions after base initialisation. Braces name
					/// sibling members, and .Value reads a byte item's value. Example with Byte3 =
					/// 0x12 and Byte4 = 0x34: Byte34 = 0x12 * 0x100 | 0x34 = 0x1234, Identifier =
					/// (0x1234 &amp; 0xF000) / 0x1000 = 1, and PNU = 0x1234 &amp; 0xFFF = 0x234
					/// (564).
					/// </summary>
					protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
					{
						base.DoInit(calcFactory);
						// Takes the top four bits of Byte34, giving 0..15 while Byte34 stays
						// within 0..0xFFFF. It reads the derived Byte34 rather than the bytes
						// themselves, so it depends on that expression.
						this.identifier.AddExpression("(({Byte34} & 0xF000) / 0x1000)", calcFactory);
						// GetShortValue and SignedByte are calculator functions; only their
						// arguments are chosen here.
						this.byte56.AddExpression("GetShortValue({Byte5.Value}, {Byte6.Value})", calcFactory);
						this.byte78.AddExpression("GetShortValue({Byte7.Value}, {Byte8.Value})", calcFactory);
						this.inputValue1.AddExpression("SignedByte({Byte4.Value})", calcFactory);
						// Multiplying by 0x100 moves Byte3 into the high byte. The OR merges the
						// two parts cleanly only while both values lie in 0..255, since larger or
						// negative values would overlap bits.
						this.byte34.AddExpression("({Byte3.Value} * 0x100) | ({Byte4.Value})", calcFactory);
						// Combines bytes 5..8 with Byte5 most significant: 0x01, 0x02, 0x03, 0x04
						// give 0x01020304. As with Byte34, each byte must stay in 0..255 for the
						// OR to keep the parts apart.
						this.byte5678.AddExpression("({Byte5.Value} * 0x1000000) | ({Byte6.Value} * 0x10000) | ({Byte7.Value} * 0x100) | ({Byte8.Value})", calcFactory);
						// Takes the low twelve bits of Byte34, giving 0..4095. Identifier and PNU
						// together split Byte34 into 4 + 12 bits.
						this.pNU.AddExpression("({Byte34} & 0xFFF)", calcFactory);
					}
					/// <summary>
					/// Rebinds each typed field by name after copy construction. The double cast
					/// goes through VariantBase to the concrete type and throws
					/// InvalidCastException if the member under that name has another type.
					/// </summary>
					private void SetFields()
					{
						byte1 = ((CMAXVarsT.ByteItemT)(((Zallevia.EditorSDK.Data.VariantBase)(this.Members["Byte1"]))));
						byte2 = ((CMAXVarsT.ByteItemT)(((Zallevia.EditorSDK.Data.VariantBase)(this.Members["Byte2"]))));
						byte3 = ((CMAXVarsT.ByteItemT)(((Zallevia.EditorSDK.Data.VariantBase)(this.Members["Byte3"]))));
						byte4 = ((CMAXVarsT.ByteItemT)(((Zallevia.EditorSDK.Data.VariantBase)(this.Members["Byte4"]))));
						byte5 = ((CMAXVarsT.ByteItemT)(((Zallevia.EditorSDK.Data.VariantBase)(this.Members["Byte5"]))));
						byte6 = ((CMAXVarsT.ByteItemT)(((Zallevia.EditorSDK.Data.VariantBase)(this.Members["Byte6"]))));
						byte7 = ((CMAXVarsT.ByteItemT)(((Zallevia.EditorSDK.Data.VariantBase)(this.Members["Byte7"]))));
						byte8 = ((CMAXVarsT.ByteItemT)(((Zallevia.EditorSDK.Data.VariantBase)(this.Members["Byte8"]))));
						inputValue1 = ((Zallevia.EditorSDK.Data.IntVar)(((Zallevia.EditorSDK.Data.VariantBase)(this.Members["InputValue1"]))));
						byte34 = ((Zallevia.EditorSDK.Data.IntVar)(((Zallevia.EditorSDK.Data.VariantBase)(this.Members["Byte34"]))));
						byte56 = ((Zallevia.EditorSDK.Data.IntVar)(((Zallevia.EditorSDK.Data.VariantBase)(this.Members["Byte56"]))));
						byte78 = ((Zallevia.EditorSDK.Data.IntVar)(((Zallevia.EditorSDK.Data.VariantBase)(this.Members["Byte78"]))));
						byte5678 = ((Zallevia.EditorSDK.Data.IntVar)(((Zallevia.EditorSDK.Data.VariantBase)(this.Members["Byte5678"]))));
						identifier = ((Zallevia.EditorSDK.Data.IntVar)(((Zallevia.EditorSDK.Data.VariantBase)(this.Members["Identifier"]))));
						pNU = ((Zallevia.EditorSDK.Data.IntVar)(((Zallevia.EditorSDK.Data.VariantBase)(this.Members["PNU"]))));
					}
					/// <summary>
					/// Explicit implementations: these properties are visible only through
					/// IInputDataT, not on the class itself.
					/// </summary>
					CMAXVarsT.IByteItemT CMAXVarsT.RuntimeT.DeviceStatusT.IInputDataT.Byte1 { get { return byte1; } }
					CMAXVarsT.IByteItemT CMAXVarsT.RuntimeT.DeviceStatusT.IInputDataT.Byte2 { get { return byte2; } }
					CMAXVarsT.IByteItemT CMAXVarsT.RuntimeT.DeviceStatusT.IInputDataT.Byte3 { get { return byte3; } }
					CMAXVarsT.IByteItemT CMAXVarsT.RuntimeT.DeviceStatusT.IInputDataT.Byte4 { get { return byte4; } }
					CMAXVarsT.IByteItemT CMAXVarsT.RuntimeT.DeviceStatusT.IInputDataT.Byte5 { get { return byte5; } }
					CMAXVarsT.IByteItemT CMAXVarsT.RuntimeT.DeviceStatusT.IInputDataT.Byte6 { get { return byte6; } }
					CMAXVarsT.IByteItemT CMAXVarsT.RuntimeT.DeviceStatusT.IInputDataT.Byte7 { get { return byte7; } }
					CMAXVarsT.IByteItemT CMAXVarsT.RuntimeT.DeviceStatusT.IInputDataT.Byte8 { get { return byte8; } }
					Zallevia.EditorSDK.Data.IntVar CMAXVarsT.RuntimeT.DeviceStatusT.IInputDataT.InputValue1 { get { return inputValue1; } }
					Zallevia.EditorSDK.Data.IntVar CMAXVarsT.RuntimeT.DeviceStatusT.IInputDataT.Byte34 { get { return byte34; } }
					Zallevia.EditorSDK.Data.IntVar CMAXVarsT.RuntimeT.DeviceStatusT.IInputDataT.Byte56 { get { return byte56; } }
					Zallevia.EditorSDK.Data.IntVar CMAXVarsT.RuntimeT.DeviceStatusT.IInputDataT.Byte78 { get { return byte78; } }
					Zallevia.EditorSDK.Data.IntVar CMAXVarsT.RuntimeT.DeviceStatusT.IInputDataT.Byte5678 { get { return byte5678; } }
					Zallevia.EditorSDK.Data.IntVar CMAXVarsT.RuntimeT.DeviceStatusT.IInputDataT.Identifier { get { return identifier; } }
					Zallevia.EditorSDK.Data.IntVar CMAXVarsT.RuntimeT.DeviceStatusT.IInputDataT.PNU { get { return pNU; } }
					/// <summary>
					/// Returns this same instance, not a copy.
					/// </summary>
					CMAXVarsT.RuntimeT.DeviceStatusT.InputDataT CMAXVarsT.RuntimeT.DeviceStatusT.IInputDataT.GetVar()
					{
						return this;
					}
				}
				/// <summary>
				/// Read-only view of the output frame. It has the same byte items and combined
				/// words as the input frame, but no Identifier, PNU or InputValue1.
				/// </summary>
				public interface IOutputDataT
				{
					CMAXVarsT.IByteItemT Byte1 { get; }
					CMAXVarsT.IByteItemT Byte2 { get; }
					CMAXVarsT.IByteItemT Byte3 { get; }
					CMAXVarsT.IByteItemT Byte4 { get; }
					CMAXVarsT.IByteItemT Byte5 { get; }
					CMAXVarsT.IByteItemT Byte6 { get; }
					CMAXVarsT.IByteItemT Byte7 { get; }
					CMAXVarsT.IByteItemT Byte8 { get; }
					Zallevia.EditorSDK.Data.IntVar Byte34 { get; }
					Zallevia.EditorSDK.Data.IntVar Byte56 { get; }
					Zallevia.EditorSDK.Data.IntVar Byte78 { get; }
					Zallevia.EditorSDK.Data.IntVar Byte5678 { get; }
					OutputDataT GetVar();
				}
				/// <summary>
				/// Output frame variable, built and copied the same way as InputDataT but with four
				/// derived words instead of seven.
				/// </summary>
				public class OutputDataT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMAXVarsT.RuntimeT.DeviceStatusT.IOutputDataT
				{
					private CMAXVarsT.ByteItemT byte1;
					private CMAXVarsT.ByteItemT byte2;
					private CMAXVarsT.ByteItemT byte3;
					private CMAXVarsT.ByteItemT byte4;
					private CMAXVarsT.ByteItemT byte5;
					private CMAXVarsT.ByteItemT byte6;
					private CMAXVarsT.ByteItemT byte7;
					private CMAXVarsT.ByteItemT byte8;
					private Zallevia.EditorSDK.Data.IntVar byte34;
					private Zallevia.EditorSDK.Data.IntVar byte56;
					private Zallevia.EditorSDK.Data.IntVar byte78;
					private Zallevia.EditorSDK.Data.IntVar byte5678;
					/// <summary>
					/// These member names are also referenced from elsewhere: IODirectOutputDataT
					/// reads OutputData.Byte2, Byte3, Byte4 and Byte34 by these exact names.
					/// </summary>
					public OutputDataT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
							: base(name)
					{
						this.DefaultSaveData = true;
						CMAXVarsT.ByteItemT o;
						byte1 = o = new CMAXVarsT.ByteItemT("Byte1", varFactory);
						this.Add(o);
						byte2 = o = new CMAXVarsT.ByteItemT("Byte2", varFactory);
						this.Add(o);
						byte3 = o = new CMAXVarsT.ByteItemT("Byte3", varFactory);
						this.Add(o);
						byte4 = o = new CMAXVarsT.ByteItemT("Byte4", varFactory);
						this.Add(o);
						byte5 = o = new CMAXVarsT.ByteItemT("Byte5", varFactory);
						this.Add(o);
						byte6 = o = new CMAXVarsT.ByteItemT("Byte6", varFactory);
						this.Add(o);
						byte7 = o = new CMAXVarsT.ByteItemT("Byte7", varFactory);
						this.Add(o);
						byte8 = o = new CMAXVarsT.ByteItemT("Byte8", varFactory);
						this.Add(o);
						Zallevia.EditorSDK.Data.IntVar i2;
						byte34 = i2 = new Zallevia.EditorSDK.Data.IntVar("Byte34");
						this.Add(i2);
						byte56 = i2 = new Zallevia.EditorSDK.Data.IntVar("Byte56");
						this.Add(i2);
						byte78 = i2 = new Zallevia.EditorSDK.Data.IntVar("Byte78");
						this.Add(i2);
						byte5678 = i2 = new Zallevia.EditorSDK.Data.IntVar("Byte5678");
						this.Add(i2);
						this.byte5678.DefaultSaveData = true;
						this.byte34.DefaultSaveData = true;
						this.byte56.DefaultSaveData = true;
						this.byte78.DefaultSaveData = true;
						// Fixed is set last, after all twelve members are registered.
						this.Fixed = true;
					}
					/// <summary>
					/// As with InputDataT, the base constructor does not assign the private fields,
					/// so SetFields must run before any interface property is read.
					/// </summary>
					public OutputDataT(CMAXVarsT.RuntimeT.DeviceStatusT.OutputDataT source)
							: base(source)
					{
						SetFields();
					}
					protected OutputDataT(CMAXVarsT.RuntimeT.DeviceStatusT.OutputDataT source, bool beginInit, bool excludeExpressions)
							: base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}
					/// <summary>
					/// None of these four expressions reads another derived member. Each is built
					/// only from byte item values, so the order in which they are attached differs
					/// from InputDataT without any of them depending on another.
					/// </summary>
					protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
					{
						base.DoInit(calcFactory);
						this.byte5678.AddExpression("({Byte5.Value} * 0x1000000) | ({Byte6.Value} * 0x10000) | ({Byte7.Value} * 0x100) | ({Byte8.Value})", calcFactory);
						this.byte34.AddExpression("({Byte3.Value} * 0x100) | ({Byte4.Value})", calcFactory);
						this.byte56.AddExpression("GetShortValue({Byte5.Value}, {Byte6.Value})", calcFactory);
						this.byte78.AddExpression("GetShortValue({Byte7.Value}, {Byte8.Value})", calcFactory);
					}
					/// <summary>
					/// Uses the same name-based rebinding as InputDataT. A renamed member must be
					/// changed here, in the constructor, and in every expression that mentions it.
					/// </summary>
					private void SetFields()
					{
						byte1 = ((CMAXVarsT.ByteItemT)(((Zallevia.EditorSDK.Data.VariantBase)(this.Members["Byte1"]))));
						byte2 = ((CMAXVarsT.ByteItemT)(((Zallevia.EditorSDK.Data.VariantBase)(this.Members["Byte2"]))));
						byte3 = ((CMAXVarsT.ByteItemT)(((Zallevia.EditorSDK.Data.VariantBase)(this.Members["Byte3"]))));
						byte4 = ((CMAXVarsT.ByteItemT)(((Zallevia.EditorSDK.Data.VariantBase)(this.Members["Byte4"]))));
						byte5 = ((CMAXVarsT.ByteItemT)(((Zallevia.EditorSDK.Data.VariantBase)(this.Members["Byte5"]))));
						byte6 = ((CMAXVarsT.ByteItemT)(((Zallevia.EditorSDK.Data.VariantBase)(this.Members["Byte6"]))));
						byte7 = ((CMAXVarsT.ByteItemT)(((Zallevia.EditorSDK.Data.VariantBase)(this.Members["Byte7"]))));
						byte8 = ((CMAXVarsT.ByteItemT)(((Zallevia.EditorSDK.Data.VariantBase)(this.Members["Byte8"]))));
						byte34 = ((Zallevia.EditorSDK.Data.IntVar)(((Zallevia.EditorSDK.Data.VariantBase)(this.Members["Byte34"]))));
						byte56 = ((Zallevia.EditorSDK.Data.IntVar)(((Zallevia.EditorSDK.Data.VariantBase)(this.Members["Byte56"]))));
						byte78 = ((Zallevia.EditorSDK.Data.IntVar)(((Zallevia.EditorSDK.Data.VariantBase)(this.Members["Byte78"]))));
						byte5678 = ((Zallevia.EditorSDK.Data.IntVar)(((Zallevia.EditorSDK.Data.VariantBase)(this.Members["Byte5678"]))));
					}
					CMAXVarsT.IByteItemT CMAXVarsT.RuntimeT.DeviceStatusT.IOutputDataT.Byte1 { get { return byte1; } }
					CMAXVarsT.IByteItemT CMAXVarsT.RuntimeT.DeviceStatusT.IOutputDataT.Byte2 { get { return byte2; } }
					CMAXVarsT.IByteItemT CMAXVarsT.RuntimeT.DeviceStatusT.IOutputDataT.Byte3 { get { return byte3; } }
					CMAXVarsT.IByteItemT CMAXVarsT.RuntimeT.DeviceStatusT.IOutputDataT.Byte4 { get { return byte4; } }
					CMAXVarsT.IByteItemT CMAXVarsT.RuntimeT.DeviceStatusT.IOutputDataT.Byte5 { get { return byte5; } }
					CMAXVarsT.IByteItemT CMAXVarsT.RuntimeT.DeviceStatusT.IOutputDataT.Byte6 { get { return byte6; } }
					CMAXVarsT.IByteItemT CMAXVarsT.RuntimeT.DeviceStatusT.IOutputDataT.Byte7 { get { return byte7; } }
					CMAXVarsT.IByteItemT CMAXVarsT.RuntimeT.DeviceStatusT.IOutputDataT.Byte8 { get { return byte8; } }
					Zallevia.EditorSDK.Data.IntVar CMAXVarsT.RuntimeT.DeviceStatusT.IOutputDataT.Byte34 { get { return byte34; } }
					Zallevia.EditorSDK.Data.IntVar CMAXVarsT.RuntimeT.DeviceStatusT.IOutputDataT.Byte56 { get { return byte56; } }
					Zallevia.EditorSDK.Data.IntVar CMAXVarsT.RuntimeT.DeviceStatusT.IOutputDataT.Byte78 { get { return byte78; } }
					Zallevia.EditorSDK.Data.IntVar CMAXVarsT.RuntimeT.DeviceStatusT.IOutputDataT.Byte5678 { get { return byte5678; } }
					CMAXVarsT.RuntimeT.DeviceStatusT.OutputDataT CMAXVarsT.RuntimeT.DeviceStatusT.IOutputDataT.GetVar()
					{
						return this;
					}
				}
				/// <summary>
				/// Decoded view of an I/O-direct request: five integers derived from the output
				/// frame rather than from bytes of its own.
				/// </summary>
				public interface IIODirectOutputDataT
				{
					Zallevia.EditorSDK.Data.IntVar Identifier { get; }
					Zallevia.EditorSDK.Data.IntVar PNU { get; }
					Zallevia.EditorSDK.Data.IntVar SubIndex { get; }
					Zallevia.EditorSDK.Data.IntVar RecordNo { get; }
					Zallevia.EditorSDK.Data.IntVar Byte4 { get; }
					IODirectOutputDataT GetVar();
				}
				/// <summary>
				/// Unlike the frame classes, it owns no byte items. Every member's expression
				/// points outside it to OutputData by path, so it relies on a member with that name
				/// being reachable from where it is placed.
				/// </summary>
				public class IODirectOutputDataT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMAXVarsT.RuntimeT.DeviceStatusT.IIODirectOutputDataT
				{
					private Zallevia.EditorSDK.Data.IntVar identifier;
					private Zallevia.EditorSDK.Data.IntVar pNU;
					private Zallevia.EditorSDK.Data.IntVar subIndex;
					private Zallevia.EditorSDK.Data.IntVar recordNo;
					private Zallevia.EditorSDK.Data.IntVar byte4;
					/// <summary>
					/// Builds the five members in a fixed order and flags each one for saving; no
					/// member is given a value here.
					/// </summary>
					public IODirectOutputDataT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
							: base(name)
					{
						this.DefaultSaveData = true;
						Zallevia.EditorSDK.Data.IntVar o;
						identifier = o = new Zallevia.EditorSDK.Data.IntVar("Identifier");
						this.Add(o);
						pNU = o = new Zallevia.EditorSDK.Data.IntVar("PNU");
						this.Add(o);
						subIndex = o = new Zallevia.EditorSDK.Data.IntVar("SubIndex");
						this.Add(o);
						recordNo = o = new Zallevia.EditorSDK.Data.IntVar("RecordNo");
						this.Add(o);
						byte4 = o = new Zallevia.EditorSDK.Data.IntVar("Byte4");
						this.Add(o);
						this.recordNo.DefaultSaveData = true;
						this.pNU.DefaultSaveData = true;
						this.subIndex.DefaultSaveData = true;
						this.byte4.DefaultSaveData = true;
						this.identifier.DefaultSaveData = true;
						this.Fixed = true;
					}
					public IODirectOutputDataT(CMAXVarsT.RuntimeT.DeviceStatusT.IODirectOutputDataT source)
							: base(source)
					{
						SetFields();
					}
					protected IODirectOutputDataT(CMAXVarsT.RuntimeT.DeviceStatusT.IODirectOutputDataT source, bool beginInit, bool excludeExpressions)
							: base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}
					/// <summary>
					/// Each member gets an expression and then a validator. Every validator
					/// receives a range test on {this}, a name string, the same expression
					/// {Runtime.DeviceStatus.Motion.Mode} == 9, and true.
					/// </summary>
					protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
					{
						base.DoInit(calcFactory);
						// RecordNo copies Byte3 of the output frame. Its validator allows 1..128,
						// so a zero byte falls outside the range.
						this.recordNo.AddExpression("{OutputData.Byte3.Value}", calcFactory);
						this.recordNo.AddValidator(new Zallevia.EditorSDK.Data.Validator("{this} >= 1 & {this} <= 128", "LimitIODirectRecordNumber", "{Runtime.DeviceStatus.Motion.Mode} == 9", true, calcFactory));
						// Applies the same 12-bit mask as InputDataT.PNU, but to
						// OutputData.Byte34. The validator's 0..4095 range equals every value the
						// mask can produce.
						this.pNU.AddExpression("({OutputData.Byte34} & 0xFFF)", calcFactory);
						this.pNU.AddValidator(new Zallevia.EditorSDK.Data.Validator("{this} >= 0 & {this} <= 4095", "LimitIODirectPNUMinMaxAbsolute", "{Runtime.DeviceStatus.Motion.Mode} == 9", true, calcFactory));
						// SubIndex copies Byte2 and is limited to a full unsigned byte, 0..255.
						this.subIndex.AddExpression("{OutputData.Byte2.Value}", calcFactory);
						this.subIndex.AddValidator(new Zallevia.EditorSDK.Data.Validator("{this} >= 0 & {this} <= 255", "LimitByteMinMaxAbsolute", "{Runtime.DeviceStatus.Motion.Mode} == 9", true, calcFactory));
						// Byte4 accepts -128..255, which covers the byte read as either signed or
						// unsigned.
						this.byte4.AddExpression("{OutputData.Byte4.Value}", calcFactory);
						this.byte4.AddValidator(new Zallevia.EditorSDK.Data.Validator("{this} >= -128 & {this} <= 255", "LimitIODirectByteMinMaxAbsolute", "{Runtime.DeviceStatus.Motion.Mode} == 9", true, calcFactory));
						// Uses the same top-nibble extraction as the input side. With Byte34 =
						// 0x5ABC, (0x5ABC & 0xF000) / 0x1000 = 5, which is inside the 0..15 range.
						this.identifier.AddExpression("(({OutputData.Byte34} & 0xF000) / 0x1000)", calcFactory);
						this.identifier.AddValidator(new Zallevia.EditorSDK.Data.Validator("{this} >= 0 & {this} <= 15", "LimitIODirectReqIdMinMaxAbsolute", "{Runtime.DeviceStatus.Motion.Mode} == 9", true, calcFactory));
					}
					/// <summary>
					/// Rebinds the five fields by name for copy construction, the same way as the
					/// frame classes.
					/// </summary>
					private void SetFields()
					{
						identifier = ((Zallevia.EditorSDK.Data.IntVar)(((Zallevia.EditorSDK.Data.VariantBase)(this.Members["Identifier"]))));
						pNU = ((Zallevia.EditorSDK.Data.IntVar)(((Zallevia.EditorSDK.Data.VariantBase)(this.Members["PNU"]))));
						subIndex = ((Zallevia.EditorSDK.Data.IntVar)(((Zallevia.EditorSDK.Data.VariantBase)(this.Members["SubIndex"]))));
						recordNo = ((Zallevia.EditorSDK.Data.IntVar)(((Zallevia.EditorSDK.Data.VariantBase)(this.Members["RecordNo"]))));
						byte4 = ((Zallevia.EditorSDK.Data.IntVar)(((Zallevia.EditorSDK.Data.VariantBase)(this.Members["Byte4"]))));
					}
					Zallevia.EditorSDK.Data.IntVar CMAXVarsT.RuntimeT.DeviceStatusT.IIODirectOutputDataT.Identifier { get { return identifier; } }
					Zallevia.EditorSDK.Data.IntVar CMAXVarsT.RuntimeT.DeviceStatusT.IIODirectOutputDataT.PNU { get { return pNU; } }
					Zallevia.EditorSDK.Data.IntVar CMAXVarsT.RuntimeT.DeviceStatusT.IIODirectOutputDataT.SubIndex { get { return subIndex; } }
					Zallevia.EditorSDK.Data.IntVar CMAXVarsT.RuntimeT.DeviceStatusT.IIODirectOutputDataT.RecordNo { get { return recordNo; } }
					Zallevia.EditorSDK.Data.IntVar CMAXVarsT.RuntimeT.DeviceStatusT.IIODirectOutputDataT.Byte4 { get { return byte4; } }
					CMAXVarsT.RuntimeT.DeviceStatusT.IODirectOutputDataT CMAXVarsT.RuntimeT.DeviceStatusT.IIODirectOutputDataT.GetVar()
					{
						return this;
					}
				}
				/// <summary>
				/// Explicit IDeviceStatusT members of DeviceStatusT return its blockDownloadStatus
				/// and configurationStatus fields; GetVar again returns this instance.
				/// </summary>
				Zallevia.EditorSDK.Data.IntVar CMAXVarsT.RuntimeT.IDeviceStatusT.BlockDownloadStatus { get { return blockDownloadStatus; } }
				TypeConfigurationStatusT CMAXVarsT.RuntimeT.IDeviceStatusT.ConfigurationStatus { get { return configurationStatus; } }
				CMAXVarsT.RuntimeT.DeviceStatusT CMAXVarsT.RuntimeT.IDeviceStatusT.GetVar()
				{
					return this;
				}
			}
			public partial class ManualMoveDataT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMAXVarsT.RuntimeT.IManualMoveDataT
			{
				/// <summary>
				/// Manual-move settings: velocity and workpiece mass are each held as a double
				/// display value paired with an integer percentage, alongside a runtime position
				/// and a position step.
				/// </summary>
				private Zallevia.EditorSDK.Data.DoubleVar velocityDisplayValue;
				private Zallevia.EditorSDK.Data.IntVar velocityPercentage;
				private Zallevia.EditorSDK.Data.DoubleVar workpieceMassDisplayValue;
				private Zallevia.EditorSDK.Data.IntVar workpieceMassPercentage;
				private TypePositionRuntimeT position;
				private TypePositionBaseRuntimeT positionStep;
			}
		}
	}
}
