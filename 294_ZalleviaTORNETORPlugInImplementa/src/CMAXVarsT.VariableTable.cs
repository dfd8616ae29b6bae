/*
 * Defines the variable types behind a drive's variable table: a 4×4 grid of string entries, a
 * 100-item table whose items describe one parameter read/write row each, and a bit item pairing a
 * name with a boolean. Each complex type builds its named members in its name-based constructor,
 * marks them for saving, and sets Fixed once they are all added. Copy constructors instead let the
 * base copy the members and then re-bind the private fields by looking those members up by name.
 * Expressions and validators are attached only in DoInit, which needs a CalculatorFactory. The
 * array types cast members by position for their interface indexers.
 */
using System;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.Common;
using Zallevia.Common.Parameter;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
	public partial class CMAXVarsT : DrivesVarsT, ICMAXVarsT
    {

        

        #region Helper classes

		public partial class SingleRowT : GenBaseComplexVar, ISingleRowT
		{
#pragma warning disable 169
			/// <summary>
			/// Adds four string members named Entry0 to Entry3, and SetFields looks them up by
			/// these names, so renaming one here means renaming it there too.
			/// </summary>
			public SingleRowT(string name, VariantFactory varFactory) : base(name)
            {
				DefaultSaveData = true;
Add(entry0 = new StringVar("Entry0"));
Add(entry1 = new StringVar("Entry1"));
Add(entry2 = new StringVar("Entry2"));
Add(entry3 = new StringVar("Entry3"));
				entry3.DefaultSaveData = true;
				entry2.DefaultSaveData = true;
				entry0.DefaultSaveData = true;
				entry1.DefaultSaveData = true;
				// Fixed is set last, after every member has been added and flagged for saving.
				Fixed = true;				
			}
#pragma warning restore

			/// <summary>
			/// A new instance starts with null fields, and only the name constructor assigns them
			/// directly, so SetFields is what points them at the copied members.
			/// </summary>
			public SingleRowT(SingleRowT source) : base(source)
            {
				SetFields();
			}
			/// <summary>
			/// Passes beginInit and excludeExpressions through to the base copy, then re-binds the
			/// fields in the same way as the public copy constructor.
			/// </summary>
			protected SingleRowT(SingleRowT source, bool beginInit, bool excludeExpressions) :
				base(source, beginInit, excludeExpressions)
			{
				SetFields();
			}
			
			/// <summary>
			/// Rows add no expressions or validators of their own, so this only runs the base
			/// initialization.
			/// </summary>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);
			}
			/// <summary>
			/// Each lookup is cast to StringVar, so a member stored under one of these names with
			/// another type makes the cast throw InvalidCastException.
			/// </summary>
			private void SetFields()
			{
entry0 = (StringVar)Members["Entry0"];
entry1 = (StringVar)Members["Entry1"];
entry2 = (StringVar)Members["Entry2"];
entry3 = (StringVar)Members["Entry3"];
			}

            /// <summary>
            /// These are explicit interface implementations, so the entries are reachable only
            /// through an ISingleRowT reference, not through a SingleRowT variable.
            /// </summary>
            StringVar ISingleRowT.Entry0
            {
                get { return entry0; }
            }

            StringVar ISingleRowT.Entry1
            {
                get { return entry1; }
            }

            StringVar ISingleRowT.Entry2
            {
                get { return entry2; }
            }

            StringVar ISingleRowT.Entry3
            {
                get { return entry3; }
            }

            /// <summary>
            /// Lets code that holds only the interface get back the concrete row.
            /// </summary>
            SingleRowT ISingleRowT.GetVar()
            {
                return this;
            }
        }

		/// <summary>
		/// An array of SingleRowT with a template row named "Row". The name constructor adds four
		/// rows, so together with each row's four entries it forms a 4×4 grid of strings.
		/// </summary>
		public class MatrixT : GenBaseArrayVar, IMatrixT
        {
			public MatrixT(string name, VariantFactory varFactory) : base(name,
				new SingleRowT("Row", varFactory))
            {
				DefaultSaveData = true;
				// BeginInit is called on the template row right after base construction. The rows
				// added below are separate new instances, not copies of the template.
				TemplateMember.BeginInit(); 
				Add(new SingleRowT("Row0", varFactory));
Add(new SingleRowT("Row1", varFactory));
Add(new SingleRowT("Row2", varFactory));
Add(new SingleRowT("Row3", varFactory));
			}
			/// <summary>
			/// The matrix keeps no fields of its own, so its copy constructors have nothing to
			/// re-bind and only forward to the base.
			/// </summary>
			public MatrixT(MatrixT source)
                : base(source)
            {
			}
			protected MatrixT(MatrixT source, bool beginInit, bool excludeExpressions) :
				base(source, beginInit, excludeExpressions)
			{
			}

            #region IMatrixT Members

            ISingleRowT IMatrixT.this[int i]
            {
                get
                {
                    // Casts the member at position i. For a matrix built by the name constructor,
                    // the valid positions are 0 to 3.
                    return (ISingleRowT)Members[i];
                }
            }

            int IMatrixT.GetCount()
            {
                // Returns the base Count, which is 4 right after the name constructor.
                return Count;
            }
            MatrixT IMatrixT.GetVar()
            {
                return this;
            }

            #endregion
        }


		/// <summary>
		/// One row of the variable table. It holds a PNU number and index, a display style, read,
		/// status, write, error and control strings, a validity flag for the control value, and a
		/// comment.
		/// </summary>
		public class VariableTableItemT : GenBaseComplexVar, IVariableTableItemT
		{
			private BoolVar displayEnable;
			private IntVar pNU;
			private IntVar index;
			private DataStyleT dataStyle;
			private StringVar pNUReadValue;
			private StringVar statusValue;
			private StringVar pNUWriteValue;
			private StringVar pNUWriteError;
			private StringVar controlValue;
			private BoolVar isControlValueValid;
			private StringVar comment;
#pragma warning disable 169
			public VariableTableItemT(string name, VariantFactory varFactory) : base(name)
            {
				DefaultSaveData = true;
Add(displayEnable = new BoolVar("DisplayEnable"));
Add(pNU = new IntVar("PNU"));
Add(index = new IntVar("Index"));
Add(dataStyle = new DataStyleT("DataStyle", varFactory));
Add(pNUReadValue = new StringVar("PNUReadValue"));
Add(statusValue = new StringVar("StatusValue"));
Add(pNUWriteValue = new StringVar("PNUWriteValue"));
Add(pNUWriteError = new StringVar("PNUWriteError"));
Add(controlValue = new StringVar("ControlValue"));
Add(isControlValueValid = new BoolVar("IsControlValueValid"));
Add(comment = new StringVar("Comment"));



				// Each member is flagged for default saving. The runtime values also get
				// SaveModes.Ignore: read value, status, write value, write error, control value
				// and its validity flag. That leaves DisplayEnable, PNU, Index, Comment and
				// DataStyle without an Ignore mode.
				displayEnable.DefaultSaveData = true;
				index.DefaultSaveData = true;
				pNUWriteError.DefaultSaveData = true;
				pNUWriteError.SaveMode = SaveModes.Ignore;
				isControlValueValid.DefaultSaveData = true;
				isControlValueValid.SaveMode = SaveModes.Ignore;
				// Starts as true so the ControlValue validator attached in DoInit passes until
				// something sets this flag to false.
				isControlValueValid.SetValue("True");
				comment.DefaultSaveData = true;
				statusValue.DefaultSaveData = true;
				statusValue.SaveMode = SaveModes.Ignore;
				pNU.DefaultSaveData = true;
				controlValue.DefaultSaveData = true;
				controlValue.SaveMode = SaveModes.Ignore;
				
				pNUReadValue.DefaultSaveData = true;
				pNUReadValue.SaveMode = SaveModes.Ignore;
				
				pNUWriteValue.DefaultSaveData = true;
				pNUWriteValue.SaveMode = SaveModes.Ignore;
				
				Fixed = true;				
			}
#pragma warning restore

			/// <summary>
			/// As with the rows, SetFields is needed here because the copied instance's fields are
			/// otherwise null.
			/// </summary>
			public VariableTableItemT(VariableTableItemT source) : base(source)
            {
				SetFields();
			}
			protected VariableTableItemT(VariableTableItemT source, bool beginInit, bool excludeExpressions) :
				base(source, beginInit, excludeExpressions)
			{
				SetFields();
			}
			
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				// Base initialization runs first. The braced names in the expressions below refer
				// to sibling members of this item.
				base.DoInit(calcFactory);
				// DisplayEnable is computed rather than entered. Example: PNU 0, Index 0, empty
				// write value and empty comment give false. Setting only PNU to 12 gives true.
				displayEnable.AddExpression("({PNU}!= 0) | ({Index}!= 0) | ({PNUWriteValue} != \"\") | ({Comment} != \"\")", calcFactory);
				// Index must lie within 1 to 255, both ends included. Both bounds share one
				// message key, and each validator also receives "{DisplayEnable}" as its third
				// argument. A blank item has Index 0, below this minimum, but its DisplayEnable is
				// false.
				index.AddValidator(new Validator("{this} >= 1", "LimitVATIndexMinMaxAbsolute", "{DisplayEnable}", true, calcFactory));
				index.AddValidator(new Validator("{this} <= 255", "LimitVATIndexMinMaxAbsolute", "{DisplayEnable}", true, calcFactory));
				// PNU must lie within 0 to 4095, both ends included. The bounds share a message
				// key, and each validator gets the same "{DisplayEnable}" argument as the Index
				// checks.
				pNU.AddValidator(new Validator("{this} >= 0", "LimitVATPNUMinMaxAbsolute", "{DisplayEnable}", true, calcFactory));
				pNU.AddValidator(new Validator("{this} <= 4095", "LimitVATPNUMinMaxAbsolute", "{DisplayEnable}", true, calcFactory));
				// This validator's expression is just the IsControlValueValid flag, so its result
				// never looks at the ControlValue text. The check can fail only once that flag has
				// been set to false.
				controlValue.AddValidator(new Validator("{IsControlValueValid}", "InvalidControlValueFormat", "{DisplayEnable}", true, calcFactory));
			}
			private void SetFields()
			{
// The members come back by name with fixed types, so the names and types here must match those
// added in the name constructor.
displayEnable = (BoolVar)Members["DisplayEnable"];
pNU = (IntVar)Members["PNU"];
index = (IntVar)Members["Index"];
dataStyle = (DataStyleT)Members["DataStyle"];
pNUReadValue = (StringVar)Members["PNUReadValue"];
statusValue = (StringVar)Members["StatusValue"];
pNUWriteValue = (StringVar)Members["PNUWriteValue"];
pNUWriteError = (StringVar)Members["PNUWriteError"];
controlValue = (StringVar)Members["ControlValue"];
isControlValueValid = (BoolVar)Members["IsControlValueValid"];
comment = (StringVar)Members["Comment"];
			}

			#region IVariableTableItemT Members

			/// <summary>
			/// Explicit interface properties give read-only access to the bound members through
			/// IVariableTableItemT.
			/// </summary>
			BoolVar IVariableTableItemT.DisplayEnable
			{
				get { return displayEnable; }
			}

			IntVar IVariableTableItemT.PNU
			{
				get { return pNU; }
			}

			IntVar IVariableTableItemT.Index
			{
				get { return index; }
			}

			VariableTableItemT.DataStyleT IVariableTableItemT.DataStyle
			{
				get { return dataStyle; }
			}

			StringVar IVariableTableItemT.PNUReadValue
			{
				get { return pNUReadValue; }
			}

			StringVar IVariableTableItemT.StatusValue
			{
				get { return statusValue; }
			}

			StringVar IVariableTableItemT.PNUWriteValue
			{
				get { return pNUWriteValue; }
			}

			StringVar IVariableTableItemT.PNUWriteError
			{
				get { return pNUWriteError; }
			}

			StringVar IVariableTableItemT.ControlValue
			{
				get { return controlValue; }
			}

			BoolVar IVariableTableItemT.IsControlValueValid
			{
				get { return isControlValueValid; }
			}

			StringVar IVariableTableItemT.Comment
			{
				get { return comment; }
			}
			/// <summary>
			/// Returns this same instance as its concrete type for callers that hold only the
			/// interface.
			/// </summary>
			VariableTableItemT IVariableTableItemT.GetVar()
			{
				return this;
			}

			#endregion

			#region EnumMembers

			/// <summary>
			/// The members take the values 0 to 3 in declaration order, and DataStyleT stores them
			/// as plain integers. Reordering or inserting members would therefore change what
			/// existing integer values mean.
			/// </summary>
			public enum DataStyleEnum
			{
				Dec,
				Hex,
				Bin,
				Txt
			}


			/// <summary>
			/// An integer variable whose EnumEntries map four text keys to the integer values of
			/// DataStyleEnum.
			/// </summary>
			public class DataStyleT : IntVar
			{
				public DataStyleT(string name, VariantFactory varFactory) : base(name)
                {
					DefaultSaveData = true;
					ParaEnum pEnyum = new ParaEnum(false);
						// Each Add pairs a key with the integer cast of its enum member, so the
						// stored integer and the enum stay in step.
						pEnyum.Add("VariableTable_DataStyle_Dec", (int)DataStyleEnum.Dec);
						pEnyum.Add("VariableTable_DataStyle_Hex", (int)DataStyleEnum.Hex);
						pEnyum.Add("VariableTable_DataStyle_Bin", (int)DataStyleEnum.Bin);
						pEnyum.Add("VariableTable_DataStyle_Txt", (int)DataStyleEnum.Txt);
					EnumEntries = pEnyum;
				}
				public DataStyleT(DataStyleT source)
					: base(source)
				{
				}
				protected DataStyleT(DataStyleT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
				{
				}
				/// <summary>
				/// Hides the base integer Value. Code that holds the object as IntVar still sees
				/// the integer. The getter casts without checking range, so a stored 7 comes back
				/// as an undefined DataStyleEnum value and raises no error.
				/// </summary>
				public new DataStyleEnum Value
				{
					get { return (DataStyleEnum)base.Value; }
					set { base.Value = (int)value; }
				}
				/// <summary>
				/// Reads and writes the raw integer through base.Value, the same storage the
				/// enum-typed Value uses.
				/// </summary>
				public int IntValue
				{
					get { return base.Value; }
					set { base.Value = value; }
				}
			}

			#endregion
		}

		/// <summary>
		/// An array of VariableTableItemT with a template item named "Item". The name constructor
		/// adds 100 items, named Item0 to Item99.
		/// </summary>
		public class TypeVariableTableT : GenBaseArrayVar, ITypeVariableTableT
		{
			public TypeVariableTableT(string name, VariantFactory varFactory) : base(name,
				new VariableTableItemT("Item", varFactory))
            {
				DefaultSaveData = true;
				// As in MatrixT, only the template is put into init state here. Each item below is
				// a new instance.
				TemplateMember.BeginInit(); 
				Add(new VariableTableItemT("Item0", varFactory));
Add(new VariableTableItemT("Item1", varFactory));
Add(new VariableTableItemT("Item2", varFactory));
Add(new VariableTableItemT("Item3", varFactory));
Add(new VariableTableItemT("Item4", varFactory));
Add(new VariableTableItemT("Item5", varFactory));
Add(new VariableTableItemT("Item6", varFactory));
Add(new VariableTableItemT("Item7", varFactory));
Add(new VariableTableItemT("Item8", varFactory));
Add(new VariableTableItemT("Item9", varFactory));
Add(new VariableTableItemT("Item10", varFactory));
Add(new VariableTableItemT("Item11", varFactory));
Add(new VariableTableItemT("Item12", varFactory));
Add(new VariableTableItemT("Item13", varFactory));
Add(new VariableTableItemT("Item14", varFactory));
Add(new VariableTableItemT("Item15", varFactory));
Add(new VariableTableItemT("Item16", varFactory));
Add(new VariableTableItemT("Item17", varFactory));
Add(new VariableTableItemT("Item18", varFactory));
Add(new VariableTableItemT("Item19", varFactory));
Add(new VariableTableItemT("Item20", varFactory));
Add(new VariableTableItemT("Item21", varFactory));
Add(new VariableTableItemT("Item22", varFactory));
Add(new VariableTableItemT("Item23", varFactory));
Add(new VariableTableItemT("Item24", varFactory));
Add(new VariableTableItemT("Item25", varFactory));
Add(new VariableTableItemT("Item26", varFactory));
Add(new VariableTableItemT("Item27", varFactory));
Add(new VariableTableItemT("Item28", varFactory));
Add(new VariableTableItemT("Item29", varFactory));
Add(new VariableTableItemT("Item30", varFactory));
Add(new VariableTableItemT("Item31", varFactory));
Add(new VariableTableItemT("Item32", varFactory));
Add(new VariableTableItemT("Item33", varFactory));
Add(new VariableTableItemT("Item34", varFactory));
Add(new VariableTableItemT("Item35", varFactory));
Add(new VariableTableItemT("Item36", varFactory));
Add(new VariableTableItemT("Item37", varFactory));
Add(new VariableTableItemT("Item38", varFactory));
Add(new VariableTableItemT("Item39", varFactory));
Add(new VariableTableItemT("Item40", varFactory));
Add(new VariableTableItemT("Item41", varFactory));
Add(new VariableTableItemT("Item42", varFactory));
Add(new VariableTableItemT("Item43", varFactory));
Add(new VariableTableItemT("Item44", varFactory));
Add(new VariableTableItemT("Item45", varFactory));
Add(new VariableTableItemT("Item46", varFactory));
Add(new VariableTableItemT("Item47", varFactory));
Add(new VariableTableItemT("Item48", varFactory));
Add(new VariableTableItemT("Item49", varFactory));
Add(new VariableTableItemT("Item50", varFactory));
Add(new VariableTableItemT("Item51", varFactory));
Add(new VariableTableItemT("Item52", varFactory));
Add(new VariableTableItemT("Item53", varFactory));
Add(new VariableTableItemT("Item54", varFactory));
Add(new VariableTableItemT("Item55", varFactory));
Add(new VariableTableItemT("Item56", varFactory));
Add(new VariableTableItemT("Item57", varFactory));
Add(new VariableTableItemT("Item58", varFactory));
Add(new VariableTableItemT("Item59", varFactory));
Add(new VariableTableItemT("Item60", varFactory));
Add(new VariableTableItemT("Item61", varFactory));
Add(new VariableTableItemT("Item62", varFactory));
Add(new VariableTableItemT("Item63", varFactory));
Add(new VariableTableItemT("Item64", varFactory));
Add(new VariableTableItemT("Item65", varFactory));
Add(new VariableTableItemT("Item66", varFactory));
Add(new VariableTableItemT("Item67", varFactory));
Add(new VariableTableItemT("Item68", varFactory));
Add(new VariableTableItemT("Item69", varFactory));
Add(new VariableTableItemT("Item70", varFactory));
Add(new VariableTableItemT("Item71", varFactory));
Add(new VariableTableItemT("Item72", varFactory));
Add(new VariableTableItemT("Item73", varFactory));
Add(new VariableTableItemT("Item74", varFactory));
Add(new VariableTableItemT("Item75", varFactory));
Add(new VariableTableItemT("Item76", varFactory));
Add(new VariableTableItemT("Item77", varFactory));
Add(new VariableTableItemT("Item78", varFactory));
Add(new VariableTableItemT("Item79", varFactory));
Add(new VariableTableItemT("Item80", varFactory));
Add(new VariableTableItemT("Item81", varFactory));
Add(new VariableTableItemT("Item82", varFactory));
Add(new VariableTableItemT("Item83", varFactory));
Add(new VariableTableItemT("Item84", varFactory));
Add(new VariableTableItemT("Item85", varFactory));
Add(new VariableTableItemT("Item86", varFactory));
Add(new VariableTableItemT("Item87", varFactory));
Add(new VariableTableItemT("Item88", varFactory));
Add(new VariableTableItemT("Item89", varFactory));
Add(new VariableTableItemT("Item90", varFactory));
Add(new VariableTableItemT("Item91", varFactory));
Add(new VariableTableItemT("Item92", varFactory));
Add(new VariableTableItemT("Item93", varFactory));
Add(new VariableTableItemT("Item94", varFactory));
Add(new VariableTableItemT("Item95", varFactory));
Add(new VariableTableItemT("Item96", varFactory));
Add(new VariableTableItemT("Item97", varFactory));
Add(new VariableTableItemT("Item98", varFactory));
Add(new VariableTableItemT("Item99", varFactory));
			}

			public TypeVariableTableT(TypeVariableTableT source)
			    : base(source)
                {
			}
			protected TypeVariableTableT(TypeVariableTableT source, bool beginInit, bool excludeExpressions) :
				base(source, beginInit, excludeExpressions)
			{
			}

			#region ITypeVariableTableT Members

			IVariableTableItemT ITypeVariableTableT.this[int i]
			{
				get
				{
					// Casts the member at position i. For a table built by the name constructor,
					// the valid positions are 0 to 99.
					return (IVariableTableItemT)Members[i];
				}
			}

			int ITypeVariableTableT.GetCount()
			{
				// Returns the base Count, which is 100 right after the name constructor.
				return Count;
			}
			TypeVariableTableT ITypeVariableTableT.GetVar()
			{
				return this;
			}

			#endregion
		}

		public partial class BitItemT : GenBaseComplexVar, IBitItemT
		{
			/// <summary>
			/// This field shares its identifier with the constructor parameter, which is why the
			/// constructor has to write this.name to reach it.
			/// </summary>
			private StringVar name;
			private BoolVar value;
#pragma warning disable 169
			public BitItemT(string name, VariantFactory varFactory)
                : base(name)
            {
				DefaultSaveData = true;
				// The outer name is the item's own name and is passed to base, while "Name" is the
				// member holding the bit's label.
				Add(this.name = new StringVar("Name"));
				Add(value = new BoolVar("Value"));
				value.DefaultSaveData = true;
				this.name.DefaultSaveData = true;
				Fixed = true;
			}
#pragma warning restore
			/// <summary>
			/// After the base copy, SetFields re-binds the name and value fields to the copied
			/// members, so they are not left null.
			/// </summary>
			public BitItemT(BitItemT source) : base(source)
            {
				SetFields();
			}
		}


		#endregion Helper classes

	}
}
