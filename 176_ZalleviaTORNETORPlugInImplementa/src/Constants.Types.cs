/*
 * Defines reusable descriptor types that name variables in a VariableCollection by parent and
 * name, plus an interface of variable events. Each descriptor's GetValueFrom overloads route to
 * one call that copies the source variable at source.Fullname into the target variable at this
 * Fullname. TypeDescriptionArray nests one array inside each element, and the nested types
 * deliberately reuse the names InnerTypeItem and LocalEnumerable. C# name lookup then picks the
 * innermost declaration, so each level builds its own element type.
 */
using System;
using System.Collections.Generic;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Tooling;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
	public partial class Constants
	{
		public partial class Types
		{
			public partial class TypeCoordinates : ComplexType
			{
				public partial class InnerTypeOrientationAngle : ComplexType
				{
					/// <summary>
					/// Creates the three double descriptors A, B and C as children of this
					/// orientation node.
					/// </summary>
					public InnerTypeOrientationAngle(BaseType parent, String name) : base(parent, name)
					{
						A = new SimpleTypeDouble(this, "A");
						B = new SimpleTypeDouble(this, "B");
						C = new SimpleTypeDouble(this, "C");
					}
				}
			}

			/// <summary>
			/// Array whose elements carry a name, a description and their own ProgramDescriptions
			/// array.
			/// </summary>
			public class TypeDescriptionArray : ArrayType
			{
				public class InnerTypeItem : ComplexType
				{
					public SimpleTypeString Name;
					public SimpleTypeString Description;
					public InnerTypeProgramDescriptions ProgramDescriptions;
					public void GetValueFrom(IEditorServiceProvider serviceProvider, InnerTypeItem source) { GetValueFrom(serviceProvider.GlobalVariables, source); }
					public void GetValueFrom(VariableCollection variableCollection, InnerTypeItem source) { GetValueFrom(variableCollection, source, variableCollection); }
					public void GetValueFrom(VariableCollection targetVariableCollection, InnerTypeItem source, VariableCollection sourceVariableCollection) { targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]); }

					/// <summary>
					/// Inside this class, InnerTypeItem and LocalEnumerable resolve to the nested
					/// declarations below, not to the outer ones. Its elements therefore hold only
					/// Name and Description, and the nesting stops after one level instead of
					/// recursing.
					/// </summary>
					public class InnerTypeProgramDescriptions : ArrayType
					{
						public InnerTypeItem this[Int32 i]  
						{
							get                          
							{
								// Same on-demand indexing as the outer array: i = 1 yields "[1]"
								// with no bounds check.
								InnerTypeItem child = new InnerTypeItem(this, "[" + i + "]");
								((IArrayElementMarker)child).IsArrayElement = true;
								return child;
							}
						}
						public InnerTypeItem AddNew(IEditorServiceProvider serviceProvider)                                        {return AddNew(serviceProvider.GlobalVariables);}
						/// <summary>
						/// Requires an ArrayVar at this array's Fullname; the new element
						/// descriptor takes the name of the variable AddNew returns.
						/// </summary>
						public InnerTypeItem AddNew(VariableCollection variableCollection)                                         {Variable variable = ((ArrayVar)variableCollection[Fullname]).AddNew(); return new InnerTypeItem(this, variable.Name);}
						public System.Collections.IEnumerable GetEnumerator(IEditorServiceProvider serviceProvider)                {return GetEnumerator(serviceProvider.GlobalVariables);}
						public System.Collections.IEnumerable GetEnumerator(VariableCollection variableCollection)                 {return new LocalEnumerable(variableCollection, this);}
						public void GetValueFrom(IEditorServiceProvider serviceProvider, InnerTypeProgramDescriptions source)      {GetValueFrom(serviceProvider.GlobalVariables, source);}
						public void GetValueFrom(VariableCollection variableCollection, InnerTypeProgramDescriptions source)       {GetValueFrom(variableCollection, source, variableCollection);}
						public void GetValueFrom(VariableCollection targetVariableCollection, InnerTypeProgramDescriptions source, VariableCollection sourceVariableCollection) 
							{targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);}

						public InnerTypeProgramDescriptions(BaseType parent, String name) : base(parent, name)
						{
						}                   
						/// <summary>
						/// Leaf element of ProgramDescriptions, with no nested array, which ends
						/// the nesting.
						/// </summary>
						public class InnerTypeItem : ComplexType
						{
							public SimpleTypeString Name;
							public SimpleTypeString Description;
							public void GetValueFrom(IEditorServiceProvider serviceProvider, InnerTypeItem source) { GetValueFrom(serviceProvider.GlobalVariables, source); }
							public void GetValueFrom(VariableCollection variableCollection, InnerTypeItem source) { GetValueFrom(variableCollection, source, variableCollection); }
							public void GetValueFrom(VariableCollection targetVariableCollection, InnerTypeItem source, VariableCollection sourceVariableCollection) { targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]); }

							public InnerTypeItem(BaseType parent, String name) : base(parent, name)
							{
								Name = new SimpleTypeString(this, "Name");
								Description = new SimpleTypeString(this, "Description");
							}
						}
						public class LocalEnumerable : ArrayType.Enumerable
						{
							public LocalEnumerable(VariableCollection variableCollection, ArrayType array)  : base(variableCollection, array)
							{
							}

							public override object Current 
							{
								get
								{
									// Wraps each child variable in the inner two-field item, named
									// after that variable.
									Variable variable = (Variable)enumerator.Current;
									return new InnerTypeItem(this.array, variable.Name);
								}
							}
						}
					}

					/// <summary>
					/// Creates Name, Description and the nested ProgramDescriptions array under
					/// this element.
					/// </summary>
					public InnerTypeItem(BaseType parent, String name) : base(parent, name)
					{
						Name = new SimpleTypeString(this, "Name");
						Description = new SimpleTypeString(this, "Description");
						ProgramDescriptions = new InnerTypeProgramDescriptions(this, "ProgramDescriptions");
					}
				}

				public class LocalEnumerable : ArrayType.Enumerable
				{
					public LocalEnumerable(VariableCollection variableCollection, ArrayType array)  : base(variableCollection, array)
					{
					}

					public override object Current 
					{
						get
						{
							// Here InnerTypeItem is the outer element type, so enumerated items
							// expose ProgramDescriptions.
							Variable variable = (Variable)enumerator.Current;
							return new InnerTypeItem(this.array, variable.Name);
						}
					}
				}

				public InnerTypeItem this[Int32 i]  
				{
					get                          
					{
						// Gives a descriptor for any index without checking a collection, for
						// example "[4]" for i = 4.
						InnerTypeItem child = new InnerTypeItem(this, "[" + i + "]");
						((IArrayElementMarker)child).IsArrayElement = true;
						return child;
					}
				}
				public InnerTypeItem AddNew(IEditorServiceProvider serviceProvider)                                        {return AddNew(serviceProvider.GlobalVariables);}
				/// <summary>
				/// Casts the variable at this Fullname to ArrayVar, so that path must hold an array
				/// variable.
				/// </summary>
				public InnerTypeItem AddNew(VariableCollection variableCollection)                                         {Variable variable = ((ArrayVar)variableCollection[Fullname]).AddNew(); return new InnerTypeItem(this, variable.Name);}
				public System.Collections.IEnumerable GetEnumerator(IEditorServiceProvider serviceProvider)                {return GetEnumerator(serviceProvider.GlobalVariables);}
				public System.Collections.IEnumerable GetEnumerator(VariableCollection variableCollection)                 {return new LocalEnumerable(variableCollection, this);}
				public void GetValueFrom(IEditorServiceProvider serviceProvider, TypeDescriptionArray source)               {GetValueFrom(serviceProvider.GlobalVariables, source);}
				public void GetValueFrom(VariableCollection variableCollection, TypeDescriptionArray source)                {GetValueFrom(variableCollection, source, variableCollection);}
				/// <summary>
				/// Copies the whole array variable in one call rather than element by element.
				/// </summary>
				public void GetValueFrom(VariableCollection targetVariableCollection, TypeDescriptionArray source, VariableCollection sourceVariableCollection) 
					{targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);}

				public TypeDescriptionArray(BaseType parent, String name) : base(parent, name)
				{
				}
			}

			/// <summary>
			/// Declares change, validity, parent and initialization events, typed with EventHandler
			/// or delegate types nested in Variable.
			/// </summary>
			public interface IVariableEvents
			{
				event EventHandler ValueChanged;                                    
				event Variable.VariableChangingEventHandler ValueChanging;
				event EventHandler AsyncValueChanged;
				event EventHandler ValidChanged;  
				event EventHandler AsyncValidChanged;     
				event Variable.ValdiatingEventHandler Validating;
				event EventHandler ParentChanged;                       
				event EventHandler InitStarted;                         
				event EventHandler InitFinished; 
			}
		}
	}
}
