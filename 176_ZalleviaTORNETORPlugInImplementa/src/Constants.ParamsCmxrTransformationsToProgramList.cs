//=========================================================================
// This is generated code. Don't change!
//=========================================================================
//PRQA S 3209 EOF
using System.Collections;
using System.Collections.Generic;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

using Zallevia.TORNETOR.PlugInBase;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
	public partial class Constants
	{
		//PRQA S 3218 1
		public partial class Params
		{

			//Typecode
			public partial class InnerTypeCmxr : Types.ComplexType
			{

				//PRQA S 3218 2
				public partial class InnerTypeTransformations : Types.ComplexType
				{

					//PRQA S 3218 2
					public partial class InnerTypeDH : Types.ComplexType
					{

						//PRQA S 3218 2
						public class InnerTypeMainAxes : Types.ArrayType
						{

							/// <summary>
							/// Returns a fresh TypeDHParameters wrapper named "[i]" under this
							/// array. For example, this[3] gives an element named "[3]". No range
							/// check is made, so this[-1] yields "[-1]", and whether such an
							/// element exists only shows once the wrapper is used against a
							/// variable collection.
							/// </summary>
							public Constants.Types.TypeDHParameters this[int i]
							{
								get
								{
									var element = new Constants.Types.TypeDHParameters(this, "[" + i + "]");
									((IArrayElementMarker) element).IsArrayElement = true;
									// Each call builds a new object that is flagged as an array
									// element before it is returned. Two reads of the same index
									// therefore give separate wrappers that address the same
									// element name, so compare them by name rather than by
									// reference.
									return element;
								}
							}

							/// <summary>
							/// Targets the editor's global variables. Call the VariableCollection
							/// overload to add to any other collection.
							/// </summary>
							public Constants.Types.TypeDHParameters AddNew(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider)
							{
								return AddNew(serviceProvider.GlobalVariables);
							}


							public Constants.Types.TypeDHParameters AddNew(Zallevia.EditorSDK.Data.VariableCollection variableCollection)
							{
								// The explicit cast throws InvalidCastException when the entry at
								// Fullname is not an ArrayVar, so that array variable must already
								// exist in the collection under this path.
								var arrayVariable = (ArrayVar) variableCollection[Fullname];
								// Grows the stored array by one element. The wrapper is then built
								// from the name the collection assigned to the new element, so the
								// caller never has to work out the next index.
								var namedVariable = arrayVariable.AddNew();
								var variable = new Constants.Types.TypeDHParameters(this, namedVariable.Name);
								return variable;
							}

							/// <summary>
							/// Despite its name, this returns an IEnumerable, not an enumerator,
							/// and is meant for a foreach over the elements held in the global
							/// variables.
							/// </summary>
							public IEnumerable GetEnumerator(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider)
							{
								return GetEnumerator(serviceProvider.GlobalVariables);
							}


							public IEnumerable GetEnumerator(Zallevia.EditorSDK.Data.VariableCollection variableCollection)
							{
								// Nothing is read yet. LocalEnumerable wraps each stored element
								// only as the loop reaches it, so the elements seen are those
								// present in the collection at that time.
								return new LocalEnumerable(variableCollection, this);
							}


							/// <summary>
							/// Reads and writes the global variables, so both this array and source
							/// must live there.
							/// </summary>
							public void GetValueFrom(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, InnerTypeMainAxes source)
							{
								GetValueFrom(serviceProvider.GlobalVariables, source);
							}


							/// <summary>
							/// Passing the same collection as target and source copies between two
							/// paths of one collection.
							/// </summary>
							public void GetValueFrom(Zallevia.EditorSDK.Data.VariableCollection variableCollection, InnerTypeMainAxes source)
							{
								GetValueFrom(variableCollection, source, variableCollection);
							}


							public void GetValueFrom(Zallevia.EditorSDK.Data.VariableCollection targetVariableCollection, InnerTypeMainAxes source, Zallevia.EditorSDK.Data.VariableCollection sourceVariableCollection)
							{
								// The copy runs from source into this. The variable at this
								// Fullname in the target collection takes its value from the
								// variable at source.Fullname in the source collection, and both
								// lookups happen at call time.
								targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
							}


							/// <summary>
							/// Turns the items of the base Enumerable, reached through its
							/// enumerator field, into TypeDHParameters wrappers.
							/// </summary>
							public class LocalEnumerable : Enumerable
							{

								public LocalEnumerable(Zallevia.EditorSDK.Data.VariableCollection variableCollection, Constants.Types.ArrayType array)
								: base(variableCollection, array)
								{
								}

								public override object Current
								{
									get
									{
										// The cast expects every item of the base enumerator to be
										// an EditorSDK Variable; any other item type would throw
										// InvalidCastException here.
										Zallevia.EditorSDK.Data.Variable variable = (Zallevia.EditorSDK.Data.Variable)enumerator.Current;
										// A new wrapper is made on each read of Current. It is
										// parented to the array and named with the stored
										// element's Name, so it addresses the same element the
										// indexer would for that name.
										return new Constants.Types.TypeDHParameters(array, variable.Name);
									}
								}
							}
							/// <summary>
							/// Stores only the parent and the name through the base class. The
							/// element values live in whichever variable collection is passed to
							/// each method.
							/// </summary>
							public InnerTypeMainAxes(Constants.Types.BaseType parent, string name) : base(parent, name)
							{
							}
						}


						//PRQA S 3218 2
						public class InnerTypeWristAxes : Types.ArrayType
						{

							/// <summary>
							/// Same scheme as the main-axes array: the name is "[" + i + "]", so
							/// this[0] gives "[0]". The element is flagged through
							/// IArrayElementMarker before it is returned.
							/// </summary>
							public Constants.Types.TypeDHParameters this[int i]
							{
								get
								{
									var element = new Constants.Types.TypeDHParameters(this, "[" + i + "]");
									((IArrayElementMarker) element).IsArrayElement = true;
									return element;
								}
							}

							/// <summary>
							/// Adds to the global variables of the given provider.
							/// </summary>
							public Constants.Types.TypeDHParameters AddNew(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider)
							{
								return AddNew(serviceProvider.GlobalVariables);
							}


							public Constants.Types.TypeDHParameters AddNew(Zallevia.EditorSDK.Data.VariableCollection variableCollection)
							{
								// The path at Fullname must hold an ArrayVar; any other entry
								// makes the cast throw.
								var arrayVariable = (ArrayVar) variableCollection[Fullname];
								// The name for the new element comes from the stored array, not
								// from this wrapper, so the wrapper matches whatever slot was
								// actually created.
								var namedVariable = arrayVariable.AddNew();
								var variable = new Constants.Types.TypeDHParameters(this, namedVariable.Name);
								return variable;
							}

							public IEnumerable GetEnumerator(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider)
							{
								return GetEnumerator(serviceProvider.GlobalVariables);
							}


							/// <summary>
							/// Returns a lazily walked sequence of TypeDHParameters wrappers over
							/// the wrist-axes elements in the given collection.
							/// </summary>
							public IEnumerable GetEnumerator(Zallevia.EditorSDK.Data.VariableCollection variableCollection)
							{
								return new LocalEnumerable(variableCollection, this);
							}


							public void GetValueFrom(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, InnerTypeWristAxes source)
							{
								GetValueFrom(serviceProvider.GlobalVariables, source);
							}


							/// <summary>
							/// Copies within one collection by using it as both target and source.
							/// </summary>
							public void GetValueFrom(Zallevia.EditorSDK.Data.VariableCollection variableCollection, InnerTypeWristAxes source)
							{
								GetValueFrom(variableCollection, source, variableCollection);
							}


							public void GetValueFrom(Zallevia.EditorSDK.Data.VariableCollection targetVariableCollection, InnerTypeWristAxes source, Zallevia.EditorSDK.Data.VariableCollection sourceVariableCollection)
							{
								// The target variable pulls its value from the source variable.
								// Each side is found by its own Fullname in its own collection,
								// which allows copying between two different collections.
								targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
							}


							public class LocalEnumerable : Enumerable
							{

								public LocalEnumerable(Zallevia.EditorSDK.Data.VariableCollection variableCollection, Constants.Types.ArrayType array)
								: base(variableCollection, array)
								{
								}

								public override object Current
								{
									get
									{
										// Each item from the base enumerator is treated as a
										// Variable; its Name is all that is used.
										Zallevia.EditorSDK.Data.Variable variable = (Zallevia.EditorSDK.Data.Variable)enumerator.Current;
										// Wraps the element by its stored name under the
										// wrist-axes array.
										return new Constants.Types.TypeDHParameters(array, variable.Name);
									}
								}
							}
							/// <summary>
							/// Keeps the parent and the name only; no child wrappers are created
							/// for the elements.
							/// </summary>
							public InnerTypeWristAxes(Constants.Types.BaseType parent, string name) : base(parent, name)
							{
							}
						}

					}


					//PRQA S 3218 2
					public class InnerTypeTripod : Types.ComplexType
					{


						/// <summary>
						/// Copies the whole tripod value within the global variables.
						/// </summary>
						public void GetValueFrom(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, InnerTypeTripod source)
						{
							GetValueFrom(serviceProvider.GlobalVariables, source);
						}


						public void GetValueFrom(Zallevia.EditorSDK.Data.VariableCollection variableCollection, InnerTypeTripod source)
						{
							GetValueFrom(variableCollection, source, variableCollection);
						}


						public void GetValueFrom(Zallevia.EditorSDK.Data.VariableCollection targetVariableCollection, InnerTypeTripod source, Zallevia.EditorSDK.Data.VariableCollection sourceVariableCollection)
						{
							// Copies the tripod as a single variable from the source path into
							// this path, rather than member by member.
							targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
						}

						//PRQA S 3218 2
						public class InnerTypeMainAxes : Types.ArrayType
						{

							/// <summary>
							/// Unlike the DH main axes, the elements here are
							/// TypeDHParametersTripod. The name is built the same way, so this[1]
							/// gives "[1]".
							/// </summary>
							public Constants.Types.TypeDHParametersTripod this[int i]
							{
								get
								{
									var element = new Constants.Types.TypeDHParametersTripod(this, "[" + i + "]");
									((IArrayElementMarker) element).IsArrayElement = true;
									return element;
								}
							}

							public Constants.Types.TypeDHParametersTripod AddNew(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider)
							{
								return AddNew(serviceProvider.GlobalVariables);
							}


							/// <summary>
							/// The cast requires an ArrayVar at this Fullname. The returned wrapper
							/// is named with the name the new element received.
							/// </summary>
							public Constants.Types.TypeDHParametersTripod AddNew(Zallevia.EditorSDK.Data.VariableCollection variableCollection)
							{
								var arrayVariable = (ArrayVar) variableCollection[Fullname];
								var namedVariable = arrayVariable.AddNew();
								var variable = new Constants.Types.TypeDHParametersTripod(this, namedVariable.Name);
								return variable;
							}

							public IEnumerable GetEnumerator(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider)
							{
								return GetEnumerator(serviceProvider.GlobalVariables);
							}


							public IEnumerable GetEnumerator(Zallevia.EditorSDK.Data.VariableCollection variableCollection)
							{
								// Yields TypeDHParametersTripod wrappers for the tripod main-axes
								// elements present in the given collection.
								return new LocalEnumerable(variableCollection, this);
							}


							public void GetValueFrom(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, InnerTypeMainAxes source)
							{
								GetValueFrom(serviceProvider.GlobalVariables, source);
							}


							public void GetValueFrom(Zallevia.EditorSDK.Data.VariableCollection variableCollection, InnerTypeMainAxes source)
							{
								GetValueFrom(variableCollection, source, variableCollection);
							}


							public void GetValueFrom(Zallevia.EditorSDK.Data.VariableCollection targetVariableCollection, InnerTypeMainAxes source, Zallevia.EditorSDK.Data.VariableCollection sourceVariableCollection)
							{
								// The variable at this Fullname in the target collection takes its
								// value from the variable at source.Fullname in the source
								// collection.
								targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
							}


							public class LocalEnumerable : Enumerable
							{

								public LocalEnumerable(Zallevia.EditorSDK.Data.VariableCollection variableCollection, Constants.Types.ArrayType array)
								: base(variableCollection, array)
								{
								}

								public override object Current
								{
									get
									{
										// Expects each enumerated item to be a Variable and uses
										// its Name to address the element.
										Zallevia.EditorSDK.Data.Variable variable = (Zallevia.EditorSDK.Data.Variable)enumerator.Current;
										// The element is created under the array passed to the
										// constructor, which is the tripod main-axes array.
										return new Constants.Types.TypeDHParametersTripod(array, variable.Name);
									}
								}
							}
							public InnerTypeMainAxes(Constants.Types.BaseType parent, string name) : base(parent, name)
							{
							}
						}
						/// <summary>
						/// Assigned once in the Tripod constructor and named "MainAxes", so the
						/// array's path sits under this tripod's path.
						/// </summary>
						public InnerTypeMainAxes MainAxes;

						public InnerTypeTripod(Constants.Types.BaseType parent, string name) : base(parent, name)
						{
							// Built in the constructor, so MainAxes is never null after
							// construction.
							MainAxes = new InnerTypeMainAxes(this, "MainAxes");
						}
					}

				}


				//PRQA S 3218 2
				public class InnerTypePeripheral : Types.ComplexType
				{

					/// <summary>
					/// Set in the constructor with the name "CANBaudrate". It addresses a stored
					/// variable and holds no value itself.
					/// </summary>
					public Constants.Types.TypeCANBaudrate CANBaudrate;

					//PRQA S 3218 2
					public class InnerTypeDeviceList : Types.ArrayType
					{

						/// <summary>
						/// Builds a TypeDeviceListEntry named "[i]" and flags it as an array
						/// element. The index is not checked, so the element's existence is settled
						/// only when the wrapper is used.
						/// </summary>
						public Constants.Types.TypeDeviceListEntry this[int i]
						{
							get
							{
								var element = new Constants.Types.TypeDeviceListEntry(this, "[" + i + "]");
								((IArrayElementMarker) element).IsArrayElement = true;
								return element;
							}
						}

						/// <summary>
						/// Targets the provider's global variables.
						/// </summary>
						public Constants.Types.TypeDeviceListEntry AddNew(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider)
						{
							return AddNew(serviceProvider.GlobalVariables);
						}


						public Constants.Types.TypeDeviceListEntry AddNew(Zallevia.EditorSDK.Data.VariableCollection variableCollection)
						{
							// The cast fails unless the entry at this Fullname is an ArrayVar.
							var arrayVariable = (ArrayVar) variableCollection[Fullname];
							// Appends one element to the stored device list. Its assigned name
							// becomes the wrapper name returned below.
							var namedVariable = arrayVariable.AddNew();
							var variable = new Constants.Types.TypeDeviceListEntry(this, namedVariable.Name);
							return variable;
						}

						public IEnumerable GetEnumerator(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider)
						{
							return GetEnumerator(serviceProvider.GlobalVariables);
						}


						public IEnumerable GetEnumerator(Zallevia.EditorSDK.Data.VariableCollection variableCollection)
						{
							// Each step of a foreach over this sequence yields a new
							// TypeDeviceListEntry wrapper.
							return new LocalEnumerable(variableCollection, this);
						}


						public void GetValueFrom(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, InnerTypeDeviceList source)
						{
							GetValueFrom(serviceProvider.GlobalVariables, source);
						}


						public void GetValueFrom(Zallevia.EditorSDK.Data.VariableCollection variableCollection, InnerTypeDeviceList source)
						{
							GetValueFrom(variableCollection, source, variableCollection);
						}


						public void GetValueFrom(Zallevia.EditorSDK.Data.VariableCollection targetVariableCollection, InnerTypeDeviceList source, Zallevia.EditorSDK.Data.VariableCollection sourceVariableCollection)
						{
							// The target variable, found by this Fullname, pulls its value from
							// the source variable, found by source.Fullname.
							targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
						}


						public class LocalEnumerable : Enumerable
						{

							public LocalEnumerable(Zallevia.EditorSDK.Data.VariableCollection variableCollection, Constants.Types.ArrayType array)
							: base(variableCollection, array)
							{
							}

							public override object Current
							{
								get
								{
									// Items from the base enumerator are cast to Variable; their
									// Name addresses the element.
									Zallevia.EditorSDK.Data.Variable variable = (Zallevia.EditorSDK.Data.Variable)enumerator.Current;
									// Parented to the array the enumerable was built with, so the
									// path runs through this device list.
									return new Constants.Types.TypeDeviceListEntry(array, variable.Name);
								}
							}
						}
						/// <summary>
						/// Records the parent and the name only.
						/// </summary>
						public InnerTypeDeviceList(Constants.Types.BaseType parent, string name) : base(parent, name)
						{
						}
					}


					/// <summary>
					/// Copies the whole peripheral block within the global variables.
					/// </summary>
					public void GetValueFrom(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, InnerTypePeripheral source)
					{
						GetValueFrom(serviceProvider.GlobalVariables, source);
					}


					public void GetValueFrom(Zallevia.EditorSDK.Data.VariableCollection variableCollection, InnerTypePeripheral source)
					{
						GetValueFrom(variableCollection, source, variableCollection);
					}


					public void GetValueFrom(Zallevia.EditorSDK.Data.VariableCollection targetVariableCollection, InnerTypePeripheral source, Zallevia.EditorSDK.Data.VariableCollection sourceVariableCollection)
					{
						// The copy is made at this block's level in one call, not field by field,
						// so the copy covers whatever the target variable's GetValueFrom copies
						// from the source.
						targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
					}

					/// <summary>
					/// Assigned in the constructor under the name "DeviceList". Its elements are
					/// reached through its indexer, AddNew or GetEnumerator.
					/// </summary>
					public InnerTypeDeviceList DeviceList;

					public InnerTypePeripheral(Constants.Types.BaseType parent, string name) : base(parent, name)
					{
						// The children are created with fixed names that match their fields, so
						// each child's path is this block's path plus that name.
						CANBaudrate = new Constants.Types.TypeCANBaudrate(this, "CANBaudrate");
						DeviceList = new InnerTypeDeviceList(this, "DeviceList");
					}
				}


				//PRQA S 3218 2
				public class InnerTypeDynamicValues : Types.ComplexType
				{

					//PRQA S 3218 2
					public class InnerTypePtp : Types.ArrayType
					{

						/// <summary>
						/// Returns a TypeHandlingLimits wrapper named "[i]". For example, this[5]
						/// names the element "[5]". It is flagged as an array element before it is
						/// returned.
						/// </summary>
						public Constants.Types.TypeHandlingLimits this[int i]
						{
							get
							{
								var element = new Constants.Types.TypeHandlingLimits(this, "[" + i + "]");
								((IArrayElementMarker) element).IsArrayElement = true;
								return element;
							}
						}

						public Constants.Types.TypeHandlingLimits AddNew(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider)
						{
							return AddNew(serviceProvider.GlobalVariables);
						}


						/// <summary>
						/// The ArrayVar must already be stored at this Fullname. The wrapper takes
						/// the name the collection gave the appended element.
						/// </summary>
						public Constants.Types.TypeHandlingLimits AddNew(Zallevia.EditorSDK.Data.VariableCollection variableCollection)
						{
							var arrayVariable = (ArrayVar) variableCollection[Fullname];
							var namedVariable = arrayVariable.AddNew();
							var variable = new Constants.Types.TypeHandlingLimits(this, namedVariable.Name);
							return variable;
						}

						public IEnumerable GetEnumerator(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider)
						{
							return GetEnumerator(serviceProvider.GlobalVariables);
						}


						public IEnumerable GetEnumerator(Zallevia.EditorSDK.Data.VariableCollection variableCollection)
						{
							// Yields TypeHandlingLimits wrappers over the Ptp elements in the
							// given collection.
							return new LocalEnumerable(variableCollection, this);
						}


						public void GetValueFrom(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, InnerTypePtp source)
						{
							GetValueFrom(serviceProvider.GlobalVariables, source);
						}


						public void GetValueFrom(Zallevia.EditorSDK.Data.VariableCollection variableCollection, InnerTypePtp source)
						{
							GetValueFrom(variableCollection, source, variableCollection);
						}


						public void GetValueFrom(Zallevia.EditorSDK.Data.VariableCollection targetVariableCollection, InnerTypePtp source, Zallevia.EditorSDK.Data.VariableCollection sourceVariableCollection)
						{
							// Copies the whole Ptp array from the source path into this path
							// through the target variable's GetValueFrom.
							targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
						}


						public class LocalEnumerable : Enumerable
						{

							public LocalEnumerable(Zallevia.EditorSDK.Data.VariableCollection variableCollection, Constants.Types.ArrayType array)
							: base(variableCollection, array)
							{
							}

							public override object Current
							{
								get
								{
									Zallevia.EditorSDK.Data.Variable variable = (Zallevia.EditorSDK.Data.Variable)enumerator.Current;
									// Each enumerated Variable is wrapped by its Name under the
									// Ptp array.
									return new Constants.Types.TypeHandlingLimits(array, variable.Name);
								}
							}
						}
						/// <summary>
						/// Stores the parent and the name; no element wrappers exist until they are
						/// requested.
						/// </summary>
						public InnerTypePtp(Constants.Types.BaseType parent, string name) : base(parent, name)
						{
						}
					}


					//PRQA S 3218 2
					public class InnerTypeCartesian : Types.ArrayType
					{

						/// <summary>
						/// Uses the same element type as Ptp and Orientation, TypeHandlingLimits,
						/// with the index written into the name, so this[0] gives "[0]".
						/// </summary>
						public Constants.Types.TypeHandlingLimits this[int i]
						{
							get
							{
								var element = new Constants.Types.TypeHandlingLimits(this, "[" + i + "]");
								((IArrayElementMarker) element).IsArrayElement = true;
								return element;
							}
						}

						public Constants.Types.TypeHandlingLimits AddNew(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider)
						{
							return AddNew(serviceProvider.GlobalVariables);
						}


						public Constants.Types.TypeHandlingLimits AddNew(Zallevia.EditorSDK.Data.VariableCollection variableCollection)
						{
							// The cast throws unless the Cartesian path holds an ArrayVar.
							var arrayVariable = (ArrayVar) variableCollection[Fullname];
							var namedVariable = arrayVariable.AddNew();
							var variable = new Constants.Types.TypeHandlingLimits(this, namedVariable.Name);
							return variable;
						}

						public IEnumerable GetEnumerator(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider)
						{
							return GetEnumerator(serviceProvider.GlobalVariables);
						}


						public IEnumerable GetEnumerator(Zallevia.EditorSDK.Data.VariableCollection variableCollection)
						{
							// Enumerates the Cartesian elements lazily as TypeHandlingLimits
							// wrappers.
							return new LocalEnumerable(variableCollection, this);
						}


						public void GetValueFrom(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, InnerTypeCartesian source)
						{
							GetValueFrom(serviceProvider.GlobalVariables, source);
						}


						public void GetValueFrom(Zallevia.EditorSDK.Data.VariableCollection variableCollection, InnerTypeCartesian source)
						{
							GetValueFrom(variableCollection, source, variableCollection);
						}


						public void GetValueFrom(Zallevia.EditorSDK.Data.VariableCollection targetVariableCollection, InnerTypeCartesian source, Zallevia.EditorSDK.Data.VariableCollection sourceVariableCollection)
						{
							// Copies the Cartesian array from the source path in the source
							// collection into this path in the target collection.
							targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
						}


						public class LocalEnumerable : Enumerable
						{

							public LocalEnumerable(Zallevia.EditorSDK.Data.VariableCollection variableCollection, Constants.Types.ArrayType array)
							: base(variableCollection, array)
							{
							}

							public override object Current
							{
								get
								{
									Zallevia.EditorSDK.Data.Variable variable = (Zallevia.EditorSDK.Data.Variable)enumerator.Current;
									// A new wrapper is made per read of Current, named after the
									// stored element.
									return new Constants.Types.TypeHandlingLimits(array, variable.Name);
								}
							}
						}
						public InnerTypeCartesian(Constants.Types.BaseType parent, string name) : base(parent, name)
						{
						}
					}


					//PRQA S 3218 2
					public class InnerTypeOrientation : Types.ArrayType
					{

						/// <summary>
						/// Same element type and naming rule as Ptp and Cartesian: the wrapper is
						/// named "[i]" and flagged as an array element.
						/// </summary>
						public Constants.Types.TypeHandlingLimits this[int i]
						{
							get
							{
								var element = new Constants.Types.TypeHandlingLimits(this, "[" + i + "]");
								((IArrayElementMarker) element).IsArrayElement = true;
								return element;
							}
						}

						public Constants.Types.TypeHandlingLimits AddNew(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider)
						{
							return AddNew(serviceProvider.GlobalVariables);
						}


						public Constants.Types.TypeHandlingLimits AddNew(Zallevia.EditorSDK.Data.VariableCollection variableCollection)
						{
							// Needs an ArrayVar at the Orientation path.
							var arrayVariable = (ArrayVar) variableCollection[Fullname];
							var namedVariable = arrayVariable.AddNew();
							var variable = new Constants.Types.TypeHandlingLimits(this, namedVariable.Name);
							return variable;
						}

						public IEnumerable GetEnumerator(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider)
						{
							return GetEnumerator(serviceProvider.GlobalVariables);
						}


						public IEnumerable GetEnumerator(Zallevia.EditorSDK.Data.VariableCollection variableCollection)
						{
							// Yields TypeHandlingLimits wrappers for the Orientation elements
							// present at enumeration time.
							return new LocalEnumerable(variableCollection, this);
						}


						public void GetValueFrom(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, InnerTypeOrientation source)
						{
							GetValueFrom(serviceProvider.GlobalVariables, source);
						}


						public void GetValueFrom(Zallevia.EditorSDK.Data.VariableCollection variableCollection, InnerTypeOrientation source)
						{
							GetValueFrom(variableCollection, source, variableCollection);
						}


						public void GetValueFrom(Zallevia.EditorSDK.Data.VariableCollection targetVariableCollection, InnerTypeOrientation source, Zallevia.EditorSDK.Data.VariableCollection sourceVariableCollection)
						{
							// The target Orientation variable pulls its value from the source
							// Orientation variable, each found by its Fullname.
							targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
						}


						public class LocalEnumerable : Enumerable
						{

							public LocalEnumerable(Zallevia.EditorSDK.Data.VariableCollection variableCollection, Constants.Types.ArrayType array)
							: base(variableCollection, array)
							{
							}

							public override object Current
							{
								get
								{
									Zallevia.EditorSDK.Data.Variable variable = (Zallevia.EditorSDK.Data.Variable)enumerator.Current;
									// Wraps each stored element by its Name under the Orientation
									// array.
									return new Constants.Types.TypeHandlingLimits(array, variable.Name);
								}
							}
						}
						public InnerTypeOrientation(Constants.Types.BaseType parent, string name) : base(parent, name)
						{
						}
					}


					//PRQA S 3218 2
					public class InnerTypeSetupMode : Types.ComplexType
					{


						/// <summary>
						/// Copies the setup-mode block within the global variables.
						/// </summary>
						public void GetValueFrom(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, InnerTypeSetupMode source)
						{
							GetValueFrom(serviceProvider.GlobalVariables, source);
						}


						public void GetValueFrom(Zallevia.EditorSDK.Data.VariableCollection variableCollection, InnerTypeSetupMode source)
						{
							GetValueFrom(variableCollection, source, variableCollection);
						}


						public void GetValueFrom(Zallevia.EditorSDK.Data.VariableCollection targetVariableCollection, InnerTypeSetupMode source, Zallevia.EditorSDK.Data.VariableCollection sourceVariableCollection)
						{
							// Copies at block level, which covers ReducedCartesianSpeed and
							// ReducedOrientationSpeed as far as the target variable's GetValueFrom
							// copies children.
							targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
						}

						/// <summary>
						/// Named "ReducedCartesianSpeed" by the constructor. It is a single
						/// TypeHandlingLimitsEntry, not an array.
						/// </summary>
						public Constants.Types.TypeHandlingLimitsEntry ReducedCartesianSpeed;

						public Constants.Types.TypeHandlingLimitsEntry ReducedOrientationSpeed;

						public InnerTypeSetupMode(Constants.Types.BaseType parent, string name) : base(parent, name)
						{
							// Both entries are created here, so neither field is null after
							// construction.
							ReducedCartesianSpeed = new Constants.Types.TypeHandlingLimitsEntry(this, "ReducedCartesianSpeed");
							ReducedOrientationSpeed = new Constants.Types.TypeHandlingLimitsEntry(this, "ReducedOrientationSpeed");
						}
					}

					//PRQA S 3218 1
					public InnerTypePtp Ptp;

					//PRQA S 3218 1
					public InnerTypeCartesian Cartesian;

					//PRQA S 3218 1
					public InnerTypeOrientation Orientation;

					//PRQA S 3218 1
					public InnerTypeSetupMode SetupMode;

					//PRQA S 3218 1
					public Constants.Types.SimpleTypeUint StopDecelerationFactor;

					/// <summary>
					/// Copies the whole dynamic-values block, including all its arrays, within the
					/// global variables.
					/// </summary>
					public void GetValueFrom(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, InnerTypeDynamicValues source)
					{
						GetValueFrom(serviceProvider.GlobalVariables, source);
					}


					public void GetValueFrom(Zallevia.EditorSDK.Data.VariableCollection variableCollection, InnerTypeDynamicValues source)
					{
						GetValueFrom(variableCollection, source, variableCollection);
					}


					public void GetValueFrom(Zallevia.EditorSDK.Data.VariableCollection targetVariableCollection, InnerTypeDynamicValues source, Zallevia.EditorSDK.Data.VariableCollection sourceVariableCollection)
					{
						// A single variable-level copy from source.Fullname into this Fullname in
						// the chosen collections.
						targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
					}

					public InnerTypeDynamicValues(Constants.Types.BaseType parent, string name) : base(parent, name)
					{
						// All five children are created here with names that match their fields. A
						// child's path depends on the name given here, so renaming a string moves
						// the variable it addresses.
						Ptp = new InnerTypePtp(this, "Ptp");
						Cartesian = new InnerTypeCartesian(this, "Cartesian");
						Orientation = new InnerTypeOrientation(this, "Orientation");
						SetupMode = new InnerTypeSetupMode(this, "SetupMode");
						StopDecelerationFactor = new Constants.Types.SimpleTypeUint(this, "StopDecelerationFactor");
					}
				}


				//PRQA S 3218 2
				public class InnerTypePatchEditor : Types.ComplexType
				{


					/// <summary>
					/// Copies the patch-editor block within the global variables.
					/// </summary>
					public void GetValueFrom(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, InnerTypePatchEditor source)
					{
						GetValueFrom(serviceProvider.GlobalVariables, source);
					}


					public void GetValueFrom(Zallevia.EditorSDK.Data.VariableCollection variableCollection, InnerTypePatchEditor source)
					{
						GetValueFrom(variableCollection, source, variableCollection);
					}


					public void GetValueFrom(Zallevia.EditorSDK.Data.VariableCollection targetVariableCollection, InnerTypePatchEditor source, Zallevia.EditorSDK.Data.VariableCollection sourceVariableCollection)
					{
						// The target variable at this Fullname takes its value from the source
						// variable at source.Fullname.
						targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
					}

					/// <summary>
					/// Named "PatchData" by the constructor and addressed as a string variable
					/// under this block.
					/// </summary>
					public Constants.Types.SimpleTypeString PatchData;

					public InnerTypePatchEditor(Constants.Types.BaseType parent, string name) : base(parent, name)
					{
						// The only child of this block, created here so that it is never null
						// after construction.
						PatchData = new Constants.Types.SimpleTypeString(this, "PatchData");
					}
				}


				//PRQA S 3218 2
				public partial class InnerTypeProgramList : Types.ArrayType
				{

					//PRQA S 3218 2
					public partial class InnerTypeEntry : Types.ComplexType
					{

						/// <summary>
						/// A string variable named "ProjectName" under the entry. It addresses the
						/// value and does not store it.
						/// </summary>
						public Constants.Types.SimpleTypeString ProjectName;

						public Constants.Types.SimpleTypeString ProgramName;

						/// <summary>
						/// Uses the global variables of the given provider.
						/// </summary>
						public void GetValueFrom(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, InnerTypeEntry source)
						{
							GetValueFrom(serviceProvider.GlobalVariables, source);
						}
					}

					/// <summary>
					/// Unlike the other arrays, the elements are of the nested InnerTypeEntry type.
					/// The name is "[i]", so this[2] gives "[2]", and the element is flagged before
					/// it is returned.
					/// </summary>
					public InnerTypeEntry this[int i]
					{
						get
						{
							var element = new InnerTypeEntry(this, "[" + i + "]");
							((IArrayElementMarker) element).IsArrayElement = true;
							return element;
						}
					}

					public InnerTypeEntry AddNew(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider)
					{
						return AddNew(serviceProvider.GlobalVariables);
					}


					public InnerTypeEntry AddNew(Zallevia.EditorSDK.Data.VariableCollection variableCollection)
					{
						// The program list must be stored as an ArrayVar at this Fullname,
						// otherwise the cast throws.
						var arrayVariable = (ArrayVar) variableCollection[Fullname];
						// Appends one entry. The returned InnerTypeEntry is named after the
						// element the collection created.
						var namedVariable = arrayVariable.AddNew();
						var variable = new InnerTypeEntry(this, namedVariable.Name);
						return variable;
					}

					public IEnumerable GetEnumerator(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider)
					{
						return GetEnumerator(serviceProvider.GlobalVariables);
					}


					public IEnumerable GetEnumerator(Zallevia.EditorSDK.Data.VariableCollection variableCollection)
					{
						// Walks the program-list entries in the given collection through
						// LocalEnumerable.
						return new LocalEnumerable(variableCollection, this);
					}


					public void GetValueFrom(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, InnerTypeProgramList source)
					{
						GetValueFrom(serviceProvider.GlobalVariables, source);
					}


					public void GetValueFrom(Zallevia.EditorSDK.Data.VariableCollection variableCollection, InnerTypeProgramList source)
					{
						GetValueFrom(variableCollection, source, variableCollection);
					}


					public void GetValueFrom(Zallevia.EditorSDK.Data.VariableCollection targetVariableCollection, InnerTypeProgramList source, Zallevia.EditorSDK.Data.VariableCollection sourceVariableCollection)
					{
						// Copies the entire program list from the source path into this path
						// through the target variable's GetValueFrom.
						targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
					}

					/// <summary>
					/// Stores the parent and the name only; entries are reached through the
					/// indexer, AddNew or the enumerable.
					/// </summary>
					public InnerTypeProgramList(Constants.Types.BaseType parent, string name) : base(parent, name)
					{
					}
				}

			}
		}
	}
}
