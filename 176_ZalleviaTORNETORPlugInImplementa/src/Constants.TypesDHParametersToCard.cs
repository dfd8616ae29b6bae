/*
 * Typed handles that address variables in the editor's variable collections by name rather than
 * holding values. Each handle is built from a parent handle and a member name, and its constructor
 * creates one child handle per member with itself as parent, so the nested tree of handles exists
 * as soon as the top object is constructed. Every type offers the same three GetValueFrom
 * overloads, which go from a service provider to its GlobalVariables, then to a target/source pair
 * of collections, and end in one Variable.GetValueFrom call found by Fullname. Array handles add
 * an indexer that builds an element named "[i]", an AddNew that grows the underlying ArrayVar, and
 * an enumerable whose Current wraps each Variable it yields.
 */
using System;
using System.Collections;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
  public partial class Constants
  {
    public partial class Types
    {
      /// <summary>
      /// Record of four double members. It stores no numbers: each field is a child handle, and
      /// values are read or copied only through a VariableCollection looked up by full name.
      /// </summary>
      public class TypeDHParameters: Constants.Types.ComplexType
      {
        /// <summary>
        /// A handle, not a double; the actual value lives in a variable collection.
        /// </summary>
        public Constants.Types.SimpleTypeDouble XOffset;
        public Constants.Types.SimpleTypeDouble XAngle;
        public Constants.Types.SimpleTypeDouble ZOffset;
        public Constants.Types.SimpleTypeDouble ZAngle;
        

        /// <summary>
        /// Uses serviceProvider.GlobalVariables as both source and target collection, so the copy
        /// stays within the global variables.
        /// </summary>
        public void GetValueFrom(IEditorServiceProvider serviceProvider, Constants.Types.TypeDHParameters source)
        {
          this.GetValueFrom(serviceProvider.GlobalVariables, source);
        }
        
        
        /// <summary>
        /// Passes the one collection twice, so the copy goes from the variable named by
        /// source.Fullname to the one named by this.Fullname inside the same collection.
        /// </summary>
        public void GetValueFrom(VariableCollection variableCollection, Constants.Types.TypeDHParameters source)
        {
          this.GetValueFrom(variableCollection, source, variableCollection);
        }
        
        
        /// <summary>
        /// All three overloads end here. The target is looked up by this handle's Fullname in the
        /// target collection and the source by source.Fullname in the source collection; the copy
        /// itself is done by the target Variable's GetValueFrom.
        /// </summary>
        public void GetValueFrom(VariableCollection targetVariableCollection, Constants.Types.TypeDHParameters source, VariableCollection sourceVariableCollection)
        {
          // Both lookups happen on every call, so one handle can be used with any collection that
          // holds a variable under the same full name.
          targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
        }
        
        
        /// <summary>
        /// The base constructor runs with parent and name before any child exists, so each child
        /// created below receives a fully set-up parent through this. Only handle objects are made;
        /// no variable collection is read or changed.
        /// </summary>
        public TypeDHParameters(Constants.Types.BaseType parent, string name): 
            base(parent, name)
        {
          // The string passed here is separate from the C# field name: renaming the field leaves
          // the string, and so the name the child is built with, unchanged.
          this.XOffset = new Constants.Types.SimpleTypeDouble(this, "XOffset");
          this.XAngle = new Constants.Types.SimpleTypeDouble(this, "XAngle");
          this.ZOffset = new Constants.Types.SimpleTypeDouble(this, "ZOffset");
          this.ZAngle = new Constants.Types.SimpleTypeDouble(this, "ZAngle");
        }
      }



      /// <summary>
      /// Ten-member record built on the same pattern as TypeDHParameters: double child handles plus
      /// the three-step GetValueFrom chain.
      /// </summary>
      public class TypeDHParametersTripod: Constants.Types.ComplexType
      {
        public Constants.Types.SimpleTypeDouble F1;
        public Constants.Types.SimpleTypeDouble F2;
        public Constants.Types.SimpleTypeDouble F3;
        public Constants.Types.SimpleTypeDouble D1;
        public Constants.Types.SimpleTypeDouble D2;
        public Constants.Types.SimpleTypeDouble D3;
        public Constants.Types.SimpleTypeDouble P1;
        public Constants.Types.SimpleTypeDouble P2;
        public Constants.Types.SimpleTypeDouble P3;
        public Constants.Types.SimpleTypeDouble LL;
        

        /// <summary>
        /// Copies between two records in the global variables.
        /// </summary>
        public void GetValueFrom(IEditorServiceProvider serviceProvider, Constants.Types.TypeDHParametersTripod source)
        {
          this.GetValueFrom(serviceProvider.GlobalVariables, source);
        }
        
        
        /// <summary>
        /// Source and target are looked up in the same collection.
        /// </summary>
        public void GetValueFrom(VariableCollection variableCollection, Constants.Types.TypeDHParametersTripod source)
        {
          this.GetValueFrom(variableCollection, source, variableCollection);
        }
        
        
        /// <summary>
        /// Copies the record as one variable found by Fullname; none of the ten child handles is
        /// visited.
        /// </summary>
        public void GetValueFrom(VariableCollection targetVariableCollection, Constants.Types.TypeDHParametersTripod source, VariableCollection sourceVariableCollection)
        {
          targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
        }
        
        
        /// <summary>
        /// Creates the ten double handles in declaration order, each with this record as parent.
        /// </summary>
        public TypeDHParametersTripod(Constants.Types.BaseType parent, string name): 
            base(parent, name)
        {
          this.F1 = new Constants.Types.SimpleTypeDouble(this, "F1");
          this.F2 = new Constants.Types.SimpleTypeDouble(this, "F2");
          this.F3 = new Constants.Types.SimpleTypeDouble(this, "F3");
          this.D1 = new Constants.Types.SimpleTypeDouble(this, "D1");
          this.D2 = new Constants.Types.SimpleTypeDouble(this, "D2");
          this.D3 = new Constants.Types.SimpleTypeDouble(this, "D3");
          this.P1 = new Constants.Types.SimpleTypeDouble(this, "P1");
          this.P2 = new Constants.Types.SimpleTypeDouble(this, "P2");
          this.P3 = new Constants.Types.SimpleTypeDouble(this, "P3");
          this.LL = new Constants.Types.SimpleTypeDouble(this, "LL");
        }
      }



      /// <summary>
      /// Record of a bool flag, four string handles and one int handle. Besides standing alone, it
      /// is the element type that TypeDeviceListEntry.InnerTypeSdoListEntry returns from its
      /// indexer, AddNew and enumeration.
      /// </summary>
      public class TypeSdoListEntry: Constants.Types.ComplexType
      {
        public Constants.Types.SimpleTypeBool DisplayEnable;
        public Constants.Types.SimpleTypeString ObjectID;
        public Constants.Types.SimpleTypeString Subindex;
        /// <summary>
        /// The length is the only int member; ObjectID, Subindex and ObjectValue are all string
        /// handles.
        /// </summary>
        public Constants.Types.SimpleTypeInt ObjectLength;
        public Constants.Types.SimpleTypeString ObjectValue;
        public Constants.Types.SimpleTypeString Comment;
        

        public void GetValueFrom(IEditorServiceProvider serviceProvider, Constants.Types.TypeSdoListEntry source)
        {
          this.GetValueFrom(serviceProvider.GlobalVariables, source);
        }
        
        
        public void GetValueFrom(VariableCollection variableCollection, Constants.Types.TypeSdoListEntry source)
        {
          this.GetValueFrom(variableCollection, source, variableCollection);
        }
        
        
        /// <summary>
        /// One lookup in each collection by full name, then a single Variable.GetValueFrom call.
        /// </summary>
        public void GetValueFrom(VariableCollection targetVariableCollection, Constants.Types.TypeSdoListEntry source, VariableCollection sourceVariableCollection)
        {
          targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
        }
        
        
        /// <summary>
        /// Every child here is a leaf handle; none of them nests further.
        /// </summary>
        public TypeSdoListEntry(Constants.Types.BaseType parent, string name): 
            base(parent, name)
        {
          this.DisplayEnable = new Constants.Types.SimpleTypeBool(this, "DisplayEnable");
          this.ObjectID = new Constants.Types.SimpleTypeString(this, "ObjectID");
          this.Subindex = new Constants.Types.SimpleTypeString(this, "Subindex");
          this.ObjectLength = new Constants.Types.SimpleTypeInt(this, "ObjectLength");
          this.ObjectValue = new Constants.Types.SimpleTypeString(this, "ObjectValue");
          this.Comment = new Constants.Types.SimpleTypeString(this, "Comment");
        }
      }



      /// <summary>
      /// Device record combining leaf handles, a TypePeripheralDeviceType handle, an array of SDO
      /// entries and a nested CyclicIOs record.
      /// </summary>
      public class TypeDeviceListEntry: Constants.Types.ComplexType
      {
        public Constants.Types.SimpleTypeBool DisplayEnable;
        /// <summary>
        /// Typed as TypePeripheralDeviceType rather than a simple type, so it is its own handle
        /// type built with this entry as parent.
        /// </summary>
        public Constants.Types.TypePeripheralDeviceType Type;
        public Constants.Types.SimpleTypeString DeviceName;
        public Constants.Types.SimpleTypeInt CANID;
        public Constants.Types.SimpleTypeBool Activated;
        /// <summary>
        /// SdoList (string), SdoListCount (int) and the SdoListEntry array are three separate
        /// handles; nothing in these types keeps them in step with each other.
        /// </summary>
        public Constants.Types.SimpleTypeString SdoList;
        public Constants.Types.SimpleTypeInt SdoListCount;
        public Constants.Types.TypeDeviceListEntry.InnerTypeSdoListEntry SdoListEntry;
        public Constants.Types.SimpleTypeString Comment;
        /// <summary>
        /// Nested record holding the IO count and the two IO arrays.
        /// </summary>
        public Constants.Types.TypeDeviceListEntry.InnerTypeCyclicIOs CyclicIOs;
        

        public void GetValueFrom(IEditorServiceProvider serviceProvider, Constants.Types.TypeDeviceListEntry source)
        {
          this.GetValueFrom(serviceProvider.GlobalVariables, source);
        }
        
        
        public void GetValueFrom(VariableCollection variableCollection, Constants.Types.TypeDeviceListEntry source)
        {
          this.GetValueFrom(variableCollection, source, variableCollection);
        }
        
        
        /// <summary>
        /// Works on the one variable named by Fullname; the child handles, including the nested
        /// array and CyclicIOs record, are not walked.
        /// </summary>
        public void GetValueFrom(VariableCollection targetVariableCollection, Constants.Types.TypeDeviceListEntry source, VariableCollection sourceVariableCollection)
        {
          targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
        }
        
        
        /// <summary>
        /// Builds handle objects for CyclicIOs and its two arrays as well, but no array elements:
        /// those are created only when asked for through an indexer, AddNew or enumeration.
        /// </summary>
        public TypeDeviceListEntry(Constants.Types.BaseType parent, string name): 
            base(parent, name)
        {
          this.DisplayEnable = new Constants.Types.SimpleTypeBool(this, "DisplayEnable");
          this.Type = new Constants.Types.TypePeripheralDeviceType(this, "Type");
          this.DeviceName = new Constants.Types.SimpleTypeString(this, "DeviceName");
          this.CANID = new Constants.Types.SimpleTypeInt(this, "CANID");
          this.Activated = new Constants.Types.SimpleTypeBool(this, "Activated");
          this.SdoList = new Constants.Types.SimpleTypeString(this, "SdoList");
          this.SdoListCount = new Constants.Types.SimpleTypeInt(this, "SdoListCount");
          // The array handle starts with no element handles; elements are wrapped on demand.
          this.SdoListEntry = new Constants.Types.TypeDeviceListEntry.InnerTypeSdoListEntry(this, "SdoListEntry");
          this.Comment = new Constants.Types.SimpleTypeString(this, "Comment");
          this.CyclicIOs = new Constants.Types.TypeDeviceListEntry.InnerTypeCyclicIOs(this, "CyclicIOs");
        }


        /// <summary>
        /// Array handle whose elements are TypeSdoListEntry records. It keeps no element objects,
        /// so every access creates a new wrapper, and two reads of the same index give different
        /// objects built with the same parent and name.
        /// </summary>
        public class InnerTypeSdoListEntry: Constants.Types.ArrayType
        {
          /// <summary>
          /// Builds a handle only; the collection is not consulted and the index is not checked
          /// against the array's length.
          /// </summary>
          public Constants.Types.TypeSdoListEntry this[int i]
          {
            get
            {
              // The element name is the index in square brackets, so i = 2 gives "[2]" and i = 10
              // gives "[10]". The new element is then flagged as an array element through
              // IArrayElementMarker before it is returned.
              Constants.Types.TypeSdoListEntry element = new Constants.Types.TypeSdoListEntry(this, ("[" + (Convert.ToString(i) + "]")));
              ((Constants.IArrayElementMarker)(element)).IsArrayElement = true;
              return element;
            }
          }
          
          /// <summary>
          /// Adds the element to the array held in the global variables.
          /// </summary>
          public Constants.Types.TypeSdoListEntry AddNew(IEditorServiceProvider serviceProvider)
          {
            return this.AddNew(serviceProvider.GlobalVariables);
          }
          
          /// <summary>
          /// Unlike the indexer, this changes the collection: the ArrayVar stored under this
          /// Fullname creates the new element, and the returned handle wraps it.
          /// </summary>
          public Constants.Types.TypeSdoListEntry AddNew(VariableCollection variableCollection)
          {
            // The explicit cast throws InvalidCastException if the variable stored under this
            // Fullname is not an ArrayVar.
            Variable variable = ((ArrayVar)(variableCollection[this.Fullname])).AddNew();
            // Uses the Name the new variable reports rather than a computed "[i]", so the handle
            // refers to whatever name the ArrayVar assigned.
            return new Constants.Types.TypeSdoListEntry(this, variable.Name);
          }
          
          /// <summary>
          /// Enumerates the array held in the global variables.
          /// </summary>
          public IEnumerable GetEnumerator(IEditorServiceProvider serviceProvider)
          {
            return this.GetEnumerator(serviceProvider.GlobalVariables);
          }
          
          /// <summary>
          /// Returns an IEnumerable rather than an IEnumerator, so the result is what a foreach
          /// loop runs over; each step yields a TypeSdoListEntry through LocalEnumerable.
          /// </summary>
          public IEnumerable GetEnumerator(VariableCollection variableCollection)
          {
            return new LocalEnumerable(variableCollection, this);
          }

          
          public void GetValueFrom(IEditorServiceProvider serviceProvider, Constants.Types.TypeDeviceListEntry.InnerTypeSdoListEntry source)
          {
            this.GetValueFrom(serviceProvider.GlobalVariables, source);
          }
          
          public void GetValueFrom(VariableCollection variableCollection, Constants.Types.TypeDeviceListEntry.InnerTypeSdoListEntry source)
          {
            this.GetValueFrom(variableCollection, source, variableCollection);
          }
          
          /// <summary>
          /// Copies the array as one variable looked up by Fullname; no element handles are
          /// involved.
          /// </summary>
          public void GetValueFrom(VariableCollection targetVariableCollection, Constants.Types.TypeDeviceListEntry.InnerTypeSdoListEntry source, VariableCollection sourceVariableCollection)
          {
            targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
          }
          
          
          /// <summary>
          /// Creates no children, since element handles are made only on request.
          /// </summary>
          public InnerTypeSdoListEntry(Constants.Types.BaseType parent, string name): 
              base(parent, name)
          {
          }



          /// <summary>
          /// Adapts the base Enumerable so each step yields a typed TypeSdoListEntry instead of the
          /// raw Variable.
          /// </summary>
          public class LocalEnumerable: Constants.Types.ArrayType.Enumerable
          {
            public LocalEnumerable(VariableCollection variableCollection, Constants.Types.ArrayType array): 
                base(variableCollection, array)
            {
            }
            
            /// <summary>Current element of the enumeration</summary>
            public override object Current
            {
              // A new wrapper is built on every read of Current, so repeated reads in one step
              // return different objects for the same variable.
              get
              {
                // The cast assumes the underlying enumerator yields Variable objects; any other
                // object throws InvalidCastException.
                Variable variable = ((Variable)(this.enumerator.Current));
                // Parent is the enumerated array and the name comes from the variable itself, so
                // element names follow the collection rather than a counter.
                return new Constants.Types.TypeSdoListEntry(this.array, variable.Name);
              }
            }
          }

        }


        /// <summary>
        /// Record holding a TypePeripheralIOCount handle and two arrays, IO and IODummy, whose
        /// items have the same three members.
        /// </summary>
        public class InnerTypeCyclicIOs: Constants.Types.ComplexType
        {
          /// <summary>
          /// Count handle of its own type; the shown code does not tie it to the lengths of the IO
          /// or IODummy arrays.
          /// </summary>
          public Constants.Types.TypePeripheralIOCount IOCount;
          public Constants.Types.TypeDeviceListEntry.InnerTypeCyclicIOs.InnerTypeIO IO;
          public Constants.Types.TypeDeviceListEntry.InnerTypeCyclicIOs.InnerTypeIODummy IODummy;
          
          public void GetValueFrom(IEditorServiceProvider serviceProvider, Constants.Types.TypeDeviceListEntry.InnerTypeCyclicIOs source)
          {
            this.GetValueFrom(serviceProvider.GlobalVariables, source);
          }
          
          
          public void GetValueFrom(VariableCollection variableCollection, Constants.Types.TypeDeviceListEntry.InnerTypeCyclicIOs source)
          {
            this.GetValueFrom(variableCollection, source, variableCollection);
          }
          
          
          /// <summary>
          /// Copies the whole CyclicIOs variable in one call by full name.
          /// </summary>
          public void GetValueFrom(VariableCollection targetVariableCollection, Constants.Types.TypeDeviceListEntry.InnerTypeCyclicIOs source, VariableCollection sourceVariableCollection)
          {
            targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
          }
          
          
          /// <summary>
          /// Creates the count handle and both array handles; both arrays start with no element
          /// handles.
          /// </summary>
          public InnerTypeCyclicIOs(Constants.Types.BaseType parent, string name): 
              base(parent, name)
          {
            this.IOCount = new Constants.Types.TypePeripheralIOCount(this, "IOCount");
            this.IO = new Constants.Types.TypeDeviceListEntry.InnerTypeCyclicIOs.InnerTypeIO(this, "IO");
            this.IODummy = new Constants.Types.TypeDeviceListEntry.InnerTypeCyclicIOs.InnerTypeIODummy(this, "IODummy");
          }


          /// <summary>
          /// Array of InnerTypeItem records, following the same indexer, AddNew and enumeration
          /// pattern as the SDO array.
          /// </summary>
          public class InnerTypeIO: Constants.Types.ArrayType
          {
            /// <summary>
            /// Returns a fresh element handle on every access, without checking the index against
            /// the collection.
            /// </summary>
            public Constants.Types.TypeDeviceListEntry.InnerTypeCyclicIOs.InnerTypeIO.InnerTypeItem this[int i]
            {
              get
              {
                // For i = 0 the element is named "[0]"; it is then marked as an array element
                // before being returned.
                Constants.Types.TypeDeviceListEntry.InnerTypeCyclicIOs.InnerTypeIO.InnerTypeItem element = new Constants.Types.TypeDeviceListEntry.InnerTypeCyclicIOs.InnerTypeIO.InnerTypeItem(this, ("[" + (Convert.ToString(i) + "]")));
                ((Constants.IArrayElementMarker)(element)).IsArrayElement = true;
                return element;
              }
            }
            
            /// <summary>
            /// Adds an item to the IO array held in the global variables.
            /// </summary>
            public Constants.Types.TypeDeviceListEntry.InnerTypeCyclicIOs.InnerTypeIO.InnerTypeItem AddNew(IEditorServiceProvider serviceProvider)
            {
              return this.AddNew(serviceProvider.GlobalVariables);
            }
            
            /// <summary>
            /// The only member here that adds to the collection; the indexer and enumeration only
            /// wrap.
            /// </summary>
            public Constants.Types.TypeDeviceListEntry.InnerTypeCyclicIOs.InnerTypeIO.InnerTypeItem AddNew(VariableCollection variableCollection)
            {
              // The cast fails with InvalidCastException if the variable under this Fullname is
              // not an ArrayVar; the new element's Name becomes the wrapper's name.
              Variable variable = ((ArrayVar)(variableCollection[this.Fullname])).AddNew();
              return new Constants.Types.TypeDeviceListEntry.InnerTypeCyclicIOs.InnerTypeIO.InnerTypeItem(this, variable.Name);
            }
            
            /// <summary>
            /// Enumerates the IO array held in the global variables.
            /// </summary>
            public IEnumerable GetEnumerator(IEditorServiceProvider serviceProvider)
            {
              return this.GetEnumerator(serviceProvider.GlobalVariables);
            }
            
            /// <summary>
            /// The returned IEnumerable yields InnerTypeItem handles of this array, one per
            /// underlying variable.
            /// </summary>
            public IEnumerable GetEnumerator(VariableCollection variableCollection)
            {
              return new LocalEnumerable(variableCollection, this);
            }

            
            public void GetValueFrom(IEditorServiceProvider serviceProvider, Constants.Types.TypeDeviceListEntry.InnerTypeCyclicIOs.InnerTypeIO source)
            {
              this.GetValueFrom(serviceProvider.GlobalVariables, source);
            }
            
            public void GetValueFrom(VariableCollection variableCollection, Constants.Types.TypeDeviceListEntry.InnerTypeCyclicIOs.InnerTypeIO source)
            {
              this.GetValueFrom(variableCollection, source, variableCollection);
            }
            
            /// <summary>
            /// Copies the array variable as a whole; items are not visited one by one.
            /// </summary>
            public void GetValueFrom(VariableCollection targetVariableCollection, Constants.Types.TypeDeviceListEntry.InnerTypeCyclicIOs.InnerTypeIO source, VariableCollection sourceVariableCollection)
            {
              targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
            }
            
            
            /// <summary>
            /// No items are created here.
            /// </summary>
            public InnerTypeIO(Constants.Types.BaseType parent, string name): 
                base(parent, name)
            {
            }


            /// <summary>
            /// IO item with an int attribute plus name and comment strings. IODummy declares its
            /// own InnerTypeItem with the same members, but as separate nested types, an item from
            /// one array cannot be passed where the other is expected.
            /// </summary>
            public class InnerTypeItem: Constants.Types.ComplexType
            {
              public Constants.Types.SimpleTypeInt IOAttribute;
              public Constants.Types.SimpleTypeString Name;
              public Constants.Types.SimpleTypeString Comment;
              
              public void GetValueFrom(IEditorServiceProvider serviceProvider, Constants.Types.TypeDeviceListEntry.InnerTypeCyclicIOs.InnerTypeIO.InnerTypeItem source)
              {
                this.GetValueFrom(serviceProvider.GlobalVariables, source);
              }
              
              
              public void GetValueFrom(VariableCollection variableCollection, Constants.Types.TypeDeviceListEntry.InnerTypeCyclicIOs.InnerTypeIO.InnerTypeItem source)
              {
                this.GetValueFrom(variableCollection, source, variableCollection);
              }
              
              
              /// <summary>
              /// Copies one item variable from source to target by full name.
              /// </summary>
              public void GetValueFrom(VariableCollection targetVariableCollection, Constants.Types.TypeDeviceListEntry.InnerTypeCyclicIOs.InnerTypeIO.InnerTypeItem source, VariableCollection sourceVariableCollection)
              {
                targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
              }
              
              
              /// <summary>
              /// Builds the three leaf handles with this item as parent.
              /// </summary>
              public InnerTypeItem(Constants.Types.BaseType parent, string name): 
                  base(parent, name)
              {
                this.IOAttribute = new Constants.Types.SimpleTypeInt(this, "IOAttribute");
                this.Name = new Constants.Types.SimpleTypeString(this, "Name");
                this.Comment = new Constants.Types.SimpleTypeString(this, "Comment");
              }
            }



            /// <summary>
            /// Enumerable for the IO array that turns each Variable into this array's
            /// InnerTypeItem.
            /// </summary>
            public class LocalEnumerable: Constants.Types.ArrayType.Enumerable
            {
              public LocalEnumerable(VariableCollection variableCollection, Constants.Types.ArrayType array): 
                  base(variableCollection, array)
              {
              }
              
              /// <summary>Current element of the enumeration</summary>
              public override object Current
              {
                get
                {
                  // Casts the base enumerator's current object to Variable; any other object
                  // throws InvalidCastException.
                  Variable variable = ((Variable)(this.enumerator.Current));
                  // Wraps with the array as parent and the variable's own Name; a new object is
                  // made on each read of Current.
                  return new Constants.Types.TypeDeviceListEntry.InnerTypeCyclicIOs.InnerTypeIO.InnerTypeItem(this.array, variable.Name);
                }
              }
            }

          }


          /// <summary>
          /// Mirrors InnerTypeIO member for member, with its own nested item and enumerable types;
          /// a change to one array's code does not carry over to the other.
          /// </summary>
          public class InnerTypeIODummy: Constants.Types.ArrayType
          {
            public Constants.Types.TypeDeviceListEntry.InnerTypeCyclicIOs.InnerTypeIODummy.InnerTypeItem this[int i]
            {
              get
              {
                // Element name is "[" + i + "]", e.g. "[3]" for i = 3, marked as an array element
                // before return.
                Constants.Types.TypeDeviceListEntry.InnerTypeCyclicIOs.InnerTypeIODummy.InnerTypeItem element = new Constants.Types.TypeDeviceListEntry.InnerTypeCyclicIOs.InnerTypeIODummy.InnerTypeItem(this, ("[" + (Convert.ToString(i) + "]")));
                ((Constants.IArrayElementMarker)(element)).IsArrayElement = true;
                return element;
              }
            }
            
            /// <summary>
            /// Adds an item to the IODummy array held in the global variables.
            /// </summary>
            public Constants.Types.TypeDeviceListEntry.InnerTypeCyclicIOs.InnerTypeIODummy.InnerTypeItem AddNew(IEditorServiceProvider serviceProvider)
            {
              return this.AddNew(serviceProvider.GlobalVariables);
            }
            
            /// <summary>
            /// Grows the ArrayVar stored under this Fullname and wraps the element it creates under
            /// that element's Name.
            /// </summary>
            public Constants.Types.TypeDeviceListEntry.InnerTypeCyclicIOs.InnerTypeIODummy.InnerTypeItem AddNew(VariableCollection variableCollection)
            {
              // The explicit cast throws InvalidCastException if that variable is not an ArrayVar.
              Variable variable = ((ArrayVar)(variableCollection[this.Fullname])).AddNew();
              return new Constants.Types.TypeDeviceListEntry.InnerTypeCyclicIOs.InnerTypeIODummy.InnerTypeItem(this, variable.Name);
            }
            
            public IEnumerable GetEnumerator(IEditorServiceProvider serviceProvider)
            {
              return this.GetEnumerator(serviceProvider.GlobalVariables);
            }
            
            /// <summary>
            /// Each enumeration step yields this array's own InnerTypeItem, not the IO array's item
            /// type.
            /// </summary>
            public IEnumerable GetEnumerator(VariableCollection variableCollection)
            {
              return new LocalEnumerable(variableCollection, this);
            }

            
            public void GetValueFrom(IEditorServiceProvider serviceProvider, Constants.Types.TypeDeviceListEntry.InnerTypeCyclicIOs.InnerTypeIODummy source)
            {
              this.GetValueFrom(serviceProvider.GlobalVariables, source);
            }
            
            public void GetValueFrom(VariableCollection variableCollection, Constants.Types.TypeDeviceListEntry.InnerTypeCyclicIOs.InnerTypeIODummy source)
            {
              this.GetValueFrom(variableCollection, source, variableCollection);
            }
            
            /// <summary>
            /// Copies the IODummy array as one variable by full name.
            /// </summary>
            public void GetValueFrom(VariableCollection targetVariableCollection, Constants.Types.TypeDeviceListEntry.InnerTypeCyclicIOs.InnerTypeIODummy source, VariableCollection sourceVariableCollection)
            {
              targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
            }
            
            
            /// <summary>
            /// Starts with no item handles.
            /// </summary>
            public InnerTypeIODummy(Constants.Types.BaseType parent, string name): 
                base(parent, name)
            {
            }


            /// <summary>
            /// Same three members as the IO item, declared separately, so the two item types cannot
            /// be exchanged.
            /// </summary>
            public class InnerTypeItem: Constants.Types.ComplexType
            {
              public Constants.Types.SimpleTypeInt IOAttribute;
              public Constants.Types.SimpleTypeString Name;
              public Constants.Types.SimpleTypeString Comment;
              
              public void GetValueFrom(IEditorServiceProvider serviceProvider, Constants.Types.TypeDeviceListEntry.InnerTypeCyclicIOs.InnerTypeIODummy.InnerTypeItem source)
              {
                this.GetValueFrom(serviceProvider.GlobalVariables, source);
              }
              
              
              public void GetValueFrom(VariableCollection variableCollection, Constants.Types.TypeDeviceListEntry.InnerTypeCyclicIOs.InnerTypeIODummy.InnerTypeItem source)
              {
                this.GetValueFrom(variableCollection, source, variableCollection);
              }
              
              
              /// <summary>
              /// Copies one item variable between collections by full name.
              /// </summary>
              public void GetValueFrom(VariableCollection targetVariableCollection, Constants.Types.TypeDeviceListEntry.InnerTypeCyclicIOs.InnerTypeIODummy.InnerTypeItem source, VariableCollection sourceVariableCollection)
              {
                targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
              }
              
              
              /// <summary>
              /// Creates the three leaf handles with this item as parent.
              /// </summary>
              public InnerTypeItem(Constants.Types.BaseType parent, string name): 
                  base(parent, name)
              {
                this.IOAttribute = new Constants.Types.SimpleTypeInt(this, "IOAttribute");
                this.Name = new Constants.Types.SimpleTypeString(this, "Name");
                this.Comment = new Constants.Types.SimpleTypeString(this, "Comment");
              }
            }



            /// <summary>
            /// Enumerable for the IODummy array, yielding its InnerTypeItem for each Variable.
            /// </summary>
            public class LocalEnumerable: Constants.Types.ArrayType.Enumerable
            {
              public LocalEnumerable(VariableCollection variableCollection, Constants.Types.ArrayType array): 
                  base(variableCollection, array)
              {
              }
              
              /// <summary>Current element of the enumeration</summary>
              public override object Current
              {
                get
                {
                  // The cast to Variable throws InvalidCastException if the underlying enumerator
                  // yields anything else.
                  Variable variable = ((Variable)(this.enumerator.Current));
                  // Wraps with the array as parent and the variable's Name, making a new object on
                  // each read.
                  return new Constants.Types.TypeDeviceListEntry.InnerTypeCyclicIOs.InnerTypeIODummy.InnerTypeItem(this.array, variable.Name);
                }
              }
            }

          }

        }
      }



      public partial class TypeCard: Constants.Types.ComplexType
      {
        /// <summary>
        /// Both flags are independent bool handles; nothing in these types stops both being set.
        /// </summary>
        public Constants.Types.SimpleTypeBool IsDefaultCard;
        public Constants.Types.SimpleTypeBool IsInterfaceCard;
        /// <summary>
        /// Typed as TypeOptionCardType; it does not decide which of the sub-record handles below
        /// are created.
        /// </summary>
        public Constants.Types.TypeOptionCardType Type;
        public Constants.Types.SimpleTypeString Name;
        /// <summary>
        /// Card-level address, separate from the Address inside Profibus.
        /// </summary>
        public Constants.Types.SimpleTypeInt Address;
        /// <summary>
        /// One sub-record handle per card kind follows; all five are created for every card,
        /// whatever Type holds.
        /// </summary>
        public Constants.Types.TypeCard.InnerTypeProfibus Profibus;
        public Constants.Types.TypeCard.InnerTypeIo Io;
        public Constants.Types.TypeCard.InnerTypeEncoder Encoder;
        public Constants.Types.TypeCard.InnerTypeAnalogVoltage AnalogVoltage;
        public Constants.Types.TypeCard.InnerTypeAnalogCurrent AnalogCurrent;
        

        public void GetValueFrom(IEditorServiceProvider serviceProvider, Constants.Types.TypeCard source)
        {
          this.GetValueFrom(serviceProvider.GlobalVariables, source);
        }
        
        
        public void GetValueFrom(VariableCollection variableCollection, Constants.Types.TypeCard source)
        {
          this.GetValueFrom(variableCollection, source, variableCollection);
        }
        
        
        /// <summary>
        /// Copies the whole card variable in one call; the sub-record handles are not visited.
        /// </summary>
        public void GetValueFrom(VariableCollection targetVariableCollection, Constants.Types.TypeCard source, VariableCollection sourceVariableCollection)
        {
          targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
        }
        
        
        /// <summary>
        /// Builds every child handle, including all five sub-records and their nested handles, with
        /// this card as parent.
        /// </summary>
        public TypeCard(Constants.Types.BaseType parent, string name): 
            base(parent, name)
        {
          this.IsDefaultCard = new Constants.Types.SimpleTypeBool(this, "IsDefaultCard");
          this.IsInterfaceCard = new Constants.Types.SimpleTypeBool(this, "IsInterfaceCard");
          this.Type = new Constants.Types.TypeOptionCardType(this, "Type");
          this.Name = new Constants.Types.SimpleTypeString(this, "Name");
          this.Address = new Constants.Types.SimpleTypeInt(this, "Address");
          this.Profibus = new Constants.Types.TypeCard.InnerTypeProfibus(this, "Profibus");
          this.Io = new Constants.Types.TypeCard.InnerTypeIo(this, "Io");
          this.Encoder = new Constants.Types.TypeCard.InnerTypeEncoder(this, "Encoder");
          this.AnalogVoltage = new Constants.Types.TypeCard.InnerTypeAnalogVoltage(this, "AnalogVoltage");
          this.AnalogCurrent = new Constants.Types.TypeCard.InnerTypeAnalogCurrent(this, "AnalogCurrent");
        }


        /// <summary>
        /// Profibus sub-record with its own Address handle, distinct from the card's Address, plus
        /// a TypeProfibusInterface handle and an int resolution handle.
        /// </summary>
        public class InnerTypeProfibus: Constants.Types.ComplexType
        {
          public Constants.Types.SimpleTypeInt Address;
          public Constants.Types.TypeProfibusInterface InterfaceType;
          public Constants.Types.SimpleTypeInt PosResolution;
          
          public void GetValueFrom(IEditorServiceProvider serviceProvider, Constants.Types.TypeCard.InnerTypeProfibus source)
          {
            this.GetValueFrom(serviceProvider.GlobalVariables, source);
          }
          
          
          public void GetValueFrom(VariableCollection variableCollection, Constants.Types.TypeCard.InnerTypeProfibus source)
          {
            this.GetValueFrom(variableCollection, source, variableCollection);
          }
          
          
          /// <summary>
          /// Looks up target and source by full name and copies the Profibus variable in one call.
          /// </summary>
          public void GetValueFrom(VariableCollection targetVariableCollection, Constants.Types.TypeCard.InnerTypeProfibus source, VariableCollection sourceVariableCollection)
          {
            targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
          }
          
          
          /// <summary>
          /// Its Address child has the same member name as the card's Address but a different
          /// parent.
          /// </summary>
          public InnerTypeProfibus(Constants.Types.BaseType parent, string name): 
              base(parent, name)
          {
            this.Address = new Constants.Types.SimpleTypeInt(this, "Address");
            this.InterfaceType = new Constants.Types.TypeProfibusInterface(this, "InterfaceType");
            this.PosResolution = new Constants.Types.SimpleTypeInt(this, "PosResolution");
          }
        }



        public partial class InnerTypeIo: Constants.Types.ComplexType
        {
          /// <summary>
          /// Array of name entries belonging to this card's Io sub-record.
          /// </summary>
          public Constants.Types.TypeCard.InnerTypeIo.InnerTypeNameList NameList;
          

          public void GetValueFrom(IEditorServiceProvider serviceProvider, Constants.Types.TypeCard.InnerTypeIo source)
          {
            this.GetValueFrom(serviceProvider.GlobalVariables, source);
          }
          
          
          public void GetValueFrom(VariableCollection variableCollection, Constants.Types.TypeCard.InnerTypeIo source)
          {
            this.GetValueFrom(variableCollection, source, variableCollection);
          }
          
          
          /// <summary>
          /// Copies the Io variable as a whole by full name.
          /// </summary>
          public void GetValueFrom(VariableCollection targetVariableCollection, Constants.Types.TypeCard.InnerTypeIo source, VariableCollection sourceVariableCollection)
          {
            targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
          }
          
          
          /// <summary>
          /// Creates the name-list array handle, which starts with no entries.
          /// </summary>
          public InnerTypeIo(Constants.Types.BaseType parent, string name): 
              base(parent, name)
          {
            this.NameList = new Constants.Types.TypeCard.InnerTypeIo.InnerTypeNameList(this, "NameList");
          }


          public partial class InnerTypeNameList: Constants.Types.ArrayType
          {
            /// <summary>
            /// Builds a new entry handle on every access; the index is not checked against the
            /// collection.
            /// </summary>
            public Constants.Types.TypeCard.InnerTypeIo.InnerTypeNameList.InnerTypeEntry this[int i]
            {
              get
              {
                // Names the entry with the bracketed index, so i = 7 gives "[7]", and marks it as
                // an array element before return.
                Constants.Types.TypeCard.InnerTypeIo.InnerTypeNameList.InnerTypeEntry element = new Constants.Types.TypeCard.InnerTypeIo.InnerTypeNameList.InnerTypeEntry(this, ("[" + (Convert.ToString(i) + "]")));
                ((Constants.IArrayElementMarker)(element)).IsArrayElement = true;
                return element;
              }
            }
            
            /// <summary>
            /// Adds an entry to the name list held in the global variables.
            /// </summary>
            public Constants.Types.TypeCard.InnerTypeIo.InnerTypeNameList.InnerTypeEntry AddNew(IEditorServiceProvider serviceProvider)
            {
              return this.AddNew(serviceProvider.GlobalVariables);
            }
            
            /// <summary>
            /// Grows the underlying ArrayVar and wraps the entry it creates, using that entry's own
            /// Name.
            /// </summary>
            public Constants.Types.TypeCard.InnerTypeIo.InnerTypeNameList.InnerTypeEntry AddNew(VariableCollection variableCollection)
            {
              // The cast throws InvalidCastException if the variable stored under this Fullname is
              // not an ArrayVar.
              Variable variable = ((ArrayVar)(variableCollection[this.Fullname])).AddNew();
              return new Constants.Types.TypeCard.InnerTypeIo.InnerTypeNameList.InnerTypeEntry(this, variable.Name);
            }
            
            public IEnumerable GetEnumerator(IEditorServiceProvider serviceProvider)
            {
              return this.GetEnumerator(serviceProvider.GlobalVariables);
            }
            
            /// <summary>
            /// Returns an IEnumerable for use in foreach, yielding one InnerTypeEntry per
            /// underlying variable.
            /// </summary>
            public IEnumerable GetEnumerator(VariableCollection variableCollection)
            {
              return new LocalEnumerable(variableCollection, this);
            }

            
            public void GetValueFrom(IEditorServiceProvider serviceProvider, Constants.Types.TypeCard.InnerTypeIo.InnerTypeNameList source)
            {
              this.GetValueFrom(serviceProvider.GlobalVariables, source);
            }
            
            public void GetValueFrom(VariableCollection variableCollection, Constants.Types.TypeCard.InnerTypeIo.InnerTypeNameList source)
            {
              this.GetValueFrom(variableCollection, source, variableCollection);
            }
            
            /// <summary>
            /// Copies the name-list array as one variable; entries are not visited one by one.
            /// </summary>
            public void GetValueFrom(VariableCollection targetVariableCollection, Constants.Types.TypeCard.InnerTypeIo.InnerTypeNameList source, VariableCollection sourceVariableCollection)
            {
              targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
            }
            
            
            /// <summary>
            /// No entries are created here.
            /// </summary>
            public InnerTypeNameList(Constants.Types.BaseType parent, string name): 
                base(parent, name)
            {
            }


            /// <summary>
            /// One name-list entry: a TypeNameListEntryType handle plus name and comment strings.
            /// </summary>
            public class InnerTypeEntry: Constants.Types.ComplexType
            {
              public Constants.Types.TypeNameListEntryType Type;
              public Constants.Types.SimpleTypeString Name;
              public Constants.Types.SimpleTypeString Comment;
              
              public void GetValueFrom(IEditorServiceProvider serviceProvider, Constants.Types.TypeCard.InnerTypeIo.InnerTypeNameList.InnerTypeEntry source)
              {
                this.GetValueFrom(serviceProvider.GlobalVariables, source);
              }
              
              
              public void GetValueFrom(VariableCollection variableCollection, Constants.Types.TypeCard.InnerTypeIo.InnerTypeNameList.InnerTypeEntry source)
              {
                this.GetValueFrom(variableCollection, source, variableCollection);
              }
              
              
              /// <summary>
              /// Copies one entry variable from the source collection to the target by full name.
              /// </summary>
              public void GetValueFrom(VariableCollection targetVariableCollection, Constants.Types.TypeCard.InnerTypeIo.InnerTypeNameList.InnerTypeEntry source, VariableCollection sourceVariableCollection)
              {
                targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
              }
              
              
              /// <summary>
              /// Builds the entry's type, name and comment handles with this entry as parent.
              /// </summary>
              public InnerTypeEntry(Constants.Types.BaseType parent, string name): 
                  base(parent, name)
              {
                this.Type = new Constants.Types.TypeNameListEntryType(this, "Type");
                this.Name = new Constants.Types.SimpleTypeString(this, "Name");
                this.Comment = new Constants.Types.SimpleTypeString(this, "Comment");
              }
            }
          }
        }
      }
    }
  }
}
