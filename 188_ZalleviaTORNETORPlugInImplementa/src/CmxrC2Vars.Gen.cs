/*
 * Models a runtime list of entries as editor variables, where each entry holds one boolean member
 * named "Active". Each entry and the list are exposed through small interfaces that hand out the
 * member, an indexed element, the count and the concrete variable. An entry built by name creates
 * its member itself, while a copied entry takes its members from the base copy and then rebinds
 * its typed field by name.
 */
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
	public partial class CMXRC2VarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, ICMXRC2VarsT
	{
		public partial class RuntimeT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMXRC2VarsT.IRuntimeT
		{
			public partial class ProgramActiveListT : Zallevia.EditorSDK.Data.GenBaseArrayVar, CMXRC2VarsT.RuntimeT.IProgramActiveListT
			{
				public class EntryT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMXRC2VarsT.RuntimeT.ProgramActiveListT.IEntryT
				{
					/// <summary>
					/// Typed shortcut to the "Active" entry in Members, so the interface getter
					/// needs no lookup or cast.
					/// </summary>
					Zallevia.EditorSDK.Data.BoolVar active;

					/// <summary>
					/// Generic Constructor
					/// </summary>
					/// <param name="varFactory"></param>
					public EntryT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name)
					{
						DefaultSaveData = true;
		
						// Assigning inside Add makes the field and the Members entry the same
						// object.
						Add(active = new Zallevia.EditorSDK.Data.BoolVar("Active"));
						active.DefaultSaveData = true;
		
						// Set only after the member has been added.
						Fixed = true;
					}

					/// <summary>
					/// Copy constructor/cast
					/// </summary>
					/// <param name="source"></param>
					public EntryT(CMXRC2VarsT.RuntimeT.ProgramActiveListT.EntryT source) : base(source)
					{
						// The base copy fills Members but not this field, so it must be looked up
						// again or the Active getter would return null.
						SetFields();
					}

					/// <summary>
					/// Copy constructor/cast
					/// </summary>
					/// <param name="source"></param>
					protected EntryT(CMXRC2VarsT.RuntimeT.ProgramActiveListT.EntryT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}

					protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
					{
						base.DoInit(calcFactory);
					}

					private void SetFields()
					{
						// The cast throws InvalidCastException if the "Active" member is not a
						// BoolVar.
						active = (Zallevia.EditorSDK.Data.BoolVar)Members["Active"];
					}

					Zallevia.EditorSDK.Data.BoolVar CMXRC2VarsT.RuntimeT.ProgramActiveListT.IEntryT.Active { get { return active; } }

					CMXRC2VarsT.RuntimeT.ProgramActiveListT.EntryT CMXRC2VarsT.RuntimeT.ProgramActiveListT.IEntryT.GetVar() { return this; }
				}

				public interface IEntryT
				{
				    Zallevia.EditorSDK.Data.BoolVar Active { get; }

					CMXRC2VarsT.RuntimeT.ProgramActiveListT.EntryT GetVar();
				}

				/// <summary>
				/// Copy constructor/cast
				/// </summary>
				/// <param name="source"></param>
				public ProgramActiveListT(CMXRC2VarsT.RuntimeT.ProgramActiveListT source) : base(source)
				{
				}

				/// <summary>
				/// Copy constructor/cast
				/// </summary>
				/// <param name="source"></param>
				protected ProgramActiveListT(CMXRC2VarsT.RuntimeT.ProgramActiveListT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
				{
				}

				CMXRC2VarsT.RuntimeT.ProgramActiveListT.IEntryT CMXRC2VarsT.RuntimeT.IProgramActiveListT.this[int i]
				{
				    // An element that is not an IEntryT makes this cast throw
				    // InvalidCastException.
				    get { return (CMXRC2VarsT.RuntimeT.ProgramActiveListT.IEntryT)Members[i]; }
				}

				/// <summary>
				/// Reports the base array's Count.
				/// </summary>
				int CMXRC2VarsT.RuntimeT.IProgramActiveListT.GetCount() { return Count; }

				CMXRC2VarsT.RuntimeT.ProgramActiveListT CMXRC2VarsT.RuntimeT.IProgramActiveListT.GetVar() { return this; }
			}
		}
	}
}
