/*
 * Orders IConfigLexem objects for a sort: first by a category read from the start of FormatName,
 * then by BeginBlock. From first to last, the categories are Routine, Variable, Callable, Label,
 * Constant, one shared StandardType/Type tier, Enum, KeyWord, Scope and Operator. Lexems in the
 * same tier are ordered by BeginBlock. Variables whose BeginBlock values tie are then ordered by
 * their System, Global, Project or Local kind. A lexem whose FormatName matches none of the
 * prefixes is ordered only by BeginBlock against anything, and the comparer keeps no state, so one
 * instance serves any number of comparisons.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.Serialization;

using Syncfusion.Windows.Forms.Edit;
using Syncfusion.Windows.Forms.Edit.Implementation;
using Syncfusion.Windows.Forms.Edit.Interfaces;
using Syncfusion.Windows.Forms.Edit.Utils;
using Syncfusion.Windows.Forms.Edit.Enums;
using Syncfusion.Windows.Forms.Edit.Events;
using Syncfusion.Windows.Forms.Edit.Structures;

using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Tools.Enums;
using Syncfusion.Windows.Forms.Tools.XPMenus;
using Zallevia.Libraries.TeachLanguageEditor;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor
{
	/// <summary>
	/// Simple compare class which sorts the lexems.
	/// </summary>
	public class LexemComparer : IComparer
	{
		#region IComparer Member

		/// <summary>
		/// Follows the IComparer sign rule: a negative result puts x before y and a positive one
		/// puts y first. The method finds x's category from its FormatName prefix, then looks up
		/// y's category inside that branch. A lower tier gives -1, a higher tier gives 1 and the
		/// same tier falls back to BeginBlock. For example, x "Constant..." against y "Routine..."
		/// returns 1, so the routine sorts first.
		/// </summary>
		public int Compare(object x, object y)
		{
			// Both operands must be non-null IConfigLexem instances; anything else, including a
			// plain string, raises ArgumentException before any comparison is made.
			if(x == null || !(x is IConfigLexem))
				throw new ArgumentException("Compares only objects of the type IConfigLexem");
			if(y == null || !(y is IConfigLexem))
				throw new ArgumentException("Compares only objects of the type IConfigLexem");

			// These casts cannot fail because both operands passed the is checks above. FormatName
			// must be non-null on both, since every branch below calls StartsWith on it.
			IConfigLexem lx = (IConfigLexem)x;
			IConfigLexem ly = (IConfigLexem)y;
			// Categories are matched by prefix only, so "RoutineX" counts as a routine and
			// "VariableLocal" enters the Variable branch. Routine is the first tier, so against
			// every other known category this branch returns -1.
			if(lx.FormatName.StartsWith("Routine"))
			{
				if(ly.FormatName.StartsWith("Routine"))
                {
                    // Within one tier, order comes from BeginBlock's own CompareTo, returned as
                    // is. Callers should test only its sign, not expect exactly -1, 0 or 1.
                    return lx.BeginBlock.CompareTo(ly.BeginBlock);
				}
				else if(ly.FormatName.StartsWith("Variable"))
                {
				    return -1;
				}
                else if (ly.FormatName.StartsWith("Callable"))
                {
                    return -1;
                }
                else if (ly.FormatName.StartsWith("Label"))
                {
                    return -1;
                }
				else if(ly.FormatName.StartsWith("Constant"))
                {
                    return -1;
                }
				else if(ly.FormatName.StartsWith("StandardType"))
                {
                    return -1;
                }
                else if (ly.FormatName.StartsWith("Type"))
                {
                    return -1;
                }
                else if (ly.FormatName.StartsWith("Enum"))
                {
                    return -1;
                }
				else if(ly.FormatName.StartsWith("KeyWord"))
                {
                    return -1;
                }
				else if(ly.FormatName.StartsWith("Scope"))
                {
                    return -1;
                }
                else if(ly.FormatName.StartsWith("Operator"))
                {
                    // If y's FormatName matches none of the prefixes, no branch here returns and
                    // control drops to the BeginBlock comparison at the end of the method.
                    return -1;
                }
			}
			else if(lx.FormatName.StartsWith("Variable"))
			{
				// Variable is the second tier: it sorts after routines only and before every later
				// category handled below.
				if(ly.FormatName.StartsWith("Routine"))
                {
				    return 1;
				}
				else if(ly.FormatName.StartsWith("Variable"))
                {
				    // Position decides first, so two variables with different BeginBlock values
				    // keep that order whatever their kinds. The kind checks below only break a tie
				    // in BeginBlock.
				    int res = lx.BeginBlock.CompareTo(ly.BeginBlock);
			        if (res != 0)
                        return res;
				    // The tie-break ladder is System, then Global, then Project, then Local.
				    // Variables of any other kind count as equal to Project ones. Example: equal
				    // BeginBlock, x "VariableGlobal" and y "VariableLocal" gives -1, so the global
				    // variable sorts first.
				    if(lx.FormatName.StartsWith("VariableSystem"))
					{
						if(ly.FormatName.StartsWith("VariableSystem"))
					    {
					        return 0;
						}
						else
						{
						    // A system variable ranks before every other variable kind, including
						    // ones without a recognised suffix. Two system variables tie with 0.
						    return -1;
						}
					}
					else if(lx.FormatName.StartsWith("VariableGlobal"))
					{
						if(ly.FormatName.StartsWith("VariableSystem"))
						{
						    return 1;
						}
						else if(ly.FormatName.StartsWith("VariableGlobal"))
						{
						    return 0;
						}
						else
						{
						    // Reached for a global x against a project, local or unrecognised
						    // variable y; global ranks ahead of all of these.
						    return -1;
						}
					}
					else if(lx.FormatName.StartsWith("VariableProject"))
					{
						if(ly.FormatName.StartsWith("VariableSystem"))
						{
						    return 1;
						}
						else if(ly.FormatName.StartsWith("VariableGlobal"))
						{
						    return 1;
						}
						else if(ly.FormatName.StartsWith("VariableLocal"))
						{
						    // Project variables rank before local ones but after system and global
						    // ones.
						    return -1;
						}
						else
						{
						    // A project variable against another project variable, or against a
						    // variable of unrecognised kind, is a tie. The mirrored case at the
						    // end of this branch also returns 0, so both argument orders agree.
						    return 0;
						}
					}
				    // Reached when x is VariableLocal or another variable kind. It ranks after
				    // system and global variables, a local one also after project variables.
				    if(ly.FormatName.StartsWith("VariableSystem") || ly.FormatName.StartsWith("VariableGlobal"))
				        return 1;
				    if(lx.FormatName.StartsWith("VariableLocal") && ly.FormatName.StartsWith("VariableProject"))
				        return 1;
				    // Local against local, and unrecognised against project, local or another
				    // unrecognised kind, all end here as ties. A stable order between them must
				    // come from the sort itself.
				    return 0;
				}
                else if (ly.FormatName.StartsWith("Callable"))
                {
                    // Every category after Variable in the ladder ranks higher, so each remaining
                    // check in this branch returns -1.
                    return -1;
                }
                else if (ly.FormatName.StartsWith("Label"))
                {
                    return -1;
                }
				else if(ly.FormatName.StartsWith("Constant"))
                {
                    return -1;
                }
				else if(ly.FormatName.StartsWith("StandardType"))
                {
                    return -1;
                }
                else if (ly.FormatName.StartsWith("Type"))
                {
                    return -1;
                }
                else if (ly.FormatName.StartsWith("Enum"))
                {
                    return -1;
                }
                else if (ly.FormatName.StartsWith("KeyWord"))
                {
                    return -1;
                }
                else if (ly.FormatName.StartsWith("Scope"))
                {
                    return -1;
                }
                else if(ly.FormatName.StartsWith("Operator"))
                {
                    return -1;
                }
			}
			else if(lx.FormatName.StartsWith("Callable"))
			{
				// Callable is the third tier: after routines and variables, before labels and
				// everything later.
				if(ly.FormatName.StartsWith("Routine"))
                {
                    return 1;
                }
				else if(ly.FormatName.StartsWith("Variable"))
                {
                    return 1;
                }
                else if (ly.FormatName.StartsWith("Callable"))
                {
                    // Two callables are ordered purely by BeginBlock, with no sub-kind tie-break
                    // as variables have.
                    return lx.BeginBlock.CompareTo(ly.BeginBlock);
                }
                else if (ly.FormatName.StartsWith("Label"))
                {
                    return -1;
                }
				else if(ly.FormatName.StartsWith("Constant"))
                {
                    return -1;
                }
				else if(ly.FormatName.StartsWith("StandardType"))
                {
                    return -1;
                }
                else if (ly.FormatName.StartsWith("Type"))
                {
                    return -1;
                }
                else if (ly.FormatName.StartsWith("Enum"))
                {
                    return -1;
                }
                else if (ly.FormatName.StartsWith("KeyWord"))
                {
                    return -1;
                }
                else if (ly.FormatName.StartsWith("Scope"))
                {
                    return -1;
                }
                else if(ly.FormatName.StartsWith("Operator"))
                {
                    return -1;
                }
			}
			else if (lx.FormatName.StartsWith("Label"))
			{
				// Label is the fourth tier. It returns 1 against the three earlier categories and
				// -1 against the later ones.
				if(ly.FormatName.StartsWith("Routine"))
                {
                    return 1;
                }
				else if(ly.FormatName.StartsWith("Variable"))
                {
                    return 1;
                }
                else if (ly.FormatName.StartsWith("Callable"))
                {
                    return 1;
                }
                else if (ly.FormatName.StartsWith("Label"))
                {
                    // Two labels are ordered by BeginBlock alone.
                    return lx.BeginBlock.CompareTo(ly.BeginBlock);
                }
				else if(ly.FormatName.StartsWith("Constant"))
                {
                    return -1;
                }
				else if(ly.FormatName.StartsWith("StandardType"))
                {
                    return -1;
                }
                else if (ly.FormatName.StartsWith("Type"))
                {
                    return -1;
                }
                else if (ly.FormatName.StartsWith("Enum"))
                {
                    return -1;
                }
                else if (ly.FormatName.StartsWith("KeyWord"))
                {
                    return -1;
                }
                else if (ly.FormatName.StartsWith("Scope"))
                {
                    return -1;
                }
                else if(ly.FormatName.StartsWith("Operator"))
                {
                    return -1;
                }
			}
			else if(lx.FormatName.StartsWith("Constant"))
			{
				// Constant is the fifth tier, ranking after labels and before both type kinds.
				if(ly.FormatName.StartsWith("Routine"))
                {
                    return 1;
                }
				else if(ly.FormatName.StartsWith("Variable"))
                {
                    return 1;
                }
                else if (ly.FormatName.StartsWith("Callable"))
                {
                    return 1;
                }
                else if (ly.FormatName.StartsWith("Label"))
                {
                    return 1;
                }
				else if(ly.FormatName.StartsWith("Constant"))
                {
                    // Two constants are ordered by BeginBlock alone.
                    return lx.BeginBlock.CompareTo(ly.BeginBlock);
                }
				else if(ly.FormatName.StartsWith("StandardType"))
                {
                    return -1;
                }
                else if (ly.FormatName.StartsWith("Type"))
                {
                    return -1;
                }
                else if (ly.FormatName.StartsWith("Enum"))
                {
                    return -1;
                }
                else if (ly.FormatName.StartsWith("KeyWord"))
                {
                    return -1;
                }
                else if (ly.FormatName.StartsWith("Scope"))
                {
                    return -1;
                }
                else if(ly.FormatName.StartsWith("Operator"))
                {
                    return -1;
                }
			}
			else if(lx.FormatName.StartsWith("StandardType"))
			{
				// StandardType and Type form one shared tier. Both come after constants and before
				// enums.
				if(ly.FormatName.StartsWith("Routine"))
                {
                    return 1;
                }
				else if(ly.FormatName.StartsWith("Variable"))
                {
                    return 1;
                }
                else if (ly.FormatName.StartsWith("Callable"))
                {
                    return 1;
                }
                else if (ly.FormatName.StartsWith("Label"))
                {
                    return 1;
                }
				else if(ly.FormatName.StartsWith("Constant"))
                {
                    return 1;
                }
				else if(ly.FormatName.StartsWith("StandardType"))
                {
                    // Inside the shared tier, BeginBlock decides even across the two kinds.
                    // Example: a StandardType whose BeginBlock compares lower than a Type's sorts
                    // before it, and the reverse holds too.
                    return lx.BeginBlock.CompareTo(ly.BeginBlock);
                }
                else if (ly.FormatName.StartsWith("Type"))
                {
                    // Comparing with Type here, and with StandardType in the Type branch, lets the
                    // two kinds interleave by position instead of forming separate groups.
                    return lx.BeginBlock.CompareTo(ly.BeginBlock);
                }
                else if(ly.FormatName.StartsWith("Enum"))
                {
                    return -1;
                }
                else if(ly.FormatName.StartsWith("KeyWord"))
                {
                    return -1;
                }
                else if(ly.FormatName.StartsWith("Scope"))
                {
                    return -1;
                }
                else if(ly.FormatName.StartsWith("Operator"))
                {
                    return -1;
                }
			}
			else if(lx.FormatName.StartsWith("Type"))
			{
				// The Type branch mirrors the StandardType branch. Because neither prefix is a
				// start of the other, testing "StandardType" before "Type" in both chains does not
				// change which branch a name takes.
				if(ly.FormatName.StartsWith("Routine"))
                {
                    return 1;
                }
				else if(ly.FormatName.StartsWith("Variable"))
                {
                    return 1;
                }
                else if (ly.FormatName.StartsWith("Callable"))
                {
                    return 1;
                }
                else if (ly.FormatName.StartsWith("Label"))
                {
                    return 1;
                }
				else if(ly.FormatName.StartsWith("Constant"))
                {
                    return 1;
                }
				else if(ly.FormatName.StartsWith("StandardType"))
                {
                    return lx.BeginBlock.CompareTo(ly.BeginBlock);
                }
                else if (ly.FormatName.StartsWith("Type"))
                {
                    return lx.BeginBlock.CompareTo(ly.BeginBlock);
                }
                else if (ly.FormatName.StartsWith("Enum"))
                {
                    return -1;
                }
                else if (ly.FormatName.StartsWith("KeyWord"))
                {
                    return -1;
                }
                else if (ly.FormatName.StartsWith("Scope"))
                {
                    return -1;
                }
                else if(ly.FormatName.StartsWith("Operator"))
                {
                    return -1;
                }
			}
            else if (lx.FormatName.StartsWith("Enum"))
            {
                // Enum ranks after the shared type tier and before keywords, scopes and operators.
                if (ly.FormatName.StartsWith("Routine"))
                {
                    return 1;
                }
                else if (ly.FormatName.StartsWith("Variable"))
                {
                    return 1;
                }
                else if (ly.FormatName.StartsWith("Callable"))
                {
                    return 1;
                }
                else if (ly.FormatName.StartsWith("Label"))
                {
                    return 1;
                }
                else if (ly.FormatName.StartsWith("Constant"))
                {
                    return 1;
                }
                else if (ly.FormatName.StartsWith("StandardType"))
                {
                    return 1;
                }
                else if (ly.FormatName.StartsWith("Type"))
                {
                    return 1;
                }
                else if (ly.FormatName.StartsWith("Enum"))
                {
                    // Two enums are ordered by BeginBlock alone.
                    return lx.BeginBlock.CompareTo(ly.BeginBlock);
                }
                else if (ly.FormatName.StartsWith("KeyWord"))
                {
                    return -1;
                }
                else if (ly.FormatName.StartsWith("Scope"))
                {
                    return -1;
                }
                else if (ly.FormatName.StartsWith("Operator"))
                {
                    return -1;
                }
            }
			else if(lx.FormatName.StartsWith("KeyWord"))
			{
				// KeyWord is the third-last tier: it returns 1 against every earlier category and
				// -1 against scopes and operators.
				if(ly.FormatName.StartsWith("Routine"))
                {
                    return 1;
                }
				else if(ly.FormatName.StartsWith("Variable"))
                {
                    return 1;
                }
                else if (ly.FormatName.StartsWith("Callable"))
                {
                    return 1;
                }
                else if (ly.FormatName.StartsWith("Label"))
                {
                    return 1;
                }
				else if(ly.FormatName.StartsWith("Constant"))
                {
                    return 1;
                }
				else if(ly.FormatName.StartsWith("StandardType"))
                {
                    return 1;
                }
                else if (ly.FormatName.StartsWith("Type"))
                {
                    return 1;
                }
                else if (ly.FormatName.StartsWith("Enum"))
                {
                    return 1;
                }
                else if (ly.FormatName.StartsWith("KeyWord"))
                {
                    // Two keywords are ordered by BeginBlock alone.
                    return lx.BeginBlock.CompareTo(ly.BeginBlock);
                }
                else if (ly.FormatName.StartsWith("Scope"))
                {
                    return -1;
                }
                else if(ly.FormatName.StartsWith("Operator"))
                {
                    return -1;
                }
			}
			else if(lx.FormatName.StartsWith("Scope"))
			{
				// Scope is the second-last tier, sorting after keywords and before operators only.
				if(ly.FormatName.StartsWith("Routine"))
                {
                    return 1;
                }
				else if(ly.FormatName.StartsWith("Variable"))
                {
                    return 1;
                }
                else if (ly.FormatName.StartsWith("Callable"))
                {
                    return 1;
                }
                else if (ly.FormatName.StartsWith("Label"))
                {
                    return 1;
                }
				else if(ly.FormatName.StartsWith("Constant"))
                {
                    return 1;
                }
				else if(ly.FormatName.StartsWith("StandardType"))
                {
                    return 1;
                }
                else if (ly.FormatName.StartsWith("Type"))
                {
                    return 1;
                }
                else if (ly.FormatName.StartsWith("Enum"))
                {
                    return 1;
                }
                else if (ly.FormatName.StartsWith("KeyWord"))
                {
                    return 1;
                }
                else if (ly.FormatName.StartsWith("Scope"))
                {
                    // Two scopes are ordered by BeginBlock alone.
                    return lx.BeginBlock.CompareTo(ly.BeginBlock);
                }
                else if(ly.FormatName.StartsWith("Operator"))
                {
                    return -1;
                }
			}
			else if(lx.FormatName.StartsWith("Operator"))
			{
				// Operator is the last tier, so this branch returns 1 against every other known
				// category.
				if(ly.FormatName.StartsWith("Routine"))
                {
                    return 1;
                }
				else if(ly.FormatName.StartsWith("Variable"))
                {
                    return 1;
                }
                else if (ly.FormatName.StartsWith("Callable"))
                {
                    return 1;
                }
                else if (ly.FormatName.StartsWith("Label"))
                {
                    return 1;
                }
				else if(ly.FormatName.StartsWith("Constant"))
                {
                    return 1;
                }
				else if(ly.FormatName.StartsWith("StandardType"))
                {
                    return 1;
                }
                else if (ly.FormatName.StartsWith("Type"))
                {
                    return 1;
                }
                else if (ly.FormatName.StartsWith("Enum"))
                {
                    return 1;
                }
                else if (ly.FormatName.StartsWith("KeyWord"))
                {
                    return 1;
                }
                else if (ly.FormatName.StartsWith("Scope"))
                {
                    return 1;
                }
                else if(ly.FormatName.StartsWith("Operator"))
                {
                    // Two operators are ordered by BeginBlock alone.
                    return lx.BeginBlock.CompareTo(ly.BeginBlock);
                }
			}
            // Reached in two cases: x's FormatName matches no known prefix, or x is known but y
            // matches none. Either way BeginBlock alone decides, so such lexems sort by position
            // among all the categories instead of into a tier of their own.
            return lx.BeginBlock.CompareTo(ly.BeginBlock);
		}

		#endregion
	}
}
