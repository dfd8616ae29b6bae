namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
    using System;
    using System.Collections.Generic;
    using Zallevia.TORNETOR.PlugInBase;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    using Zallevia.EditorSDK;
    using Zallevia.EditorSDK.Tasks;
    using Zallevia.EditorSDK.Forms.Grid;
    using Zallevia.EditorSDK.Data;
    using Zallevia.EditorSDK.Data.Constraints;
    using Zallevia.EditorSDK.Forms;
    using Types = Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Types;

	public partial class Constants
	{
		public partial class Params
		{
			#region Inner Types
			
			/// <summary>
			/// This class represents the data structure of Constants.Params.Runtime
			/// </summary>
			public partial class InnerTypeRuntime: Types.ComplexType
			{
				#region Inner Types
				
				/// <summary>
				/// This class represents a variable of Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.ProgramActiveList,
				/// use only if you need generic access (runtime, loop) to the data, general developers should use direct access by variable name
				/// 
				/// ArrayType
				/// </summary>
				public partial class InnerTypeProgramActiveList: Types.ArrayType
				{
					#region Constructors

					/// <summary>
					/// Create a Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.ProgramActiveList variable handle
					/// </summary>
					public InnerTypeProgramActiveList(Types.BaseType parent, string name): base(parent, name)
					{
					}

					#endregion

					#region Inner Types
					
					/// <summary>
					/// This class represents an array entry of Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.ProgramActiveList,
					/// use only if you need generic access (runtime, loop) to the data, general developers should use direct access by variable name
					/// </summary>
					public class InnerTypeEntry: Types.ComplexType
					{
						#region Constructors

						/// <summary>
						/// Create a Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.ProgramActiveList.Entry variable handle 
						/// </summary>
						public InnerTypeEntry(Types.BaseType parent, string name): base(parent, name)
						{
							this.Active = new Types.SimpleTypeBool(this, "Active");
						}

						#endregion
					
						#region Methods

						/// <summary>
						/// Use this methode too assign a handle to a other Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.ProgramActiveList.Entry variable
						/// (using the global variable collection)
						/// </summary>
						public void GetValueFrom(IEditorServiceProvider serviceProvider, Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeProgramActiveList.InnerTypeEntry source)
						{
							this.GetValueFrom(serviceProvider.GlobalVariables, source);
						}

						/// <summary>
						/// Use this methode too assign a handle to a other Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.ProgramActiveList.Entry variable
						/// </summary>
						public void GetValueFrom(VariableCollection variableCollection, Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeProgramActiveList.InnerTypeEntry source)
						{
							this.GetValueFrom(variableCollection, source, variableCollection);
						}
						
						/// <summary>
						/// Use this methode too assign a handle to a other Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.ProgramActiveList.Entry variable
						/// </summary>
						public void GetValueFrom(VariableCollection targetVariableCollection, Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeProgramActiveList.InnerTypeEntry source, VariableCollection sourceVariableCollection)
						{
							targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
						}

						#endregion
					
						#region Properties

						public Types.SimpleTypeBool Active;

						#endregion
					}
					
					/// <summary>
					/// Array enumerable class for getting meta data of Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.ProgramActiveList variables
					/// </summary>
					public class LocalEnumerable: Types.ArrayType.Enumerable
					{
						#region Constructors

						/// <summary>
						/// Constructor  for a Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.ProgramActiveList local enumerable class
						/// </summary>
						public LocalEnumerable(VariableCollection variableCollection, Types.ArrayType array) : base(variableCollection, array)
						{
						}

						#endregion
					
						#region Properties

						/// <summary>
						/// Override this property to get a correctly typed array handle
						/// </summary>
						public override Object Current
						{
							get
							{
								Variable v = (Variable)this.enumerator.Current;
								return new Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeProgramActiveList.InnerTypeEntry(this.array, v.Name);
							}
						}

						#endregion
					}
					#endregion
				
				}
				
				/// <summary>
				/// This class represents a variable of Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts,
				/// use only if you need generic access (runtime, loop) to the data, general developers should use direct access by variable name
				/// 
				/// ComplexType
				/// </summary>
				public class InnerTypeGearRatioTexts: Types.ComplexType
				{
					#region Constructors

					/// <summary>
					/// Create a Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts variable handle
					/// </summary>
					public InnerTypeGearRatioTexts(Types.BaseType parent, string name): base(parent, name)
					{
						this.MainAxes = new Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeMainAxes(this, "MainAxes");
						this.WristAxes = new Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeWristAxes(this, "WristAxes");
						this.AuxiliaryAxes = new Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeAuxiliaryAxes(this, "AuxiliaryAxes");
					}

					#endregion
					
					#region Methods

					/// <summary>
					/// Use this methode too assign a handle to a other Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts variable
					/// (using the global variable collection)
					/// </summary>
					public void GetValueFrom(IEditorServiceProvider serviceProvider, Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts source)
					{
						this.GetValueFrom(serviceProvider.GlobalVariables, source);
					}

					/// <summary>
					/// Use this methode too assign a handle to a other Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts variable
					/// </summary>
					public void GetValueFrom(VariableCollection variableCollection, Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts source)
					{
						this.GetValueFrom(variableCollection, source, variableCollection);
					}
					
					/// <summary>
					/// Use this methode too assign a handle to a other Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts variable
					/// </summary>
					public void GetValueFrom(VariableCollection targetVariableCollection, Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts source, VariableCollection sourceVariableCollection)
					{
						targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
					}

					#endregion
				
					#region Properties

					public Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeMainAxes MainAxes;
					public Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeWristAxes WristAxes;
					public Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeAuxiliaryAxes AuxiliaryAxes;

					#endregion

					#region Inner Types
					
					/// <summary>
					/// This class represents a variable of Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts.MainAxes,
					/// use only if you need generic access (runtime, loop) to the data, general developers should use direct access by variable name
					/// 
					/// ArrayType
					/// </summary>
					public class InnerTypeMainAxes: Types.ArrayType
					{
						#region Constructors

						/// <summary>
						/// Create a Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts.MainAxes variable handle
						/// </summary>
						public InnerTypeMainAxes(Types.BaseType parent, string name): base(parent, name)
						{
						}

						#endregion
					
						#region Methods

						/// <summary>
						/// Add a new variable to the array variable 'MainAxes'
						/// </summary>
						/// <param name="serviceProvider">TORNETOR.EditorSDK.IEditorServiceProvider serviceProvider from the plugin storage</param>
						/// <returns>Initialized device variable handle</returns>
						public Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeMainAxes.InnerTypeAxis AddNew(IEditorServiceProvider serviceProvider)
						{
							return this.AddNew(serviceProvider.GlobalVariables);
						}

						/// <summary>
						/// Add a new variable to the array variable 'MainAxes'
						/// </summary>
						/// <param name="variableCollection">variables collections to host the new variables</param>
						/// <returns>Initialized device variable handle</returns>
						public Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeMainAxes.InnerTypeAxis AddNew(VariableCollection variableCollection)
						{
							Variable addnewVariable = ((ArrayVar)variableCollection[this.Fullname]).AddNew();
							return new Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeMainAxes.InnerTypeAxis(this, addnewVariable.Name);
						}						
						/// <summary>
						/// (Use Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts.MainAxes as loop head)
						/// Iterate over all Populated Items of this array type (using the global variable collection)
						/// </summary>
						/// <param name="serviceProvider">TORNETOR.EditorSDK.IEditorServiceProvider serviceProvider from the plugin storage</param>
						/// <returns>enumerable structure</returns>
						public System.Collections.IEnumerable GetEnumerator(IEditorServiceProvider serviceProvider)
						{
							return this.GetEnumerator(serviceProvider.GlobalVariables);
						}

						/// <summary>
						/// (Use Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts.MainAxes as loop head)
						/// Iterate over all Populated Items of this array type (using a variable collection)
						/// </summary>
						/// <param name="variableCollection">variables collections to host the new variables</param>
						/// <returns>enumerable structure</returns>
						public System.Collections.IEnumerable GetEnumerator(VariableCollection variableCollection)
						{
							return new LocalEnumerable(variableCollection, this);
						}

						/// <summary>
						/// Use this methode too assign a handle to a other arrayType variable
						/// (using the global variable collection)
						/// </summary>
						/// <param name="source">variable source (from TORNETOR.EditorSDK.IEditorServiceProvider serviceProvider from the plugin storage)</param>
						public void GetValueFrom(IEditorServiceProvider serviceProvider, Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeMainAxes source)
						{
							this.GetValueFrom(serviceProvider.GlobalVariables, source);
						}

						/// <summary>
						/// Use this methode too assign a handle to a other Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts.MainAxes variable
						/// </summary>
						/// <param name="variableCollection">variables collection holding the source variable</param>
						/// <param name="source">variable source</param>
						public void GetValueFrom(VariableCollection variableCollection, Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeMainAxes source)
						{
							this.GetValueFrom(variableCollection, source, variableCollection);
						}
						
						/// <summary>
						/// Use this methode too assign a handle to a other Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts.MainAxes variable
						/// </summary>
						/// <param name="source">variable source</param>
						/// <param name="sourceVariableCollection">variable collection holding the source variable</param>
						/// <param name="targetVariableCollection">variable collection holding the target variable</param>
						public void GetValueFrom(VariableCollection targetVariableCollection, Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeMainAxes source, VariableCollection sourceVariableCollection)
						{
							targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
						}

						#endregion
					
						#region Indexer

						public Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeMainAxes.InnerTypeAxis this[Int32 i] 
						{ 
							get 
							{
								Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeMainAxes.InnerTypeAxis v = new Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeMainAxes.InnerTypeAxis(this, "[" + i + "]");
								((IArrayElementMarker)v).IsArrayElement = true;
 								return v;
 							} 
						}

						#endregion

						#region Inner Types
						
						/// <summary>
						/// This class represents a variable of Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts.MainAxes.Axis,
						/// use only if you need generic access (runtime, loop) to the data, general developers should use direct access by variable name
						/// 
						/// ComplexType
						/// </summary>
						public class InnerTypeAxis: Types.ComplexType
						{
							#region Constructors

							/// <summary>
							/// Create a Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts.MainAxes.Axis variable handle
							/// </summary>
							public InnerTypeAxis(Types.BaseType parent, string name): base(parent, name)
							{
								this.Internal = new Types.SimpleTypeString(this, "Internal");
								this.External = new Types.SimpleTypeString(this, "External");
							}

							#endregion
					
							#region Methods

							/// <summary>
							/// Use this methode too assign a handle to a other Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts.MainAxes.Axis variable
							/// (using the global variable collection)
							/// </summary>
							public void GetValueFrom(IEditorServiceProvider serviceProvider, Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeMainAxes.InnerTypeAxis source)
							{
								this.GetValueFrom(serviceProvider.GlobalVariables, source);
							}

							/// <summary>
							/// Use this methode too assign a handle to a other Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts.MainAxes.Axis variable
							/// </summary>
							public void GetValueFrom(VariableCollection variableCollection, Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeMainAxes.InnerTypeAxis source)
							{
								this.GetValueFrom(variableCollection, source, variableCollection);
							}
							
							/// <summary>
							/// Use this methode too assign a handle to a other Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts.MainAxes.Axis variable
							/// </summary>
							public void GetValueFrom(VariableCollection targetVariableCollection, Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeMainAxes.InnerTypeAxis source, VariableCollection sourceVariableCollection)
							{
								targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
							}

							#endregion
					
							#region Properties

							public Types.SimpleTypeString Internal;
							public Types.SimpleTypeString External;

							#endregion
						}
						
						/// <summary>
						/// Array enumerable class for getting meta data of Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts.MainAxes variables
						/// </summary>
						public class LocalEnumerable: Types.ArrayType.Enumerable
						{
							#region Constructors

							/// <summary>
							/// Constructor  for a Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts.MainAxes local enumerable class
							/// </summary>
							public LocalEnumerable(VariableCollection variableCollection, Types.ArrayType array) : base(variableCollection, array)
							{
							}

							#endregion
					
							#region Properties

							/// <summary>
							/// Override this property to get a correctly typed array handle
							/// </summary>
							public override Object Current
							{
								get
								{
									Variable v = (Variable)this.enumerator.Current;
									return new Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeMainAxes.InnerTypeAxis(this.array, v.Name);
								}
							}

							#endregion
						}
						#endregion
					
					}
					
					/// <summary>
					/// This class represents a variable of Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts.WristAxes,
					/// use only if you need generic access (runtime, loop) to the data, general developers should use direct access by variable name
					/// 
					/// ArrayType
					/// </summary>
					public class InnerTypeWristAxes: Types.ArrayType
					{
						#region Constructors

						/// <summary>
						/// Create a Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts.WristAxes variable handle
						/// </summary>
						public InnerTypeWristAxes(Types.BaseType parent, string name): base(parent, name)
						{
						}

						#endregion
					
						#region Methods

						/// <summary>
						/// Add a new variable to the array variable 'WristAxes'
						/// </summary>
						/// <param name="serviceProvider">TORNETOR.EditorSDK.IEditorServiceProvider serviceProvider from the plugin storage</param>
						/// <returns>Initialized device variable handle</returns>
						public Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeWristAxes.InnerTypeAxis AddNew(IEditorServiceProvider serviceProvider)
						{
							return this.AddNew(serviceProvider.GlobalVariables);
						}

						/// <summary>
						/// Add a new variable to the array variable 'WristAxes'
						/// </summary>
						/// <param name="variableCollection">variables collections to host the new variables</param>
						/// <returns>Initialized device variable handle</returns>
						public Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeWristAxes.InnerTypeAxis AddNew(VariableCollection variableCollection)
						{
							Variable addnewVariable = ((ArrayVar)variableCollection[this.Fullname]).AddNew();
							return new Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeWristAxes.InnerTypeAxis(this, addnewVariable.Name);
						}						
						/// <summary>
						/// (Use Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts.WristAxes as loop head)
						/// Iterate over all Populated Items of this array type (using the global variable collection)
						/// </summary>
						/// <param name="serviceProvider">TORNETOR.EditorSDK.IEditorServiceProvider serviceProvider from the plugin storage</param>
						/// <returns>enumerable structure</returns>
						public System.Collections.IEnumerable GetEnumerator(IEditorServiceProvider serviceProvider)
						{
							return this.GetEnumerator(serviceProvider.GlobalVariables);
						}

						/// <summary>
						/// (Use Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts.WristAxes as loop head)
						/// Iterate over all Populated Items of this array type (using a variable collection)
						/// </summary>
						/// <param name="variableCollection">variables collections to host the new variables</param>
						/// <returns>enumerable structure</returns>
						public System.Collections.IEnumerable GetEnumerator(VariableCollection variableCollection)
						{
							return new LocalEnumerable(variableCollection, this);
						}

						/// <summary>
						/// Use this methode too assign a handle to a other arrayType variable
						/// (using the global variable collection)
						/// </summary>
						/// <param name="source">variable source (from TORNETOR.EditorSDK.IEditorServiceProvider serviceProvider from the plugin storage)</param>
						public void GetValueFrom(IEditorServiceProvider serviceProvider, Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeWristAxes source)
						{
							this.GetValueFrom(serviceProvider.GlobalVariables, source);
						}

						/// <summary>
						/// Use this methode too assign a handle to a other Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts.WristAxes variable
						/// </summary>
						/// <param name="variableCollection">variables collection holding the source variable</param>
						/// <param name="source">variable source</param>
						public void GetValueFrom(VariableCollection variableCollection, Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeWristAxes source)
						{
							this.GetValueFrom(variableCollection, source, variableCollection);
						}
						
						/// <summary>
						/// Use this methode too assign a handle to a other Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts.WristAxes variable
						/// </summary>
						/// <param name="source">variable source</param>
						/// <param name="sourceVariableCollection">variable collection holding the source variable</param>
						/// <param name="targetVariableCollection">variable collection holding the target variable</param>
						public void GetValueFrom(VariableCollection targetVariableCollection, Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeWristAxes source, VariableCollection sourceVariableCollection)
						{
							targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
						}

						#endregion
					
						#region Indexer

						public Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeWristAxes.InnerTypeAxis this[Int32 i] 
						{ 
							get 
							{
								Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeWristAxes.InnerTypeAxis v = new Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeWristAxes.InnerTypeAxis(this, "[" + i + "]");
								((IArrayElementMarker)v).IsArrayElement = true;
 								return v;
 							} 
						}

						#endregion

						#region Inner Types
						
						/// <summary>
						/// This class represents a variable of Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts.WristAxes.Axis,
						/// use only if you need generic access (runtime, loop) to the data, general developers should use direct access by variable name
						/// 
						/// ComplexType
						/// </summary>
						public class InnerTypeAxis: Types.ComplexType
						{
							#region Constructors

							/// <summary>
							/// Create a Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts.WristAxes.Axis variable handle
							/// </summary>
							public InnerTypeAxis(Types.BaseType parent, string name): base(parent, name)
							{
								this.Internal = new Types.SimpleTypeString(this, "Internal");
								this.External = new Types.SimpleTypeString(this, "External");
							}

							#endregion
					
							#region Methods

							/// <summary>
							/// Use this methode too assign a handle to a other Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts.WristAxes.Axis variable
							/// (using the global variable collection)
							/// </summary>
							public void GetValueFrom(IEditorServiceProvider serviceProvider, Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeWristAxes.InnerTypeAxis source)
							{
								this.GetValueFrom(serviceProvider.GlobalVariables, source);
							}

							/// <summary>
							/// Use this methode too assign a handle to a other Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts.WristAxes.Axis variable
							/// </summary>
							public void GetValueFrom(VariableCollection variableCollection, Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeWristAxes.InnerTypeAxis source)
							{
								this.GetValueFrom(variableCollection, source, variableCollection);
							}
							
							/// <summary>
							/// Use this methode too assign a handle to a other Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts.WristAxes.Axis variable
							/// </summary>
							public void GetValueFrom(VariableCollection targetVariableCollection, Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeWristAxes.InnerTypeAxis source, VariableCollection sourceVariableCollection)
							{
								targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
							}

							#endregion
					
							#region Properties

							public Types.SimpleTypeString Internal;
							public Types.SimpleTypeString External;

							#endregion
						}
						
						/// <summary>
						/// Array enumerable class for getting meta data of Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts.WristAxes variables
						/// </summary>
						public class LocalEnumerable: Types.ArrayType.Enumerable
						{
							#region Constructors

							/// <summary>
							/// Constructor  for a Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts.WristAxes local enumerable class
							/// </summary>
							public LocalEnumerable(VariableCollection variableCollection, Types.ArrayType array) : base(variableCollection, array)
							{
							}

							#endregion
					
							#region Properties

							/// <summary>
							/// Override this property to get a correctly typed array handle
							/// </summary>
							public override Object Current
							{
								get
								{
									Variable v = (Variable)this.enumerator.Current;
									return new Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeWristAxes.InnerTypeAxis(this.array, v.Name);
								}
							}

							#endregion
						}
						#endregion
					
					}
					
					/// <summary>
					/// This class represents a variable of Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts.AuxiliaryAxes,
					/// use only if you need generic access (runtime, loop) to the data, general developers should use direct access by variable name
					/// 
					/// ArrayType
					/// </summary>
					public class InnerTypeAuxiliaryAxes: Types.ArrayType
					{
						#region Constructors

						/// <summary>
						/// Create a Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts.AuxiliaryAxes variable handle
						/// </summary>
						public InnerTypeAuxiliaryAxes(Types.BaseType parent, string name): base(parent, name)
						{
						}

						#endregion
					
						#region Methods

						/// <summary>
						/// Add a new variable to the array variable 'AuxiliaryAxes'
						/// </summary>
						/// <param name="serviceProvider">TORNETOR.EditorSDK.IEditorServiceProvider serviceProvider from the plugin storage</param>
						/// <returns>Initialized device variable handle</returns>
						public Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeAuxiliaryAxes.InnerTypeAxis AddNew(IEditorServiceProvider serviceProvider)
						{
							return this.AddNew(serviceProvider.GlobalVariables);
						}

						/// <summary>
						/// Add a new variable to the array variable 'AuxiliaryAxes'
						/// </summary>
						/// <param name="variableCollection">variables collections to host the new variables</param>
						/// <returns>Initialized device variable handle</returns>
						public Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeAuxiliaryAxes.InnerTypeAxis AddNew(VariableCollection variableCollection)
						{
							Variable addnewVariable = ((ArrayVar)variableCollection[this.Fullname]).AddNew();
							return new Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeAuxiliaryAxes.InnerTypeAxis(this, addnewVariable.Name);
						}						
						/// <summary>
						/// (Use Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts.AuxiliaryAxes as loop head)
						/// Iterate over all Populated Items of this array type (using the global variable collection)
						/// </summary>
						/// <param name="serviceProvider">TORNETOR.EditorSDK.IEditorServiceProvider serviceProvider from the plugin storage</param>
						/// <returns>enumerable structure</returns>
						public System.Collections.IEnumerable GetEnumerator(IEditorServiceProvider serviceProvider)
						{
							return this.GetEnumerator(serviceProvider.GlobalVariables);
						}

						/// <summary>
						/// (Use Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts.AuxiliaryAxes as loop head)
						/// Iterate over all Populated Items of this array type (using a variable collection)
						/// </summary>
						/// <param name="variableCollection">variables collections to host the new variables</param>
						/// <returns>enumerable structure</returns>
						public System.Collections.IEnumerable GetEnumerator(VariableCollection variableCollection)
						{
							return new LocalEnumerable(variableCollection, this);
						}

						/// <summary>
						/// Use this methode too assign a handle to a other arrayType variable
						/// (using the global variable collection)
						/// </summary>
						/// <param name="source">variable source (from TORNETOR.EditorSDK.IEditorServiceProvider serviceProvider from the plugin storage)</param>
						public void GetValueFrom(IEditorServiceProvider serviceProvider, Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeAuxiliaryAxes source)
						{
							this.GetValueFrom(serviceProvider.GlobalVariables, source);
						}

						/// <summary>
						/// Use this methode too assign a handle to a other Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts.AuxiliaryAxes variable
						/// </summary>
						/// <param name="variableCollection">variables collection holding the source variable</param>
						/// <param name="source">variable source</param>
						public void GetValueFrom(VariableCollection variableCollection, Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeAuxiliaryAxes source)
						{
							this.GetValueFrom(variableCollection, source, variableCollection);
						}
						
						/// <summary>
						/// Use this methode too assign a handle to a other Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts.AuxiliaryAxes variable
						/// </summary>
						/// <param name="source">variable source</param>
						/// <param name="sourceVariableCollection">variable collection holding the source variable</param>
						/// <param name="targetVariableCollection">variable collection holding the target variable</param>
						public void GetValueFrom(VariableCollection targetVariableCollection, Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeAuxiliaryAxes source, VariableCollection sourceVariableCollection)
						{
							targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
						}

						#endregion
					
						#region Indexer

						public Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeAuxiliaryAxes.InnerTypeAxis this[Int32 i] 
						{ 
							get 
							{
								Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeAuxiliaryAxes.InnerTypeAxis v = new Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeAuxiliaryAxes.InnerTypeAxis(this, "[" + i + "]");
								((IArrayElementMarker)v).IsArrayElement = true;
 								return v;
 							} 
						}

						#endregion

						#region Inner Types
						
						/// <summary>
						/// This class represents a variable of Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts.AuxiliaryAxes.Axis,
						/// use only if you need generic access (runtime, loop) to the data, general developers should use direct access by variable name
						/// 
						/// ComplexType
						/// </summary>
						public class InnerTypeAxis: Types.ComplexType
						{
							#region Constructors

							/// <summary>
							/// Create a Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts.AuxiliaryAxes.Axis variable handle
							/// </summary>
							public InnerTypeAxis(Types.BaseType parent, string name): base(parent, name)
							{
								this.Internal = new Types.SimpleTypeString(this, "Internal");
								this.External = new Types.SimpleTypeString(this, "External");
							}

							#endregion
					
							#region Methods

							/// <summary>
							/// Use this methode too assign a handle to a other Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts.AuxiliaryAxes.Axis variable
							/// (using the global variable collection)
							/// </summary>
							public void GetValueFrom(IEditorServiceProvider serviceProvider, Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeAuxiliaryAxes.InnerTypeAxis source)
							{
								this.GetValueFrom(serviceProvider.GlobalVariables, source);
							}

							/// <summary>
							/// Use this methode too assign a handle to a other Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts.AuxiliaryAxes.Axis variable
							/// </summary>
							public void GetValueFrom(VariableCollection variableCollection, Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeAuxiliaryAxes.InnerTypeAxis source)
							{
								this.GetValueFrom(variableCollection, source, variableCollection);
							}
							
							/// <summary>
							/// Use this methode too assign a handle to a other Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts.AuxiliaryAxes.Axis variable
							/// </summary>
							public void GetValueFrom(VariableCollection targetVariableCollection, Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeAuxiliaryAxes.InnerTypeAxis source, VariableCollection sourceVariableCollection)
							{
								targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
							}

							#endregion
					
							#region Properties

							public Types.SimpleTypeString Internal;
							public Types.SimpleTypeString External;

							#endregion
						}
						
						/// <summary>
						/// Array enumerable class for getting meta data of Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts.AuxiliaryAxes variables
						/// </summary>
						public class LocalEnumerable: Types.ArrayType.Enumerable
						{
							#region Constructors

							/// <summary>
							/// Constructor  for a Zallevia.TORNETOR.PlugInImplementation.CMXR.Params.Runtime.GearRatioTexts.AuxiliaryAxes local enumerable class
							/// </summary>
							public LocalEnumerable(VariableCollection variableCollection, Types.ArrayType array) : base(variableCollection, array)
							{
							}

							#endregion
					
							#region Properties

							/// <summary>
							/// Override this property to get a correctly typed array handle
							/// </summary>
							public override Object Current
							{
								get
								{
									Variable v = (Variable)this.enumerator.Current;
									return new Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts.InnerTypeAuxiliaryAxes.InnerTypeAxis(this.array, v.Name);
								}
							}

							#endregion
						}
						#endregion
					
					}
					#endregion
				
				}
				#endregion
			
			}
			#endregion
		}

		[CodeCoverageExcluded]
		[Obsolete("Use Constants.Params instead")]
		public partial class Parameters
		{
			#region System

			[CodeCoverageExcluded]
			public class System
			{
				#region This

				public const string This = "System";

				#endregion

				#region SystemOfMeasurement

				public const string SystemOfMeasurement = "System.SystemOfMeasurement";

				#endregion

				#region SystemOfMeasurementIndex

				public const string SystemOfMeasurementIndex = "System.SystemOfMeasurementIndex";

				#endregion

				#region CurrentLanguage

				public const string CurrentLanguage = "System.CurrentLanguage";

				#endregion

				#region CurrentLanguageIndex

				public const string CurrentLanguageIndex = "System.CurrentLanguageIndex";

				#endregion

				#region DeviceInstanceName

				public const string DeviceInstanceName = "System.DeviceInstanceName";

				#endregion

				#region DevicePath

				public const string DevicePath = "System.DevicePath";

				#endregion
			}
			#endregion

			#region UnitTypes

			[CodeCoverageExcluded]
			public class UnitTypes
			{
				#region This

				public const string This = "UnitTypes";

				#endregion

				#region IpAddress

				public static ComplexIpAddressItem IpAddress(int index)
				{
					return new ComplexIpAddressItem("UnitTypes.IpAddress" + index);
				}

				#endregion

				#region IpAddressIndex

				public static ComplexIpAddressItem IpAddressIndex(int index)
				{
					return new ComplexIpAddressItem("UnitTypes[" + index + "]");
				}

				#endregion

				#region ComplexIpAddressItem
				
				[CodeCoverageExcluded]
				public class ComplexIpAddressItem
				{
					#region This
				
					private readonly string thisVariable;
				
					/// <summary>
					/// Constant value of UnitTypes.IpAddress
					/// </summary>
					public string This
					{
						get
						{
							return thisVariable;
						}
					}
				
					/// <summary>
					/// Constructor  for the UnitTypes
					/// </summary>
					protected internal ComplexIpAddressItem(string name)
					{
						this.thisVariable = name;
					}
					#endregion

					#region Items

					public ComplexItems Items
					{
						get
						{
							return new ComplexItems(this.This + ".Items");
						}
					}

					#endregion

					#region Text

					public string Text
					{
						get
						{
							return This + ".Text";
						}
					}

					#endregion

					#region TranslatedText

					public string TranslatedText
					{
						get
						{
							return This + ".TranslatedText";
						}
					}

					#endregion

					#region Factor

					public string Factor
					{
						get
						{
							return This + ".Factor";
						}
					}

					#endregion

					#region DisplayPrecision

					public string DisplayPrecision
					{
						get
						{
							return This + ".DisplayPrecision";
						}
					}

					#endregion

					#region EditPrecision

					public string EditPrecision
					{
						get
						{
							return This + ".EditPrecision";
						}
					}

					#endregion

					#region DisplayFormat

					public string DisplayFormat
					{
						get
						{
							return This + ".DisplayFormat";
						}
					}

					#endregion

					#region EditFormat

					public string EditFormat
					{
						get
						{
							return This + ".EditFormat";
						}
					}

					#endregion
					#region Items
					
					[CodeCoverageExcluded]
					public class ComplexItems
					{
						#region This
					
						private readonly string thisVariable;
					
						/// <summary>
						/// Constant value of UnitTypes.IpAddress.Items
						/// </summary>
						public string This
						{
							get
							{
								return thisVariable;
							}
						}
					
						/// <summary>
						/// Constructor  for the UnitTypes.IpAddress
						/// </summary>
						protected internal ComplexItems(string name)
						{
							this.thisVariable = name;
						}
						#endregion

						#region IPAddress
						
						public ComplexIPAddressItem IPAddress(int index)
						{
							return new ComplexIPAddressItem(this.This + ".IPAddress" + index);
						}

						public ComplexIPAddressItem IPAddressIndex(int index)
						{
							return new ComplexIPAddressItem(this.This + "[" + index + "]");
						}
						#region ComplexIPAddressItem
						
						[CodeCoverageExcluded]
						public class ComplexIPAddressItem
						{
							#region This
						
							private readonly string thisVariable;
						
							/// <summary>
							/// Constant value of UnitTypes.IpAddress.Items.IPAddress
							/// </summary>
							public string This
							{
								get
								{
									return thisVariable;
								}
							}
						
							/// <summary>
							/// Constructor  for the UnitTypes.IpAddress.Items
							/// </summary>
							protected internal ComplexIPAddressItem(string name)
							{
								this.thisVariable = name;
							}
							#endregion

							#region Text

							public string Text
							{
								get
								{
									return This + ".Text";
								}
							}

							#endregion

							#region TranslatedText

							public string TranslatedText
							{
								get
								{
									return This + ".TranslatedText";
								}
							}

							#endregion

							#region Factor

							public string Factor
							{
								get
								{
									return This + ".Factor";
								}
							}

							#endregion

							#region DisplayPrecision

							public string DisplayPrecision
							{
								get
								{
									return This + ".DisplayPrecision";
								}
							}

							#endregion

							#region EditPrecision

							public string EditPrecision
							{
								get
								{
									return This + ".EditPrecision";
								}
							}

							#endregion

							#region DisplayFormat

							public string DisplayFormat
							{
								get
								{
									return This + ".DisplayFormat";
								}
							}

							#endregion

							#region EditFormat

							public string EditFormat
							{
								get
								{
									return This + ".EditFormat";
								}
							}

							#endregion
						}
						#endregion

						#endregion
					}
					#endregion
				}
				#endregion
			}
			#endregion

			#region Drives

			[CodeCoverageExcluded]
			public partial class Drives
			{
				#region This

				public const string This = "Drives";

				#endregion
				#region Inherited Classes
				#region Device
				
				[CodeCoverageExcluded]
				public class Device
				{
					#region This
				
					public const string This = "Drives.Device";
				
					#endregion
					#region Inherited Classes
					#region Status
					
					[CodeCoverageExcluded]
					public class Status
					{
						#region This
					
						public const string This = "Drives.Device.Status";
					
						#endregion
						#region TORNETORControl
				
						public const string TORNETORControl = "Drives.Device.Status.TORNETORControl";
				
						#endregion

						#region Online
				
						public const string Online = "Drives.Device.Status.Online";
				
						#endregion

						#region Offline
				
						public const string Offline = "Drives.Device.Status.Offline";
				
						#endregion

						#region EnableOperation
				
						public const string EnableOperation = "Drives.Device.Status.EnableOperation";
				
						#endregion

						#region TORNETORControlAndEnableOperation
				
						public const string TORNETORControlAndEnableOperation = "Drives.Device.Status.TORNETORControlAndEnableOperation";
				
						#endregion

						#region Ready
				
						public const string Ready = "Drives.Device.Status.Ready";
				
						#endregion

						#region Error
				
						public const string Error = "Drives.Device.Status.Error";
				
						#endregion

						#region ErrorDescription
				
						public const string ErrorDescription = "Drives.Device.Status.ErrorDescription";
				
						#endregion

						#region Warning
				
						public const string Warning = "Drives.Device.Status.Warning";
				
						#endregion

						#region WarningDescription
				
						public const string WarningDescription = "Drives.Device.Status.WarningDescription";
				
						#endregion

						#region ModeOfOperationIndex
				
						public const string ModeOfOperationIndex = "Drives.Device.Status.ModeOfOperationIndex";
				
						#endregion

						#region Acknowledge
				
						public const string Acknowledge = "Drives.Device.Status.Acknowledge";
				
						#endregion

						#region MotionComplete
				
						public const string MotionComplete = "Drives.Device.Status.MotionComplete";
				
						#endregion

						#region Start
				
						public const string Start = "Drives.Device.Status.Start";
				
						#endregion

						#region Stop
				
						public const string Stop = "Drives.Device.Status.Stop";
				
						#endregion
						#region Inherited Classes
						#region ConnectionState
						
						[CodeCoverageExcluded]
						public class ConnectionState
						{
							#region This
						
							public const string This = "Drives.Device.Status.ConnectionState";
						
							#endregion

							#region Visible
						
							public const string Visible = "Drives.Device.Status.ConnectionState.Visible";
						
							#endregion

							#region Text
						
							public const string Text = "Drives.Device.Status.ConnectionState.Text";
						
							#endregion
						}
						#endregion
						#endregion
					}
					#endregion

					#region Data
					
					[CodeCoverageExcluded]
					public class Data
					{
						#region This
					
						public const string This = "Drives.Device.Data";
					
						#endregion
						#region ModeOfOperation
				
						public const string ModeOfOperation = "Drives.Device.Data.ModeOfOperation";
				
						#endregion

						#region ErrorCode
				
						public const string ErrorCode = "Drives.Device.Data.ErrorCode";
				
						#endregion

						#region WarningCode
				
						public const string WarningCode = "Drives.Device.Data.WarningCode";
				
						#endregion

						#region StatusCode
				
						public const string StatusCode = "Drives.Device.Data.StatusCode";
				
						#endregion

						#region IOControl
				
						public const string IOControl = "Drives.Device.Data.IOControl";
				
						#endregion

						#region DigitalInputs
				
						public const string DigitalInputs = "Drives.Device.Data.DigitalInputs";
				
						#endregion

						#region DigitalOutputs
				
						public const string DigitalOutputs = "Drives.Device.Data.DigitalOutputs";
				
						#endregion

						#region TORNETORPassword
				
						public const string TORNETORPassword = "Drives.Device.Data.TORNETORPassword";
				
						#endregion

						#region DeviceName
				
						public const string DeviceName = "Drives.Device.Data.DeviceName";
				
						#endregion
						#region Inherited Classes
						#region Fhpp
						
						[CodeCoverageExcluded]
						public class Fhpp
						{
							#region This
						
							public const string This = "Drives.Device.Data.Fhpp";
						
							#endregion

							#region CPOS
						
							public const string CPOS = "Drives.Device.Data.Fhpp.CPOS";
						
							#endregion

							#region SPOS
						
							public const string SPOS = "Drives.Device.Data.Fhpp.SPOS";
						
							#endregion
						}
						#endregion
						#region DS402
						
						[CodeCoverageExcluded]
						public class DS402
						{
							#region This
						
							public const string This = "Drives.Device.Data.DS402";
						
							#endregion

							#region Inputs
						
							public const string Inputs = "Drives.Device.Data.DS402.Inputs";
						
							#endregion

							#region Outputs
						
							public const string Outputs = "Drives.Device.Data.DS402.Outputs";
						
							#endregion
						}
						#endregion
						#endregion
					}
					#endregion
					#endregion
				}
				#endregion
				#region MultiDevice
				
				[CodeCoverageExcluded]
				public partial class MultiDevice
				{
					#region This
				
					public const string This = "Drives.MultiDevice";
				
					#endregion

					#region Device
				
					public static ComplexDeviceItem Device(int index)
					{
						return new ComplexDeviceItem("Drives.MultiDevice.Device" + index);
					}
				
					#endregion

					#region DeviceIndex
				
					public static ComplexDeviceItem DeviceIndex(int index)
					{
						return new ComplexDeviceItem("Drives.MultiDevice[" + index + "]");
					}
				
					#endregion
					#region ComplexDeviceItem
					
					[CodeCoverageExcluded]
					public partial class ComplexDeviceItem
					{
						#region This
					
						private readonly string thisVariable;
					
						/// <summary>
						/// Constant value of Drives.MultiDevice.Device
						/// </summary>
						public string This
						{
							get
							{
								return thisVariable;
							}
						}
					
						/// <summary>
						/// Constructor  for the Drives.MultiDevice
						/// </summary>
						protected internal ComplexDeviceItem(string name)
						{
							this.thisVariable = name;
						}
						#endregion

						#region Status

						public ComplexStatus Status
						{
							get
							{
								return new ComplexStatus(this.This + ".Status");
							}
						}

						#endregion

						#region Data

						public ComplexData Data
						{
							get
							{
								return new ComplexData(this.This + ".Data");
							}
						}

						#endregion
						#region Status
						
						[CodeCoverageExcluded]
						public class ComplexStatus
						{
							#region This
						
							private readonly string thisVariable;
						
							/// <summary>
							/// Constant value of Drives.MultiDevice.Device.Status
							/// </summary>
							public string This
							{
								get
								{
									return thisVariable;
								}
							}
						
							/// <summary>
							/// Constructor  for the Drives.MultiDevice.Device
							/// </summary>
							protected internal ComplexStatus(string name)
							{
								this.thisVariable = name;
							}
							#endregion

							#region TORNETORControl

							public string TORNETORControl
							{
								get
								{
									return This + ".TORNETORControl";
								}
							}

							#endregion

							#region Online

							public string Online
							{
								get
								{
									return This + ".Online";
								}
							}

							#endregion

							#region Offline

							public string Offline
							{
								get
								{
									return This + ".Offline";
								}
							}

							#endregion

							#region EnableOperation

							public string EnableOperation
							{
								get
								{
									return This + ".EnableOperation";
								}
							}

							#endregion

							#region TORNETORControlAndEnableOperation

							public string TORNETORControlAndEnableOperation
							{
								get
								{
									return This + ".TORNETORControlAndEnableOperation";
								}
							}

							#endregion

							#region Ready

							public string Ready
							{
								get
								{
									return This + ".Ready";
								}
							}

							#endregion

							#region Error

							public string Error
							{
								get
								{
									return This + ".Error";
								}
							}

							#endregion

							#region ErrorDescription

							public string ErrorDescription
							{
								get
								{
									return This + ".ErrorDescription";
								}
							}

							#endregion

							#region Warning

							public string Warning
							{
								get
								{
									return This + ".Warning";
								}
							}

							#endregion

							#region WarningDescription

							public string WarningDescription
							{
								get
								{
									return This + ".WarningDescription";
								}
							}

							#endregion

							#region ModeOfOperationIndex

							public string ModeOfOperationIndex
							{
								get
								{
									return This + ".ModeOfOperationIndex";
								}
							}

							#endregion

							#region Acknowledge

							public string Acknowledge
							{
								get
								{
									return This + ".Acknowledge";
								}
							}

							#endregion

							#region MotionComplete

							public string MotionComplete
							{
								get
								{
									return This + ".MotionComplete";
								}
							}

							#endregion

							#region Start

							public string Start
							{
								get
								{
									return This + ".Start";
								}
							}

							#endregion

							#region Stop

							public string Stop
							{
								get
								{
									return This + ".Stop";
								}
							}

							#endregion
							#region ConnectionState

							public ComplexConnectionState ConnectionState
							{
								get
								{
									return new ComplexConnectionState(this.This + ".ConnectionState");
								}
							}
							#region ComplexConnectionState
							
							[CodeCoverageExcluded]
							public class ComplexConnectionState
							{
								#region This
							
								private readonly string thisVariable;
							
								/// <summary>
								/// Constant value of Drives.MultiDevice.Device.Status.ConnectionState
								/// </summary>
								public string This
								{
									get
									{
										return thisVariable;
									}
								}
							
								/// <summary>
								/// Constructor  for the Drives.MultiDevice.Device.Status
								/// </summary>
								protected internal ComplexConnectionState(string name)
								{
									this.thisVariable = name;
								}
								#endregion

								#region Visible

								public string Visible
								{
									get
									{
										return This + ".Visible";
									}
								}

								#endregion

								#region Text

								public string Text
								{
									get
									{
										return This + ".Text";
									}
								}

								#endregion
							}
							#endregion

							#endregion
						}
						#endregion

						#region Data
						
						[CodeCoverageExcluded]
						public partial class ComplexData
						{
							#region This
						
							private readonly string thisVariable;
						
							/// <summary>
							/// Constant value of Drives.MultiDevice.Device.Data
							/// </summary>
							public string This
							{
								get
								{
									return thisVariable;
								}
							}
						
							/// <summary>
							/// Constructor  for the Drives.MultiDevice.Device
							/// </summary>
							protected internal ComplexData(string name)
							{
								this.thisVariable = name;
							}
							#endregion

							#region ModeOfOperation

							public string ModeOfOperation
							{
								get
								{
									return This + ".ModeOfOperation";
								}
							}

							#endregion

							#region ErrorCode

							public string ErrorCode
							{
								get
								{
									return This + ".ErrorCode";
								}
							}

							#endregion

							#region WarningCode

							public string WarningCode
							{
								get
								{
									return This + ".WarningCode";
								}
							}

							#endregion

							#region StatusCode

							public string StatusCode
							{
								get
								{
									return This + ".StatusCode";
								}
							}

							#endregion

							#region IOControl

							public string IOControl
							{
								get
								{
									return This + ".IOControl";
								}
							}

							#endregion

							#region DigitalInputs

							public string DigitalInputs
							{
								get
								{
									return This + ".DigitalInputs";
								}
							}

							#endregion

							#region DigitalOutputs

							public string DigitalOutputs
							{
								get
								{
									return This + ".DigitalOutputs";
								}
							}

							#endregion
							#region Fhpp

							public ComplexFhpp Fhpp
							{
								get
								{
									return new ComplexFhpp(this.This + ".Fhpp");
								}
							}
							#endregion
						}
						#endregion
					}
					#endregion
				}
				#endregion
				#endregion
			}
			#endregion
		}
	}
}
