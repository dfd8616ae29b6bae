/*
 * Defines the nested variable types of the CMAX variable tree: a sequence step, a demo-mode block
 * holding a repeat flag and a list of steps, bit and byte items where a byte pairs a 0 to 255
 * value with an eight-element bit array, and a diagnosis record. Each name-based constructor
 * creates named child variables, adds them as members and sets Fixed. The copy constructors hand
 * the source to the base and then call SetFields, which rebinds the private fields by looking up
 * those same member names. Interface members expose the children, and GetVar returns the concrete
 * object. Computed values and limits are attached in DoInit through the calculator factory.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
	public partial class CMAXVarsT : DrivesVarsT, ICMAXVarsT
	{
		/// <summary>
		/// One step of a demo sequence with five children (name, position, absolute-movement flag,
		/// delay time and comment), each flagged DefaultSaveData like the item itself.
		/// </summary>
		public class TypeSequenceItemT : GenBaseComplexVar, ITypeSequenceItemT
		{
			private StringVar name;

			private IntVar position;

			private BoolVar absoluteMovement;

			private DoubleVar delayTime;

			private StringVar comment;

			StringVar ITypeSequenceItemT.Name => name;

			IntVar ITypeSequenceItemT.Position => position;

			BoolVar ITypeSequenceItemT.AbsoluteMovement => absoluteMovement;

			DoubleVar ITypeSequenceItemT.DelayTime => delayTime;

			StringVar ITypeSequenceItemT.Comment => comment;

			public TypeSequenceItemT(string name, VariantFactory varFactory)
				: base(name)
			{
				base.DefaultSaveData = true;
				this.name = new StringVar("Name");
				Add(this.name);
				// The strings given to each child here are the keys SetFields uses later, so
				// renaming a member means changing both places or the cast in SetFields fails.
				Add(position = new IntVar("Position"));
				Add(absoluteMovement = new BoolVar("AbsoluteMovement"));
				Add(delayTime = new DoubleVar("DelayTime"));
				comment = new StringVar("Comment");
				Add(comment);
				position.DefaultSaveData = true;
				this.name.DefaultSaveData = true;
				delayTime.DefaultSaveData = true;
				comment.DefaultSaveData = true;
				absoluteMovement.DefaultSaveData = true;
				Fixed = true;
			}

			/// <summary>
			/// base(source) does not set this class's fields, so SetFields reads them back from
			/// Members by name and they point at the children the base holds for this instance.
			/// </summary>
			public TypeSequenceItemT(TypeSequenceItemT source)
				: base(source)
			{
				SetFields();
			}

			/// <summary>
			/// Forwards beginInit and excludeExpressions unchanged to the base, then rebinds the
			/// fields the same way as the public copy constructor.
			/// </summary>
			protected TypeSequenceItemT(TypeSequenceItemT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
				SetFields();
			}

			/// <summary>
			/// Adds nothing to the base initialisation, so a sequence item has no expressions or
			/// validators of its own.
			/// </summary>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);
			}

			/// <summary>
			/// Each lookup is cast to the exact child type, so a member stored under one of these
			/// names with another type throws InvalidCastException.
			/// </summary>
			private void SetFields()
			{
				name = (StringVar)base.Members["Name"];
				position = (IntVar)base.Members["Position"];
				absoluteMovement = (BoolVar)base.Members["AbsoluteMovement"];
				delayTime = (DoubleVar)base.Members["DelayTime"];
				comment = (StringVar)base.Members["Comment"];
			}

			/// <summary>
			/// Returns this same instance, giving holders of the interface access to the concrete
			/// type.
			/// </summary>
			TypeSequenceItemT ITypeSequenceItemT.GetVar()
			{
				return this;
			}
		}

		public class TypeDemoModeT : GenBaseComplexVar, ITypeDemoModeT
		{
			/// <summary>
			/// Read-only, indexed and enumerable view of the sequence steps, with their count.
			/// </summary>
			public interface ISequenceListT : System.Collections.IEnumerable
			{
				ITypeSequenceItemT this[int index]
				{
					get;
				}

				int GetCount();

				SequenceListT GetVar();
			}

			public class SequenceListT : GenBaseArrayVar, ISequenceListT, System.Collections.IEnumerable
			{
				/// <summary>
				/// Casts the member at position i, so an index out of range behaves as the Members
				/// collection does.
				/// </summary>
				ITypeSequenceItemT ISequenceListT.this[int i] => (ITypeSequenceItemT)base.Members[i];

				/// <summary>
				/// The list starts with no elements. The "Item" sequence item is passed to the base
				/// as its template member, and BeginInit is then called on that template.
				/// </summary>
				public SequenceListT(string name, VariantFactory varFactory)
					: base(name, new TypeSequenceItemT("Item", varFactory))
				{
					base.DefaultSaveData = true;
					base.TemplateMember.BeginInit();
				}

				public SequenceListT(SequenceListT source)
					: base(source)
				{
				}

				protected SequenceListT(SequenceListT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
				{
				}

				/// <summary>
				/// Returns the current element count, which is 0 right after the name-based
				/// constructor.
				/// </summary>
				int ISequenceListT.GetCount()
				{
					return base.Count;
				}

				SequenceListT ISequenceListT.GetVar()
				{
					return this;
				}
			}

			private BoolVar repeatSequence;

			private SequenceListT sequenceList;

			BoolVar ITypeDemoModeT.RepeatSequence => repeatSequence;

			ISequenceListT ITypeDemoModeT.SequenceList => sequenceList;

			public TypeDemoModeT(string name, VariantFactory varFactory)
				: base(name)
			{
				// Only RepeatSequence gets DefaultSaveData here. SequenceList sets its own flag in
				// its constructor.
				base.DefaultSaveData = true;
				base.SaveMode = SaveModes.NoDesignMember;
				Add(repeatSequence = new BoolVar("RepeatSequence"));
				Add(sequenceList = new SequenceListT("SequenceList", varFactory));
				repeatSequence.DefaultSaveData = true;
				// The value is given as the text "true", so demo mode repeats by default until it
				// is changed.
				repeatSequence.SetValue("true");
				Fixed = true;
			}

			public TypeDemoModeT(TypeDemoModeT source)
				: base(source)
			{
				SetFields();
			}

			protected TypeDemoModeT(TypeDemoModeT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
				SetFields();
			}

			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);
			}

			/// <summary>
			/// The list is cast to the concrete SequenceListT so the field keeps the type that the
			/// interface property returns.
			/// </summary>
			private void SetFields()
			{
				repeatSequence = (BoolVar)base.Members["RepeatSequence"];
				sequenceList = (SequenceListT)base.Members["SequenceList"];
			}

			TypeDemoModeT ITypeDemoModeT.GetVar()
			{
				return this;
			}
		}

		public partial class BitItemT : GenBaseComplexVar, IBitItemT
		{
			/// <summary>
			/// Name and Value are passed out through IBitItemT without copying or wrapping.
			/// </summary>
			StringVar IBitItemT.Name => name;

			BoolVar IBitItemT.Value => value;

			protected BitItemT(BitItemT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
				SetFields();
			}

			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);
			}

			/// <summary>
			/// Rebinds name and value from the members "Name" and "Value" after a copy, so both
			/// names must exist with those types.
			/// </summary>
			private void SetFields()
			{
				name = (StringVar)base.Members["Name"];
				value = (BoolVar)base.Members["Value"];
			}

			BitItemT IBitItemT.GetVar()
			{
				return this;
			}
		}

		/// <summary>
		/// Byte-wide array of bit items. The "Nr" item is the template, and exactly eight elements
		/// are added.
		/// </summary>
		public class BitArrayTypeT : GenBaseArrayVar, IBitArrayTypeT, System.Collections.IEnumerable
		{
			IBitItemT IBitArrayTypeT.this[int i] => (IBitItemT)base.Members[i];

			public BitArrayTypeT(string name, VariantFactory varFactory)
				: base(name, new BitItemT("Nr", varFactory))
			{
				base.DefaultSaveData = true;
				base.TemplateMember.BeginInit();
				// Added in order, so index i holds the item named "Nr" followed by i, from Nr0 at
				// 0 to Nr7 at 7.
				Add(new BitItemT("Nr0", varFactory));
				Add(new BitItemT("Nr1", varFactory));
				Add(new BitItemT("Nr2", varFactory));
				Add(new BitItemT("Nr3", varFactory));
				Add(new BitItemT("Nr4", varFactory));
				Add(new BitItemT("Nr5", varFactory));
				Add(new BitItemT("Nr6", varFactory));
				Add(new BitItemT("Nr7", varFactory));
			}

			public BitArrayTypeT(BitArrayTypeT source)
				: base(source)
			{
			}

			protected BitArrayTypeT(BitArrayTypeT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
			}

			/// <summary>
			/// Is 8 after the name-based constructor and changes only if elements are later added
			/// or removed.
			/// </summary>
			int IBitArrayTypeT.GetCount()
			{
				return base.Count;
			}

			BitArrayTypeT IBitArrayTypeT.GetVar()
			{
				return this;
			}
		}

		/// <summary>
		/// Integer variable whose validators limit it to the byte range.
		/// </summary>
		public class TypeByteT : IntVar
		{
			public TypeByteT(string name, VariantFactory varFactory)
				: base(name)
			{
				base.DefaultSaveData = true;
			}

			public TypeByteT(TypeByteT source)
				: base(source)
			{
			}

			protected TypeByteT(TypeByteT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
			}

			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);
				// Both bounds are inclusive and share one message key. For example, 0 and 255
				// pass, -1 fails the first check and 256 fails the second.
				AddValidator(new Validator("{this} >= 0", "LimitByteMinMaxAbsolute", null, true, calcFactory));
				AddValidator(new Validator("{this} <= 255", "LimitByteMinMaxAbsolute", null, true, calcFactory));
			}
		}

		/// <summary>
		/// A named byte combining a validated value with its eight bit items. Only Name is flagged
		/// DefaultSaveData here, while Value and Bit set the flag in their own constructors.
		/// </summary>
		public class ByteItemT : GenBaseComplexVar, IByteItemT
		{
			private StringVar name;

			private TypeByteT value;

			private BitArrayTypeT bit;

			StringVar IByteItemT.Name => name;

			TypeByteT IByteItemT.Value => value;

			IBitArrayTypeT IByteItemT.Bit => bit;

			public ByteItemT(string name, VariantFactory varFactory)
				: base(name)
			{
				base.DefaultSaveData = true;
				Add(this.name = new StringVar("Name"));
				// Nothing in this class links Value to the Bit items, so changing one does not
				// update the other here.
				Add(value = new TypeByteT("Value", varFactory));
				Add(bit = new BitArrayTypeT("Bit", varFactory));
				this.name.DefaultSaveData = true;
				Fixed = true;
			}

			public ByteItemT(ByteItemT source)
				: base(source)
			{
				SetFields();
			}

			protected ByteItemT(ByteItemT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
				SetFields();
			}

			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);
			}

			/// <summary>
			/// Three lookups by name, including the custom TypeByteT and BitArrayTypeT types, so a
			/// member of the plain base type under these names would fail the cast.
			/// </summary>
			private void SetFields()
			{
				name = (StringVar)base.Members["Name"];
				value = (TypeByteT)base.Members["Value"];
				bit = (BitArrayTypeT)base.Members["Bit"];
			}

			ByteItemT IByteItemT.GetVar()
			{
				return this;
			}
		}

		/// <summary>
		/// One diagnosis entry with twelve children, all flagged DefaultSaveData. DisplayEnable and
		/// DiagnosisText are computed from Diagnosis in DoInit.
		/// </summary>
		public class DiagnosisListItemT : GenBaseComplexVar, IDiagnosisListItemT
		{
			private IntVar id;

			private IntVar diagnosis;

			private StringVar diagnosisText;

			private StringVar faultNumberText;

			private IntVar faultNumber;

			private StringVar faultText;

			private IntVar timestamp;

			private StringVar timestampText;

			private UIntVar additionalInformation;

			private StringVar additionalInformationText;

			private IntVar daysSinceInitialStart;

			private BoolVar displayEnable;

			IntVar IDiagnosisListItemT.Id => id;

			IntVar IDiagnosisListItemT.Diagnosis => diagnosis;

			StringVar IDiagnosisListItemT.DiagnosisText => diagnosisText;

			StringVar IDiagnosisListItemT.FaultNumberText => faultNumberText;

			IntVar IDiagnosisListItemT.FaultNumber => faultNumber;

			StringVar IDiagnosisListItemT.FaultText => faultText;

			IntVar IDiagnosisListItemT.Timestamp => timestamp;

			StringVar IDiagnosisListItemT.TimestampText => timestampText;

			UIntVar IDiagnosisListItemT.AdditionalInformation => additionalInformation;

			StringVar IDiagnosisListItemT.AdditionalInformationText => additionalInformationText;

			IntVar IDiagnosisListItemT.DaysSinceInitialStart => daysSinceInitialStart;

			BoolVar IDiagnosisListItemT.DisplayEnable => displayEnable;

			public DiagnosisListItemT(string name, VariantFactory varFactory)
				: base(name)
			{
				base.DefaultSaveData = true;
				id = new IntVar("Id");
				Add(id);
				diagnosis = new IntVar("Diagnosis");
				Add(diagnosis);
				diagnosisText = new StringVar("DiagnosisText");
				Add(diagnosisText);
				faultNumberText = new StringVar("FaultNumberText");
				Add(faultNumberText);
				faultNumber = new IntVar("FaultNumber");
				Add(faultNumber);
				faultText = new StringVar("FaultText");
				Add(faultText);
				timestamp = new IntVar("Timestamp");
				Add(timestamp);
				timestampText = new StringVar("TimestampText");
				Add(timestampText);
				// AdditionalInformation is the only unsigned member, and the other numbers use
				// IntVar.
				Add(additionalInformation = new UIntVar("AdditionalInformation"));
				additionalInformationText = new StringVar("AdditionalInformationText");
				Add(additionalInformationText);
				daysSinceInitialStart = new IntVar("DaysSinceInitialStart");
				Add(daysSinceInitialStart);
				Add(displayEnable = new BoolVar("DisplayEnable"));
				faultNumber.DefaultSaveData = true;
				displayEnable.DefaultSaveData = true;
				additionalInformationText.DefaultSaveData = true;
				faultText.DefaultSaveData = true;
				additionalInformation.DefaultSaveData = true;
				timestamp.DefaultSaveData = true;
				timestampText.DefaultSaveData = true;
				faultNumberText.DefaultSaveData = true;
				diagnosis.DefaultSaveData = true;
				diagnosisText.DefaultSaveData = true;
				daysSinceInitialStart.DefaultSaveData = true;
				id.DefaultSaveData = true;
				Fixed = true;
			}

			public DiagnosisListItemT(DiagnosisListItemT source)
				: base(source)
			{
				SetFields();
			}

			protected DiagnosisListItemT(DiagnosisListItemT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
				SetFields();
			}

			/// <summary>
			/// The expressions are attached after base initialisation and name their input as
			/// {Diagnosis}, so renaming that member also means editing both expression strings.
			/// </summary>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);
				// DisplayEnable is false when Diagnosis is 0 and true otherwise. For example, 0
				// gives false and 7 gives true.
				displayEnable.AddExpression("({Diagnosis}!=0)", calcFactory);
				// Builds a dotted text from the diagnosis number. For example, Diagnosis 12 yields
				// "Diagnosis.DiagnosisType.12".
				diagnosisText.AddExpression("Format(\"Diagnosis.DiagnosisType.{0}\", {Diagnosis})", calcFactory);
			}

			/// <summary>
			/// Rebinds all twelve fields by name after a copy, and the order matches the
			/// constructor only for readability.
			/// </summary>
			private void SetFields()
			{
				id = (IntVar)base.Members["Id"];
				diagnosis = (IntVar)base.Members["Diagnosis"];
				diagnosisText = (StringVar)base.Members["DiagnosisText"];
				faultNumberText = (StringVar)base.Members["FaultNumberText"];
				faultNumber = (IntVar)base.Members["FaultNumber"];
				faultText = (StringVar)base.Members["FaultText"];
				timestamp = (IntVar)base.Members["Timestamp"];
				timestampText = (StringVar)base.Members["TimestampText"];
				additionalInformation = (UIntVar)base.Members["AdditionalInformation"];
				additionalInformationText = (StringVar)base.Members["AdditionalInformationText"];
				daysSinceInitialStart = (IntVar)base.Members["DaysSinceInitialStart"];
				displayEnable = (BoolVar)base.Members["DisplayEnable"];
			}

			/// <summary>
			/// Returns this same instance for callers that hold only the interface.
			/// </summary>
			DiagnosisListItemT IDiagnosisListItemT.GetVar()
			{
				return this;
			}
		}
	}
}
