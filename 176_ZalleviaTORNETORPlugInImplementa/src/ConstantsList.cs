/*
 * Defines typed wrapper classes that give named, strongly typed access to plug-in parameters
 * stored as variables in a VariableCollection. Each wrapper is built from a parent and a name, and
 * its constructor builds the wrappers for its own fields the same way, so creating the root lays
 * out the whole parameter tree. The wrappers keep no parameter values. Their read, write and copy
 * methods look up the variable under the wrapper's Fullname, either in a collection passed in or,
 * for the IEditorServiceProvider overloads, in the provider's GlobalVariables. Array wrappers
 * append elements through the underlying ArrayVar and turn an index or an enumerated variable back
 * into an entry wrapper. Enum-valued simple types convert between an enum member and the
 * variable's integer value in both directions.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
    using Zallevia.EditorSDK;
    using Zallevia.EditorSDK.Data;
    using Zallevia.EditorSDK.Functions;
    using Zallevia.TORNETOR.Interfaces.PlugInInterface;
    using Zallevia.TORNETOR.PlugInBase;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    using Zallevia.TORNETOR.PlugInBase.Drives.Defaults;
    using Zallevia.TORNETOR.PlugInBase.Drives.OperationModes;
    using Zallevia.TORNETOR.PlugInBase.Drives.Remanent;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using Zallevia.TORNETOR.PlugInBase.Drives.CoreServiceDataAccess;

    public partial class Constants
    {

        #region k   Types

        public partial class Types
        {

            #region     TypeCard
            
            public partial class TypeCard : ComplexType 
            {

                #region         InnerTypeIo

                public partial class InnerTypeIo : ComplexType
                {

                    #region             InnerTypeNameList

                    public partial class InnerTypeNameList : ArrayType
                    {

                        #region                 LocalEnumerable

                        /// <summary>
                        /// Makes the base Enumerable yield a typed InnerTypeEntry wrapper on each
                        /// step instead of the raw Variable. The enumerator and array it reads are
                        /// inherited fields of Enumerable, set by the base constructor from the
                        /// arguments passed here.
                        /// </summary>
                        public class LocalEnumerable : Enumerable
                        {

                            /// <inheritdoc />
                            public LocalEnumerable(VariableCollection variableCollection, ArrayType array) : base(variableCollection, array) { }

                            /// <inheritdoc />
                            public override object Current
                            {
                                // The attribute only silences the analyzer's disposable-field rule
                                // for this getter. It does not change what the getter does at run
                                // time, and the justification text is kept as written.
                                [System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Correctness", "DisposableFieldsShouldBeDisposedRule", Justification = "Out-of-proc object got no disposale")]
                                get 
                                {
                                    // The cast assumes the inherited enumerator yields Variable
                                    // objects. Any other element type throws InvalidCastException
                                    // at the moment the caller reads Current.
                                    Variable variable = (Variable)this.enumerator.Current;
                                    // A new wrapper is made on every read of Current, addressed by
                                    // the array and the element variable's own Name. Two reads at
                                    // the same position therefore return distinct objects that
                                    // point at the same element.
                                    return new InnerTypeEntry(this.array, variable.Name);
                                }
                            }
                        }   // class LocalEnumerable

                        #endregion              LocalEnumerable

                    }   // class InnerTypeNameList

                    #endregion          InnerTypeNameList
                }   // class InnerTypeIo

                #endregion      InnerTypeIo

                #region         InnerTypeEncoder

                /// <summary>
                /// Wraps the encoder section of a card. It holds a single array wrapper,
                /// EncoderList, whose elements are encoder records. Like the other wrappers it
                /// stores only addressing, never the values themselves.
                /// </summary>
                public class InnerTypeEncoder : ComplexType 
                {

                    #region             Fields

                    /// <summary>
                    /// Set once in the constructor with this encoder as parent. Encoder entries
                    /// reached through this field therefore belong to this encoder's part of the
                    /// tree.
                    /// </summary>
                    public InnerTypeEncoderList EncoderList;

                    #endregion          Fields

                    #region             GetValueFrom(serviceProvider)
                    /// <summary>
                    /// Convenience overload. The provider's GlobalVariables serves as both target
                    /// and source, so the copy happens inside one collection.
                    /// </summary>
                    public void GetValueFrom(IEditorServiceProvider serviceProvider, TypeCard.InnerTypeEncoder source) => GetValueFrom(serviceProvider.GlobalVariables, source);
                    #endregion          GetValueFrom(serviceProvider)
                    
                    #region             GetValueFrom(variableCollection)
                    /// <summary>
                    /// Passes the same collection twice, making it both the target and the source
                    /// of the copy.
                    /// </summary>
                    public void GetValueFrom(VariableCollection variableCollection, TypeCard.InnerTypeEncoder source) => GetValueFrom(variableCollection, source, variableCollection);
                    #endregion          GetValueFrom(variableCollection)
                    
                    #region             GetValueFrom - all Parameters
                    /// <summary>
                    /// Copies the whole encoder variable in one call rather than field by field.
                    /// The source may be a different encoder wrapper, and the source collection may
                    /// differ from the target collection.
                    /// </summary>
                    public void GetValueFrom(VariableCollection targetVariableCollection, TypeCard.InnerTypeEncoder source, VariableCollection sourceVariableCollection)
                    {
                        // Looks up this wrapper's Fullname in the target collection and the
                        // source's Fullname in the source collection. It then leaves the copy
                        // itself to the target Variable's GetValueFrom. Both names must be present
                        // in their collections.
                        targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                    }
                    #endregion          GetValueFrom - all Parameters

                    #region             ctor
                    /// <summary>
                    /// Provides hierarchical addressing.
                    /// </summary>
                    /// <param name="parent"></param>
                    /// <param name="name"></param>
                    public InnerTypeEncoder(BaseType parent, string name)
                        : base(parent, name)
                    {
                        // The literal "EncoderList" is the name the list is created under, with
                        // this encoder as parent. Changing the string changes the name every list
                        // and entry wrapper below it is addressed with.
                        EncoderList = new InnerTypeEncoderList(this, "EncoderList");
                    }
                    #endregion          ctor

                    #region             InnerTypeEncoderList

                    /// <summary>
                    /// Array wrapper for encoder entries. It hands out InnerTypeEntry wrappers in
                    /// three ways: by index, by appending a new element, and by enumerating the
                    /// elements found in a collection.
                    /// </summary>
                    public class InnerTypeEncoderList : ArrayType
                    {
                        /// <summary>
                        /// Builds an entry wrapper for a position without reading any variable
                        /// collection. It accepts any int, including negative or too-large values,
                        /// and makes no existence check here.
                        /// </summary>
                        public InnerTypeEntry this[int i]
                        {
                            get 
                            {
                                // The element name is the index in square brackets: i = 3 gives
                                // "[3]" and i = -1 gives "[-1]".
                                InnerTypeEntry result = new InnerTypeEntry(this, "[" + i + "]");
                                ((IArrayElementMarker)result).IsArrayElement = true;
                                // This wrapper has been flagged as an array element through
                                // IArrayElementMarker. The wrappers returned by AddNew and by
                                // enumeration do not get that flag set in this code.
                                return result;
                            }
                        }

                        #region                 AddNew(serviceProvider)
                        /// <summary>
                        /// Adds a new element to <see cref="ArrayVar"/> variable.
                        /// </summary>
                        /// <param name="serviceProvider">The service provider</param>
                        /// <returns>New element of type <see cref="InnerTypeEntry"/>.</returns>
                        public InnerTypeEntry AddNew(IEditorServiceProvider serviceProvider) => AddNew(serviceProvider.GlobalVariables);
                        #endregion              AddNew(serviceProvider)

                        #region                 AddNew(variableCollection)
                        /// <summary>
                        /// Adds a new element to <see cref="ArrayVar"/> variable.
                        /// </summary>
                        /// <param name="variableCollection">A variable collection containing the parameters as variables</param>
                        /// <returns>New element of type <see cref="InnerTypeEntry"/>.</returns>
                        public InnerTypeEntry AddNew(VariableCollection variableCollection)
                        {
                            // The variable stored under this list's Fullname is cast to ArrayVar.
                            // If it is a different Variable kind, the cast throws
                            // InvalidCastException before anything is added.
                            Variable newElement = ((ArrayVar)variableCollection[this.Fullname]).AddNew();
                            // The wrapper is named after the element that ArrayVar.AddNew created,
                            // so it addresses exactly that element whatever name the array gave
                            // it. It is returned without the array-element flag the indexer sets.
                            return new InnerTypeEntry(this, newElement.Name);
                        }
                        #endregion              AddNew(variableCollection)

                        #region                 GetEnumerator(serviceProvider)
                        /// <summary>
                        /// Returns an enumerator of <see cref="InnerTypeEncoder"/>.
                        /// </summary>
                        /// <param name="serviceProvider">The service provider.</param>
                        /// <returns>An iterator of <see cref="InnerTypeEncoder"/>.</returns>
                        public IEnumerable GetEnumerator(IEditorServiceProvider serviceProvider) => GetEnumerator(serviceProvider.GlobalVariables);
                        #endregion              GetEnumerator(serviceProvider)

                        #region                 GetEnumerator(variableCollection)
                        /// <summary>
                        /// Returns an enumerator of <see cref="InnerTypeEncoder"/>.
                        /// </summary>
                        /// <param name="variableCollection"></param>
                        /// <returns>An iterator of <see cref="InnerTypeEncoder"/>.</returns>
                        public IEnumerable GetEnumerator(VariableCollection variableCollection)
                        {
                            // Although named GetEnumerator, this returns an IEnumerable for use in
                            // foreach. LocalEnumerable gets the collection and this list: its base
                            // class chooses which variables are visited, and its Current override
                            // wraps each one.
                            return new LocalEnumerable(variableCollection, this);
                        }
                        #endregion              GetEnumerator(variableCollection)
                        
                        #region                 GetValueFrom(serviceProvider)
                        /// <summary>
                        /// Serviceprovider overload. GlobalVariables is used for both target and
                        /// source, so this copies one list over another inside the same collection.
                        /// </summary>
                        public void GetValueFrom(IEditorServiceProvider serviceProvider, TypeCard.InnerTypeEncoder.InnerTypeEncoderList source) => GetValueFrom(serviceProvider.GlobalVariables, source);
                        #endregion              GetValueFrom(serviceProvider)
                        
                        #region                 GetValueFrom(variableCollection)
                        /// <summary>
                        /// Passes the collection as both target and source.
                        /// </summary>
                        public void GetValueFrom(VariableCollection variableCollection, TypeCard.InnerTypeEncoder.InnerTypeEncoderList source) => GetValueFrom(variableCollection, source, variableCollection);
                        #endregion              GetValueFrom(variableCollection)
                        
                        #region                 GetValueFrom - all Parameters
                        /// <summary>
                        /// Copies the whole list variable in one call. There is no per-entry loop;
                        /// how elements are carried across is decided by the Variable's own
                        /// GetValueFrom.
                        /// </summary>
                        public void GetValueFrom(VariableCollection targetVariableCollection, TypeCard.InnerTypeEncoder.InnerTypeEncoderList source, VariableCollection sourceVariableCollection)
                        {
                            // The target is found by this list's Fullname and the source by
                            // source.Fullname. The source can therefore be the EncoderList of
                            // another encoder, or the same list in another collection.
                            targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                        }
                        #endregion              GetValueFrom - all Parameters

                        #region                 ctor
                        /// <summary>
                        /// Provides hierarchical addressing.
                        /// </summary>
                        /// <param name="parent"></param>
                        /// <param name="name"></param>
                        public InnerTypeEncoderList(BaseType parent, string name)
                            : base(parent, name)
                        {
                        }
                        #endregion              ctor

                        #region                 InnerTypeEntry

                        /// <summary>
                        /// One encoder record with seven fields. Each field is its own wrapper, so
                        /// it can be read, written or copied on its own under this entry's address.
                        /// </summary>
                        public class InnerTypeEntry : ComplexType
                        {

                            #region                 Fields

                            /// <summary>
                            /// Name is declared first here, while the analog entries below declare
                            /// Type before Name. Each field is still looked up by its own name, not
                            /// by position.
                            /// </summary>
                            public SimpleTypeString                    Name;
                            public TypeEncoderType                     Type;
                            public TypeEncoderEvaluation               Evaluation;
                            /// <summary>
                            /// Increments is an int wrapper here, whereas
                            /// TypePluginValue.Increments below is a long wrapper.
                            /// </summary>
                            public SimpleTypeInt                       Increments;
                            /// <summary>
                            /// Factor and Offset are kept as two separate double variables. Any
                            /// combination with Increments is left to the code that reads them.
                            /// </summary>
                            public SimpleTypeDouble                    Factor;
                            public SimpleTypeDouble                    Offset;
                            /// <summary>
                            /// SuppressSensorError is a plain bool wrapper. Each encoder entry
                            /// carries its own copy of the setting.
                            /// </summary>
                            public SimpleTypeBool                      SuppressSensorError;

                            #endregion              Fields

                            #region                 GetValueFrom(serviceProvider)
                            /// <summary>
                            /// Copies a whole encoder record within the provider's GlobalVariables.
                            /// </summary>
                            public void GetValueFrom(IEditorServiceProvider serviceProvider, TypeCard.InnerTypeEncoder.InnerTypeEncoderList.InnerTypeEntry source) => GetValueFrom(serviceProvider.GlobalVariables, source);
                            #endregion              GetValueFrom(serviceProvider)
                            
                            #region                 GetValueFrom(variableCollection)
                            /// <summary>
                            /// Target and source are the same collection, so this is the usual way
                            /// to copy one entry over another inside a single parameter set.
                            /// </summary>
                            public void GetValueFrom(VariableCollection variableCollection, TypeCard.InnerTypeEncoder.InnerTypeEncoderList.InnerTypeEntry source) => GetValueFrom(variableCollection, source, variableCollection);
                            #endregion              GetValueFrom(variableCollection)
                            
                            #region                 GetValueFrom - all Parameters
                            /// <summary>
                            /// Worked case: list[0].GetValueFrom(coll, list[2], coll) copies the
                            /// element named "[2]" over the element named "[0]". Both wrappers come
                            /// from the indexer, and both lookups use the same collection.
                            /// </summary>
                            public void GetValueFrom(VariableCollection targetVariableCollection, TypeCard.InnerTypeEncoder.InnerTypeEncoderList.InnerTypeEntry source, VariableCollection sourceVariableCollection)
                            {
                                // Only the entry-level variables are passed to GetValueFrom. The
                                // seven child wrappers are not visited one by one here.
                                targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                            }
                            #endregion              GetValueFrom - all Parameters

                            #region                 ctor
                            /// <summary>
                            /// Provides hierarchical addressing.
                            /// </summary>
                            /// <param name="parent"></param>
                            /// <param name="name"></param>
                            public InnerTypeEntry(BaseType parent, string name)
                                : base(parent, name)
                            {
                                // Every child is created with this entry as parent. For an entry
                                // obtained as list[1], each field wrapper therefore sits below the
                                // "[1]" element.
                                Name                    = new SimpleTypeString(this, "Name");
                                // TypeEncoderType is a typed wrapper in this family. Its reading
                                // and writing follow that type's own methods, not the plain simple
                                // types.
                                Type                    = new TypeEncoderType(this, "Type");
                                Evaluation              = new TypeEncoderEvaluation(this, "Evaluation");
                                // Each literal matches its field's name one to one. Keep them
                                // equal when renaming, or a field is addressed under a different
                                // name.
                                Increments              = new SimpleTypeInt(this, "Increments");
                                Factor                  = new SimpleTypeDouble(this, "Factor");
                                Offset                  = new SimpleTypeDouble(this, "Offset");
                                SuppressSensorError     = new SimpleTypeBool(this, "SuppressSensorError");
                            }
                            #endregion              ctor

                        }   // class InnerTypeEncoderList.InnerTypeEntry

                        #endregion              InnerTypeEntry

                        #region                 LocalEnumerable

                        /// <summary>
                        /// Inside EncoderList, InnerTypeEntry refers to the encoder list's own
                        /// nested entry class. Enumerating EncoderList therefore yields encoder
                        /// records with all seven encoder fields.
                        /// </summary>
                        public class LocalEnumerable : Enumerable
                        {

                            /// <inheritdoc />
                            public LocalEnumerable(VariableCollection variableCollection, ArrayType array) : base(variableCollection, array) { }

                            /// <inheritdoc />
                            public override object Current
                            {
                                // The same analyzer suppression as on the other enumerators,
                                // limited to this getter.
                                [System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Correctness", "DisposableFieldsShouldBeDisposedRule", Justification = "Out-of-proc object got no disposale")]
                                get 
                                {
                                    // The cast throws InvalidCastException if the inherited
                                    // enumerator yields anything other than a Variable.
                                    Variable variable = (Variable)this.enumerator.Current;
                                    // Each read builds a new encoder entry from the element
                                    // variable's Name. Enumeration order and the set of elements
                                    // come entirely from the base Enumerable.
                                    return new InnerTypeEntry(this.array, variable.Name);
                                }
                            }
                        }   // class LocalEnumerable

                        #endregion              LocalEnumerable

                    }   // class InnerTypeEncoderList

                    #endregion          InnerTypeEncoderList

                }   // class InnerTypeEncoder

                #endregion      InnerTypeEncoder

                #region         InnerTypeAnalogVoltage

                /// <summary>
                /// Analog voltage section, shaped like the encoder section: one list wrapper,
                /// ConfigList, under a fixed name. Only the entry class differs.
                /// </summary>
                public class InnerTypeAnalogVoltage : ComplexType 
                {

                    #region             Fields

                    /// <summary>
                    /// Assigned once in the constructor with this section as parent. The analog
                    /// current section has a field with the same name but a different type.
                    /// </summary>
                    public InnerTypeConfigList ConfigList;

                    #endregion          Fields

                    #region             GetValueFrom(serviceProvider)
                    /// <summary>
                    /// Copies the whole voltage section within the provider's GlobalVariables.
                    /// </summary>
                    public void GetValueFrom(IEditorServiceProvider serviceProvider, TypeCard.InnerTypeAnalogVoltage source) => GetValueFrom(serviceProvider.GlobalVariables, source);
                    #endregion          GetValueFrom(serviceProvider)
                    
                    #region             GetValueFrom(variableCollection)
                    /// <summary>
                    /// Uses one collection as both target and source.
                    /// </summary>
                    public void GetValueFrom(VariableCollection variableCollection, TypeCard.InnerTypeAnalogVoltage source) => GetValueFrom(variableCollection, source, variableCollection);
                    #endregion          GetValueFrom(variableCollection)
                    
                    #region             GetValueFrom - all Parameters
                    /// <summary>
                    /// The source parameter is typed to the voltage section, so a current section
                    /// cannot be passed here even though both have a ConfigList.
                    /// </summary>
                    public void GetValueFrom(VariableCollection targetVariableCollection, TypeCard.InnerTypeAnalogVoltage source, VariableCollection sourceVariableCollection)
                    {
                        // Lookup by the two Fullnames, after which the target Variable performs
                        // the copy.
                        targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                    }
                    #endregion          GetValueFrom - all Parameters

                    #region             ctor
                    /// <summary>
                    /// Provides hierarchical addressing.
                    /// </summary>
                    /// <param name="parent"></param>
                    /// <param name="name"></param>
                    public InnerTypeAnalogVoltage(BaseType parent, string name)
                        : base(parent, name)
                    {
                        // The list is created under the literal name "ConfigList", with this
                        // voltage section as parent.
                        ConfigList = new InnerTypeConfigList(this, "ConfigList");
                    }
                    #endregion          ctor

                    #region             InnerTypeConfigList

                    /// <summary>
                    /// Array wrapper for the voltage configuration entries. It offers index access,
                    /// append, and enumeration, just like the encoder list.
                    /// </summary>
                    public class InnerTypeConfigList : ArrayType
                    {
                        /// <summary>
                        /// Makes a wrapper for any index without consulting a collection. For
                        /// example, i = 0 gives an entry named "[0]" under this list.
                        /// </summary>
                        public InnerTypeEntry this[int i]
                        {
                            get 
                            {
                                // The name is built by string concatenation, so the index appears
                                // in decimal inside the brackets.
                                InnerTypeEntry result = new InnerTypeEntry(this, "[" + i + "]");
                                ((IArrayElementMarker)result).IsArrayElement = true;
                                // The wrapper carries the array-element flag set on the line
                                // above.
                                return result;
                            }
                        }

                        #region                 AddNew(serviceProvider)
                        /// <summary>
                        /// Adds a new element to <see cref="ArrayVar"/> variable.
                        /// </summary>
                        /// <param name="serviceProvider">The service provider</param>
                        /// <returns>New element of type <see cref="InnerTypeEntry"/>.</returns>
                        public InnerTypeEntry AddNew(IEditorServiceProvider serviceProvider) => AddNew(serviceProvider.GlobalVariables);
                        #endregion              AddNew(serviceProvider)

                        #region                 AddNew(variableCollection)
                        /// <summary>
                        /// Adds a new element to <see cref="ArrayVar"/> variable.
                        /// </summary>
                        /// <param name="variableCollection">A variable collection containing the parameters as variables</param>
                        /// <returns>New element of type <see cref="InnerTypeEntry"/>.</returns>
                        public InnerTypeEntry AddNew(VariableCollection variableCollection)
                        {
                            // The lookup result must be an ArrayVar, or the cast throws
                            // InvalidCastException before any element is appended.
                            Variable newElement = ((ArrayVar)variableCollection[this.Fullname]).AddNew();
                            // The element name comes from the newly created variable, so the
                            // caller does not need to know what index it got. The array-element
                            // flag is not set on this path.
                            return new InnerTypeEntry(this, newElement.Name);
                        }
                        #endregion              AddNew(variableCollection)

                        #region                 GetEnumerator(serviceProvider)
                        /// <summary>
                        /// Returns an enumerator of <see cref="InnerTypeAnalogVoltage"/>.
                        /// </summary>
                        /// <param name="serviceProvider">The service provider.</param>
                        /// <returns>An iterator of <see cref="InnerTypeAnalogVoltage"/>.</returns>
                        public IEnumerable GetEnumerator(IEditorServiceProvider serviceProvider) => GetEnumerator(serviceProvider.GlobalVariables);
                        #endregion              GetEnumerator(serviceProvider)

                        #region                 GetEnumerator(variableCollection)
                        /// <summary>
                        /// Returns an enumerator of <see cref="InnerTypeAnalogVoltage"/>.
                        /// </summary>
                        /// <param name="variableCollection"></param>
                        /// <returns>An iterator of <see cref="InnerTypeAnalogVoltage"/>.</returns>
                        public IEnumerable GetEnumerator(VariableCollection variableCollection)
                        {
                            // The returned object enumerates this voltage list in the given
                            // collection, yielding voltage entries through the override below.
                            return new LocalEnumerable(variableCollection, this);
                        }
                        #endregion              GetEnumerator(variableCollection)
                        
                        #region                 GetValueFrom(serviceProvider)
                        /// <summary>
                        /// Copies the entire voltage list within GlobalVariables.
                        /// </summary>
                        public void GetValueFrom(IEditorServiceProvider serviceProvider, TypeCard.InnerTypeAnalogVoltage.InnerTypeConfigList source) => GetValueFrom(serviceProvider.GlobalVariables, source);
                        #endregion              GetValueFrom(serviceProvider)
                        
                        #region                 GetValueFrom(variableCollection)
                        /// <summary>
                        /// The collection is passed as both target and source.
                        /// </summary>
                        public void GetValueFrom(VariableCollection variableCollection, TypeCard.InnerTypeAnalogVoltage.InnerTypeConfigList source) => GetValueFrom(variableCollection, source, variableCollection);
                        #endregion              GetValueFrom(variableCollection)
                        
                        #region                 GetValueFrom - all Parameters
                        /// <summary>
                        /// The parameter type restricts the source to another voltage ConfigList.
                        /// </summary>
                        public void GetValueFrom(VariableCollection targetVariableCollection, TypeCard.InnerTypeAnalogVoltage.InnerTypeConfigList source, VariableCollection sourceVariableCollection)
                        {
                            // A single variable-level copy; the entries are not handled one at a
                            // time.
                            targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                        }
                        #endregion              GetValueFrom - all Parameters

                        #region                 ctor
                        /// <summary>
                        /// Provides hierarchical addressing.
                        /// </summary>
                        /// <param name="parent"></param>
                        /// <param name="name"></param>
                        public InnerTypeConfigList(BaseType parent, string name)
                            : base(parent, name)
                        {
                        }
                        #endregion              ctor

                        #region                 InnerTypeEntry

                        /// <summary>
                        /// One analog voltage channel setting. It has the same five field names as
                        /// the current entry; only the type of Mode differs.
                        /// </summary>
                        public class InnerTypeEntry : ComplexType
                        {

                            #region                 Fields

                            /// <summary>
                            /// Type uses the shared TypeAnalogEntryType wrapper, and the current
                            /// entries use it too.
                            /// </summary>
                            public TypeAnalogEntryType                 Type;
                            public SimpleTypeString                    Name;
                            /// <summary>
                            /// Mode is typed TypeAnalogModeVoltage here, where the current entry
                            /// uses TypeAnalogModeCurrent. That is why the two entry classes cannot
                            /// stand in for each other.
                            /// </summary>
                            public TypeAnalogModeVoltage               Mode;
                            public SimpleTypeBool                      SuppressSensorError;
                            /// <summary>
                            /// Comment is a plain string variable stored with the entry.
                            /// </summary>
                            public SimpleTypeString                    Comment;

                            #endregion              Fields

                            #region                 GetValueFrom(serviceProvider)
                            /// <summary>
                            /// Copies one voltage entry within the provider's GlobalVariables.
                            /// </summary>
                            public void GetValueFrom(IEditorServiceProvider serviceProvider, TypeCard.InnerTypeAnalogVoltage.InnerTypeConfigList.InnerTypeEntry source) => GetValueFrom(serviceProvider.GlobalVariables, source);
                            #endregion              GetValueFrom(serviceProvider)
                            
                            #region                 GetValueFrom(variableCollection)
                            /// <summary>
                            /// Both lookups go to the same collection.
                            /// </summary>
                            public void GetValueFrom(VariableCollection variableCollection, TypeCard.InnerTypeAnalogVoltage.InnerTypeConfigList.InnerTypeEntry source) => GetValueFrom(variableCollection, source, variableCollection);
                            #endregion              GetValueFrom(variableCollection)
                            
                            #region                 GetValueFrom - all Parameters
                            /// <summary>
                            /// The source must be a voltage entry, for example another element of
                            /// the same ConfigList. The source's Fullname decides which element is
                            /// read.
                            /// </summary>
                            public void GetValueFrom(VariableCollection targetVariableCollection, TypeCard.InnerTypeAnalogVoltage.InnerTypeConfigList.InnerTypeEntry source, VariableCollection sourceVariableCollection)
                            {
                                // Looks up both entries by Fullname and lets the target Variable
                                // copy from the source.
                                targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                            }
                            #endregion              GetValueFrom - all Parameters

                            #region                 ctor
                            /// <summary>
                            /// Provides hierarchical addressing.
                            /// </summary>
                            /// <param name="parent"></param>
                            /// <param name="name"></param>
                            public InnerTypeEntry(BaseType parent, string name)
                                : base(parent, name)
                            {
                                // Each child is created under this entry, with the literal name
                                // matching the field name.
                                Type                 = new TypeAnalogEntryType(this, "Type");
                                Name                 = new SimpleTypeString(this, "Name");
                                // The Mode child is created as a voltage-mode wrapper. This is the
                                // only construction step that differs from the current entry's
                                // constructor.
                                Mode                 = new TypeAnalogModeVoltage(this, "Mode");
                                SuppressSensorError  = new SimpleTypeBool(this, "SuppressSensorError");
                                Comment              = new SimpleTypeString(this, "Comment");
                            }
                            #endregion              ctor

                        }   // class InnerTypeConfigList.InnerTypeEntry

                        #endregion              InnerTypeEntry

                        #region                 LocalEnumerable

                        /// <summary>
                        /// Inside the voltage list, InnerTypeEntry refers to the voltage entry
                        /// class, so this enumerator yields voltage entries.
                        /// </summary>
                        public class LocalEnumerable : Enumerable
                        {

                            /// <inheritdoc />
                            public LocalEnumerable(VariableCollection variableCollection, ArrayType array) : base(variableCollection, array) { }

                            /// <inheritdoc />
                            public override object Current
                            {
                                // The analyzer suppression applies only to this getter.
                                [System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Correctness", "DisposableFieldsShouldBeDisposedRule", Justification = "Out-of-proc object got no disposale")]
                                get 
                                {
                                    // A non-Variable element from the inherited enumerator causes
                                    // an InvalidCastException here.
                                    Variable variable = (Variable)this.enumerator.Current;
                                    // Wraps the element under this list using the variable's own
                                    // Name. A new object is made on every read.
                                    return new InnerTypeEntry(this.array, variable.Name);
                                }
                            }
                        }   // class LocalEnumerable

                        #endregion              LocalEnumerable

                    }   // class InnerTypeConfigList

                    #endregion          InnerTypeConfigList

                }   // class InnerTypeAnalogVoltage

                #endregion      InnerTypeAnalogVoltage

                #region         InnerTypeAnalogCurrent

                /// <summary>
                /// Analog current section. It has the same layout and methods as the voltage
                /// section, but its entries carry a current-mode Mode field.
                /// </summary>
                public class InnerTypeAnalogCurrent : ComplexType 
                {

                    #region             Fields

                    /// <summary>
                    /// Created in the constructor. Its type is the current section's own nested
                    /// ConfigList, not the voltage one.
                    /// </summary>
                    public InnerTypeConfigList ConfigList;

                    #endregion          Fields

                    #region             GetValueFrom(serviceProvider)
                    /// <summary>
                    /// Copies the current section within GlobalVariables.
                    /// </summary>
                    public void GetValueFrom(IEditorServiceProvider serviceProvider, TypeCard.InnerTypeAnalogCurrent source) => GetValueFrom(serviceProvider.GlobalVariables, source);
                    #endregion          GetValueFrom(serviceProvider)
                    
                    #region             GetValueFrom(variableCollection)
                    /// <summary>
                    /// Target and source are the same collection.
                    /// </summary>
                    public void GetValueFrom(VariableCollection variableCollection, TypeCard.InnerTypeAnalogCurrent source) => GetValueFrom(variableCollection, source, variableCollection);
                    #endregion          GetValueFrom(variableCollection)
                    
                    #region             GetValueFrom - all Parameters
                    /// <summary>
                    /// The source is typed to the current section, so a voltage section cannot be
                    /// copied in through this method.
                    /// </summary>
                    public void GetValueFrom(VariableCollection targetVariableCollection, TypeCard.InnerTypeAnalogCurrent source, VariableCollection sourceVariableCollection)
                    {
                        // Looks up both sections by Fullname and delegates the copy to the target
                        // Variable.
                        targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                    }
                    #endregion          GetValueFrom - all Parameters

                    #region             ctor
                    /// <summary>
                    /// Provides hierarchical addressing.
                    /// </summary>
                    /// <param name="parent"></param>
                    /// <param name="name"></param>
                    public InnerTypeAnalogCurrent(BaseType parent, string name)
                        : base(parent, name)
                    {
                        // The literal "ConfigList" is the same as in the voltage section. The two
                        // lists still differ by their parents.
                        ConfigList = new InnerTypeConfigList(this, "ConfigList");
                    }
                    #endregion          ctor

                    #region             InnerTypeConfigList

                    /// <summary>
                    /// Array wrapper for current configuration entries, with the same index, append
                    /// and enumeration paths as the other lists.
                    /// </summary>
                    public class InnerTypeConfigList : ArrayType
                    {
                        /// <summary>
                        /// No collection is read here; the wrapper is built for whatever index is
                        /// passed.
                        /// </summary>
                        public InnerTypeEntry this[int i]
                        {
                            get 
                            {
                                // For example, i = 12 gives the element name "[12]".
                                InnerTypeEntry result = new InnerTypeEntry(this, "[" + i + "]");
                                ((IArrayElementMarker)result).IsArrayElement = true;
                                // Returned with the array-element flag set.
                                return result;
                            }
                        }

                        #region                 AddNew(serviceProvider)
                        /// <summary>
                        /// Adds a new element to <see cref="ArrayVar"/> variable.
                        /// </summary>
                        /// <param name="serviceProvider">The service provider</param>
                        /// <returns>New element of type <see cref="InnerTypeEntry"/>.</returns>
                        public InnerTypeEntry AddNew(IEditorServiceProvider serviceProvider) => AddNew(serviceProvider.GlobalVariables);
                        #endregion              AddNew(serviceProvider)

                        #region                 AddNew(variableCollection)
                        /// <summary>
                        /// Adds a new element to <see cref="ArrayVar"/> variable.
                        /// </summary>
                        /// <param name="variableCollection">A variable collection containing the parameters as variables</param>
                        /// <returns>New element of type <see cref="InnerTypeEntry"/>.</returns>
                        public InnerTypeEntry AddNew(VariableCollection variableCollection)
                        {
                            // The cast to ArrayVar must succeed for the append to happen, or it
                            // throws InvalidCastException.
                            Variable newElement = ((ArrayVar)variableCollection[this.Fullname]).AddNew();
                            // The new entry wrapper uses the element name chosen by
                            // ArrayVar.AddNew and has no array-element flag.
                            return new InnerTypeEntry(this, newElement.Name);
                        }
                        #endregion              AddNew(variableCollection)

                        #region                 GetEnumerator(serviceProvider)
                        /// <summary>
                        /// Returns an enumerator of <see cref="InnerTypeAnalogCurrent"/>.
                        /// </summary>
                        /// <param name="serviceProvider">The service provider.</param>
                        /// <returns>An iterator of <see cref="InnerTypeAnalogCurrent"/>.</returns>
                        public IEnumerable GetEnumerator(IEditorServiceProvider serviceProvider) => GetEnumerator(serviceProvider.GlobalVariables);
                        #endregion              GetEnumerator(serviceProvider)

                        #region                 GetEnumerator(variableCollection)
                        /// <summary>
                        /// Returns an enumerator of <see cref="InnerTypeAnalogCurrent"/>.
                        /// </summary>
                        /// <param name="variableCollection"></param>
                        /// <returns>An iterator of <see cref="InnerTypeAnalogCurrent"/>.</returns>
                        public IEnumerable GetEnumerator(VariableCollection variableCollection)
                        {
                            // Enumerates this current list in the given collection. Each item is
                            // turned into a current entry by the override below.
                            return new LocalEnumerable(variableCollection, this);
                        }
                        #endregion              GetEnumerator(variableCollection)
                        
                        #region                 GetValueFrom(serviceProvider)
                        /// <summary>
                        /// Whole-list copy inside GlobalVariables.
                        /// </summary>
                        public void GetValueFrom(IEditorServiceProvider serviceProvider, TypeCard.InnerTypeAnalogCurrent.InnerTypeConfigList source) => GetValueFrom(serviceProvider.GlobalVariables, source);
                        #endregion              GetValueFrom(serviceProvider)
                        
                        #region                 GetValueFrom(variableCollection)
                        /// <summary>
                        /// The collection is both target and source.
                        /// </summary>
                        public void GetValueFrom(VariableCollection variableCollection, TypeCard.InnerTypeAnalogCurrent.InnerTypeConfigList source) => GetValueFrom(variableCollection, source, variableCollection);
                        #endregion              GetValueFrom(variableCollection)
                        
                        #region                 GetValueFrom - all Parameters
                        /// <summary>
                        /// The source is restricted to another current ConfigList.
                        /// </summary>
                        public void GetValueFrom(VariableCollection targetVariableCollection, TypeCard.InnerTypeAnalogCurrent.InnerTypeConfigList source, VariableCollection sourceVariableCollection)
                        {
                            // Copies at list level through the target Variable's GetValueFrom.
                            targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                        }
                        #endregion              GetValueFrom - all Parameters

                        #region                 ctor
                        /// <summary>
                        /// Provides hierarchical addressing.
                        /// </summary>
                        /// <param name="parent"></param>
                        /// <param name="name"></param>
                        public InnerTypeConfigList(BaseType parent, string name)
                            : base(parent, name)
                        {
                        }
                        #endregion              ctor

                        #region                 InnerTypeEntry

                        /// <summary>
                        /// One analog current channel setting, structured like the voltage entry
                        /// except for the type of Mode.
                        /// </summary>
                        public class InnerTypeEntry : ComplexType
                        {

                            #region                 Fields

                            public TypeAnalogEntryType                 Type;
                            public SimpleTypeString                    Name;
                            /// <summary>
                            /// Mode is a TypeAnalogModeCurrent wrapper, so setting a mode here goes
                            /// through the current-mode type rather than the voltage one.
                            /// </summary>
                            public TypeAnalogModeCurrent               Mode;
                            public SimpleTypeBool                      SuppressSensorError;
                            public SimpleTypeString                    Comment;

                            #endregion              Fields

                            #region                 GetValueFrom(serviceProvider)
                            /// <summary>
                            /// Copies one current entry within GlobalVariables.
                            /// </summary>
                            public void GetValueFrom(IEditorServiceProvider serviceProvider, TypeCard.InnerTypeAnalogCurrent.InnerTypeConfigList.InnerTypeEntry source) => GetValueFrom(serviceProvider.GlobalVariables, source);
                            #endregion              GetValueFrom(serviceProvider)
                            
                            #region                 GetValueFrom(variableCollection)
                            /// <summary>
                            /// Same collection for both lookups.
                            /// </summary>
                            public void GetValueFrom(VariableCollection variableCollection, TypeCard.InnerTypeAnalogCurrent.InnerTypeConfigList.InnerTypeEntry source) => GetValueFrom(variableCollection, source, variableCollection);
                            #endregion              GetValueFrom(variableCollection)
                            
                            #region                 GetValueFrom - all Parameters
                            /// <summary>
                            /// The source must be a current entry. For example, passing list[1]
                            /// copies element "[1]" into this entry.
                            /// </summary>
                            public void GetValueFrom(VariableCollection targetVariableCollection, TypeCard.InnerTypeAnalogCurrent.InnerTypeConfigList.InnerTypeEntry source, VariableCollection sourceVariableCollection)
                            {
                                // Copies at entry level; the five child wrappers are not visited
                                // one by one.
                                targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                            }
                            #endregion              GetValueFrom - all Parameters

                            #region                 ctor
                            /// <summary>
                            /// Provides hierarchical addressing.
                            /// </summary>
                            /// <param name="parent"></param>
                            /// <param name="name"></param>
                            public InnerTypeEntry(BaseType parent, string name)
                                : base(parent, name)
                            {
                                // Children are created under this entry. The literal names repeat
                                // the field names.
                                Type                 = new TypeAnalogEntryType(this, "Type");
                                Name                 = new SimpleTypeString(this, "Name");
                                // The only constructor line that differs from the voltage entry:
                                // Mode is built as a current-mode wrapper.
                                Mode                 = new TypeAnalogModeCurrent(this, "Mode");
                                SuppressSensorError  = new SimpleTypeBool(this, "SuppressSensorError");
                                Comment              = new SimpleTypeString(this, "Comment");
                            }
                            #endregion              ctor

                        }   // class InnerTypeConfigList.InnerTypeEntry

                        #endregion              InnerTypeEntry

                        #region                 LocalEnumerable

                        /// <summary>
                        /// Inside the current list, InnerTypeEntry refers to the current entry
                        /// class, so enumeration yields current entries.
                        /// </summary>
                        public class LocalEnumerable : Enumerable
                        {

                            /// <inheritdoc />
                            public LocalEnumerable(VariableCollection variableCollection, ArrayType array) : base(variableCollection, array) { }

                            /// <inheritdoc />
                            public override object Current
                            {
                                // Analyzer suppression limited to this getter.
                                [System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Correctness", "DisposableFieldsShouldBeDisposedRule", Justification = "Out-of-proc object got no disposale")]
                                get 
                                {
                                    // The cast fails with InvalidCastException if the enumerator
                                    // yields anything other than a Variable.
                                    Variable variable = (Variable)this.enumerator.Current;
                                    // Builds a new current entry for each read, named after the
                                    // element variable.
                                    return new InnerTypeEntry(this.array, variable.Name);
                                }
                            }
                        }   // class LocalEnumerable

                        #endregion              LocalEnumerable

                    }   // class InnerTypeConfigList

                    #endregion          InnerTypeConfigList

                }   // class InnerTypeAnalogCurrent

                #endregion      InnerTypeAnalogCurrent

            }   // class TypeCard

            #endregion      TypeCard

            #region     TypeHandlingType

            /// <summary>
            /// Parameter of type 'Handling'
            /// </summary>
            public class TypeHandlingType : SimpleType
            {
                #region         GetValue

                /// <summary>
                /// Gets the variable property value.
                /// </summary>
                /// <param name="serviceProvider">The service provider</param>
                /// <returns>The value as <see cref="Enums.HandlingType"/>.</returns>
                public Enums.HandlingType GetValue(IEditorServiceProvider serviceProvider) => GetValue(serviceProvider.GlobalVariables);
                #endregion      GetValue

                #region         GetValue

                /// <inheritdoc />
                public Enums.HandlingType GetValue(VariableCollection variableCollection)
                {
                    // The stored integer is cast straight to Enums.HandlingType. C# does not check
                    // enum casts, so an integer with no matching member comes back as an unnamed
                    // enum value instead of raising an error.
                    return (Enums.HandlingType)variableCollection[this.Fullname].Value.IntValue;
                }
                #endregion      GetValue

                #region         SetValue(serviceProvider)
                /// <summary>
                /// Sets the variable property value.
                /// </summary>
                /// <param name="serviceProvider">The service provider.</param>
                /// <param name="value">Value as <see cref="Enums.HandlingType"/>.</param>
                public void SetValue(IEditorServiceProvider serviceProvider, Enums.HandlingType value) => SetValue(serviceProvider.GlobalVariables, value);
                #endregion      SetValue(serviceProvider)

                #region         SetValue(variableCollection, value)
                /// <summary>
                /// Sets the variable property value.
                /// </summary>
                /// <param name="variableCollection">The variable collection.</param>
                /// <param name="value">Value as <see cref="Enums.HandlingType"/>.</param>
                public void SetValue(VariableCollection variableCollection, Enums.HandlingType value)
                {
                    // The enum is first turned into its int value and then into a Variant, the
                    // reverse of the conversion in GetValue.
                    variableCollection[this.Fullname].Value = (Variant)(int)value;
                }
                #endregion      SetValue(variableCollection, value)

                #region         SetValue(suspendTable, value)
                /// <summary>
                /// Suspends and sets the variable property value.
                /// </summary>
                /// <param name="suspendTable">The suspend table of <see cref="SuspendedVariableTable"/> type </param>
                /// <param name="value">Value as <see cref="Enums.HandlingType"/>.</param>
                public void SetValue(SuspendedVariableTable suspendTable, Enums.HandlingType value)
                {
                    // Writes through the suspend table instead of a collection. The variable
                    // returned by SuspendVariable for this Fullname receives the value.
                    suspendTable.SuspendVariable(this.Fullname).Value = (Variant)(int)value;
                }
                #endregion      SetValue(suspendTable, value)

                #region         GetValueFrom(serviceProvider)
                /// <summary>
                /// Copies a handling value within GlobalVariables.
                /// </summary>
                public void GetValueFrom(IEditorServiceProvider serviceProvider, TypeHandlingType source) => GetValueFrom(serviceProvider.GlobalVariables, source);
                #endregion      GetValueFrom(serviceProvider)
                
                #region         GetValueFrom(variableCollection)
                /// <summary>
                /// One collection serves as both target and source.
                /// </summary>
                public void GetValueFrom(VariableCollection variableCollection, TypeHandlingType source) => GetValueFrom(variableCollection, source, variableCollection);
                #endregion      GetValueFrom(variableCollection)
                
                #region         GetValueFrom - all parameters
                /// <summary>
                /// The source is typed TypeHandlingType, so only another handling wrapper can be
                /// passed.
                /// </summary>
                public void GetValueFrom(VariableCollection targetVariableCollection, TypeHandlingType source, VariableCollection sourceVariableCollection)
                {
                    // Looks up both variables by Fullname and copies through the target Variable,
                    // without converting to the enum in between.
                    targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]); 
                }
                #endregion      GetValueFrom - all parameters

                #region         ctor
                /// <summary>
                /// Initializes a new instance of the <see cref="TypeHandlingType"/> class.
                /// </summary>
                /// <param name="parent">The base type.</param>
                /// <param name="name">The name of variable.</param>
                public TypeHandlingType(BaseType parent, string name) : base(parent, name)
                {
                }
                #endregion      ctor

            }   // class TypeHandlingType
            #endregion  TypeHandlingType

            #region     TypeTripodSize

            /// <summary>
            /// Parameter of type 'Tripod Size'
            /// </summary>
            public class TypeTripodSize : SimpleType
            {
                #region         GetValue

                /// <summary>
                /// Gets the variable property value.
                /// </summary>
                /// <param name="serviceProvider">The service provider</param>
                /// <returns>The value as <see cref="Enums.TripodSize"/>.</returns>
                public Enums.TripodSize GetValue(IEditorServiceProvider serviceProvider) => GetValue(serviceProvider.GlobalVariables);
                #endregion      GetValue

                #region         GetValue

                /// <inheritdoc />
                public Enums.TripodSize GetValue(VariableCollection variableCollection)
                {
                    // Same unchecked cast as the handling type: an integer with no
                    // Enums.TripodSize member is returned as that raw value.
                    return (Enums.TripodSize)variableCollection[this.Fullname].Value.IntValue;
                }
                #endregion      GetValue

                #region         SetValue(serviceProvider)
                /// <summary>
                /// Sets the variable property value.
                /// </summary>
                /// <param name="serviceProvider">The service provider.</param>
                /// <param name="value">Value as <see cref="Enums.TripodSize"/>.</param>
                public void SetValue(IEditorServiceProvider serviceProvider, Enums.TripodSize value) => SetValue(serviceProvider.GlobalVariables, value);
                #endregion      SetValue(serviceProvider)

                #region         SetValue(variableCollection, value)
                /// <summary>
                /// Sets the variable property value.
                /// </summary>
                /// <param name="variableCollection">The variable collection.</param>
                /// <param name="value">Value as <see cref="Enums.TripodSize"/>.</param>
                public void SetValue(VariableCollection variableCollection, Enums.TripodSize value)
                {
                    // Converts the enum to int and then to Variant before storing it under this
                    // Fullname.
                    variableCollection[this.Fullname].Value = (Variant)(int)value;
                }
                #endregion      SetValue(variableCollection, value)

                #region         SetValue(suspendTable, value)
                /// <summary>
                /// Suspends and sets the variable property value.
                /// </summary>
                /// <param name="suspendTable">The suspend table of <see cref="SuspendedVariableTable"/> type </param>
                /// <param name="value">Value as <see cref="Enums.TripodSize"/>.</param>
                public void SetValue(SuspendedVariableTable suspendTable, Enums.TripodSize value)
                {
                    // The value goes to the variable the suspend table returns for this Fullname,
                    // not straight into a collection.
                    suspendTable.SuspendVariable(this.Fullname).Value = (Variant)(int)value;
                }
                #endregion      SetValue(suspendTable, value)

                #region         GetValueFrom(serviceProvider)
                /// <summary>
                /// Copies a tripod-size value within GlobalVariables.
                /// </summary>
                public void GetValueFrom(IEditorServiceProvider serviceProvider, TypeTripodSize source) => GetValueFrom(serviceProvider.GlobalVariables, source);
                #endregion      GetValueFrom(serviceProvider)
                
                #region         GetValueFrom(variableCollection)
                /// <summary>
                /// The collection is passed as both target and source.
                /// </summary>
                public void GetValueFrom(VariableCollection variableCollection, TypeTripodSize source) => GetValueFrom(variableCollection, source, variableCollection);
                #endregion      GetValueFrom(variableCollection)
                
                #region         GetValueFrom - all parameters
                /// <summary>
                /// The source must be another TypeTripodSize wrapper.
                /// </summary>
                public void GetValueFrom(VariableCollection targetVariableCollection, TypeTripodSize source, VariableCollection sourceVariableCollection)
                {
                    // Copies at variable level, without converting through Enums.TripodSize.
                    targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]); 
                }
                #endregion      GetValueFrom - all parameters

                #region         ctor
                /// <summary>
                /// Initializes a new instance of the <see cref="TypeTripodSize"/> class.
                /// </summary>
                /// <param name="parent">The base type.</param>
                /// <param name="name">The name of variable.</param>
                public TypeTripodSize(BaseType parent, string name) : base(parent, name)
                {
                }
                #endregion      ctor

            }   // class TypeTripodSize
            #endregion  TypeTripodSize

            #region     TypePluginValue

            /// <summary>
            /// Groups three variables that describe one plugin quantity. Increments is a long,
            /// while Value and Unit are both strings, so this wrapper does no numeric parsing of
            /// Value.
            /// </summary>
            public class TypePluginValue : ComplexType 
            {

                #region         Fields

                /// <summary>
                /// Increments is a long here, unlike the int Increments of the encoder entries.
                /// </summary>
                public SimpleTypeLong Increments;
                public SimpleTypeString Value;
                public SimpleTypeString Unit;

                #endregion      Fields

                #region         GetValueFrom(serviceProvider)
                /// <summary>
                /// Copies a whole plugin value within GlobalVariables.
                /// </summary>
                public void GetValueFrom(IEditorServiceProvider serviceProvider, TypePluginValue source) => GetValueFrom(serviceProvider.GlobalVariables, source);
                #endregion      GetValueFrom(serviceProvider)
                
                #region         GetValueFrom(variableCollection)
                /// <summary>
                /// Target and source are the same collection.
                /// </summary>
                public void GetValueFrom(VariableCollection variableCollection, TypePluginValue source) => GetValueFrom(variableCollection, source, variableCollection);
                #endregion      GetValueFrom(variableCollection)
                
                #region         GetValueFrom - all Parameters
                /// <summary>
                /// The source can be any TypePluginValue, for example VelocityMax from the same
                /// sub-plugin data or from another one.
                /// </summary>
                public void GetValueFrom(VariableCollection targetVariableCollection, TypePluginValue source, VariableCollection sourceVariableCollection)
                {
                    // Looks up both values by Fullname and copies through the target Variable in
                    // one step.
                    targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                }
                #endregion      GetValueFrom - all Parameters

                #region         ctor
                /// <summary>
                /// Provides hierarchical addressing.
                /// </summary>
                /// <param name="parent"></param>
                /// <param name="name"></param>
                public TypePluginValue(BaseType parent, string name)
                    : base(parent, name)
                {
                    // The three children are created under this value with literal names matching
                    // the fields.
                    Increments = new SimpleTypeLong(this, "Increments");
                    Value = new SimpleTypeString(this, "Value");
                    Unit = new SimpleTypeString(this, "Unit");
                }
                #endregion      ctor

            }

            #endregion  TypePluginValue

            #region     TypeSubPluginData

            /// <summary>
            /// Describes one sub-plugin joint record: identity fields, a bus number, a factor and
            /// sign, a joint type, and seven limit quantities that each use TypePluginValue.
            /// </summary>
            public class TypeSubPluginData : ComplexType 
            {

                #region         Fields

                /// <summary>
                /// Name and Id are both strings, and nothing in this wrapper relates one to the
                /// other.
                /// </summary>
                public SimpleTypeString             Name;
                public SimpleTypeString             Id;
                /// <summary>
                /// BusId and JointType are int wrappers, so their meaning is not carried by an enum
                /// type here.
                /// </summary>
                public SimpleTypeInt                BusId;
                /// <summary>
                /// D2DFactor is a double variable, and JointSignPositive a bool, both stored
                /// directly under this record.
                /// </summary>
                public SimpleTypeDouble             D2DFactor;
                public SimpleTypeBool               JointSignPositive;
                public SimpleTypeInt                JointType;
                /// <summary>
                /// Each of the seven limit fields below is a full TypePluginValue, so each has its
                /// own Increments, Value and Unit.
                /// </summary>
                public TypePluginValue              EndPointPositive;
                public TypePluginValue              EndPointNegative;
                public TypePluginValue              VelocityMin;
                public TypePluginValue              VelocityMax;
                public TypePluginValue              Acceleration;
                public TypePluginValue              Deceleration;
                public TypePluginValue              Jerk;

                #endregion      Fields

                #region         GetValueFrom(serviceProvider)
                /// <summary>
                /// Copies a whole sub-plugin record within GlobalVariables.
                /// </summary>
                public void GetValueFrom(IEditorServiceProvider serviceProvider, TypeSubPluginData source) => GetValueFrom(serviceProvider.GlobalVariables, source);
                #endregion      GetValueFrom(serviceProvider)
                
                #region         GetValueFrom(variableCollection)
                /// <summary>
                /// The collection is passed as both target and source.
                /// </summary>
                public void GetValueFrom(VariableCollection variableCollection, TypeSubPluginData source) => GetValueFrom(variableCollection, source, variableCollection);
                #endregion      GetValueFrom(variableCollection)
                
                #region         GetValueFrom - all Parameters
                /// <summary>
                /// The source must be another TypeSubPluginData. It is looked up by its own
                /// Fullname, possibly in a different collection.
                /// </summary>
                public void GetValueFrom(VariableCollection targetVariableCollection, TypeSubPluginData source, VariableCollection sourceVariableCollection)
                {
                    // A single record-level copy covering all thirteen fields, performed by the
                    // target Variable.
                    targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                }
                #endregion      GetValueFrom - all Parameters

                #region         ctor
                /// <summary>
                /// Provides hierarchical addressing.
                /// </summary>
                /// <param name="parent"></param>
                /// <param name="name"></param>
                public TypeSubPluginData(BaseType parent, string name)
                    : base(parent, name)
                {
                    // Children are created in declaration order under this record, each with a
                    // literal name equal to the field name.
                    Name = new SimpleTypeString(this, "Name");
                    Id = new SimpleTypeString(this, "Id");
                    BusId = new SimpleTypeInt(this, "BusId");
                    D2DFactor = new SimpleTypeDouble(this, "D2DFactor");
                    JointSignPositive = new SimpleTypeBool(this, "JointSignPositive");
                    JointType = new SimpleTypeInt(this, "JointType");
                    // The seven TypePluginValue children have different names under the same
                    // parent. For example, VelocityMin.Unit and VelocityMax.Unit are separate
                    // wrappers with separate addresses.
                    EndPointPositive = new TypePluginValue(this, "EndPointPositive");
                    EndPointNegative = new TypePluginValue(this, "EndPointNegative");
                    VelocityMin = new TypePluginValue(this, "VelocityMin");
                    VelocityMax = new TypePluginValue(this, "VelocityMax");
                    Acceleration = new TypePluginValue(this, "Acceleration");
                    Deceleration = new TypePluginValue(this, "Deceleration");
                    Jerk = new TypePluginValue(this, "Jerk");
                }
                #endregion      ctor

            }

            #endregion  TypeSubPluginData

            #region     TypeCoordinates

            public partial class TypeCoordinates : ComplexType 
            {

                #region         Fields

                /// <summary>
                /// A position split into a displacement part and an orientation part. Each part is
                /// its own complex wrapper under this coordinates object.
                /// </summary>
                public InnerTypeDisplacements Displacements;
                public InnerTypeOrientationAngle OrientationAngle;

                #endregion      Fields

                #region         GetValueFrom(serviceProvider)
                /// <summary>
                /// Copies whole coordinates within GlobalVariables.
                /// </summary>
                public void GetValueFrom(IEditorServiceProvider serviceProvider, TypeCoordinates source) => GetValueFrom(serviceProvider.GlobalVariables, source);
                #endregion      GetValueFrom(serviceProvider)
                
                #region         GetValueFrom(variableCollection)
                /// <summary>
                /// The same collection is used for target and source.
                /// </summary>
                public void GetValueFrom(VariableCollection variableCollection, TypeCoordinates source) => GetValueFrom(variableCollection, source, variableCollection);
                #endregion      GetValueFrom(variableCollection)
                
                #region         GetValueFrom - all Parameters
                /// <summary>
                /// The source can be any TypeCoordinates wrapper, and the lookup uses its Fullname.
                /// </summary>
                public void GetValueFrom(VariableCollection targetVariableCollection, TypeCoordinates source, VariableCollection sourceVariableCollection)
                {
                    // The copy covers displacements and orientation together, through one
                    // Variable-level call.
                    targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                }
                #endregion      GetValueFrom - all Parameters

                #region         ctor
                /// <summary>
                /// Provides hierarchical addressing.
                /// </summary>
                /// <param name="parent"></param>
                /// <param name="name"></param>
                public TypeCoordinates(BaseType parent, string name)
                    : base(parent, name)
                {
                    // Both parts are created with this object as parent, under the literal names
                    // "Displacements" and "OrientationAngle".
                    Displacements = new InnerTypeDisplacements(this, "Displacements");
                    OrientationAngle = new InnerTypeOrientationAngle(this, "OrientationAngle");
                }
                #endregion      ctor

                #region         InnerTypeDisplacements

                /// <summary>
                /// Holds the three linear components X, Y and Z as double wrappers.
                /// </summary>
                public class InnerTypeDisplacements : ComplexType 
                {

                    #region             Fields

                    /// <summary>
                    /// X, Y and Z are separate double variables, so each can be read or written on
                    /// its own.
                    /// </summary>
                    public SimpleTypeDouble                    X;
                    public SimpleTypeDouble                    Y;
                    public SimpleTypeDouble                    Z;

                    #endregion          Fields

                    #region             GetValueFrom(serviceProvider)
                    /// <summary>
                    /// Copies a displacement triple within GlobalVariables.
                    /// </summary>
                    public void GetValueFrom(IEditorServiceProvider serviceProvider, TypeCoordinates.InnerTypeDisplacements source) => GetValueFrom(serviceProvider.GlobalVariables, source);
                    #endregion          GetValueFrom(serviceProvider)
                    
                    #region             GetValueFrom(variableCollection)
                    /// <summary>
                    /// The collection is both target and source.
                    /// </summary>
                    public void GetValueFrom(VariableCollection variableCollection, TypeCoordinates.InnerTypeDisplacements source) => GetValueFrom(variableCollection, source, variableCollection);
                    #endregion          GetValueFrom(variableCollection)
                    
                    #region             GetValueFrom - all Parameters
                    /// <summary>
                    /// The source must be a displacement part, for example the Displacements of
                    /// another TypeCoordinates.
                    /// </summary>
                    public void GetValueFrom(VariableCollection targetVariableCollection, TypeCoordinates.InnerTypeDisplacements source, VariableCollection sourceVariableCollection)
                    {
                        // Copies all three components in one variable-level call.
                        targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                    }
                    #endregion          GetValueFrom - all Parameters

                    #region             ctor
                    /// <summary>
                    /// Provides hierarchical addressing.
                    /// </summary>
                    /// <param name="parent"></param>
                    /// <param name="name"></param>
                    public InnerTypeDisplacements(BaseType parent, string name)
                        : base(parent, name)
                    {
                        // Each component is created under this displacement part, with a name
                        // equal to its field name.
                        X                   = new SimpleTypeDouble(this, "X");
                        Y                   = new SimpleTypeDouble(this, "Y");
                        Z                   = new SimpleTypeDouble(this, "Z");
                    }
                    #endregion          ctor

                }   // class InnerTypeDisplacements

                #endregion      InnerTypeDisplacements

                #region         InnerTypeOrientationAngle

                public partial class InnerTypeOrientationAngle : ComplexType 
                {

                    #region             Fields

                    /// <summary>
                    /// The three angular components A, B and C, each a double wrapper.
                    /// </summary>
                    public SimpleTypeDouble                    A;
                    public SimpleTypeDouble                    B;
                    public SimpleTypeDouble                    C;

                    #endregion          Fields

                    #region             GetValueFrom(serviceProvider)
                    /// <summary>
                    /// Copies an orientation part within GlobalVariables.
                    /// </summary>
                    public void GetValueFrom(IEditorServiceProvider serviceProvider, TypeCoordinates.InnerTypeOrientationAngle source) => GetValueFrom(serviceProvider.GlobalVariables, source);
                    #endregion          GetValueFrom(serviceProvider)
                    
                    #region             GetValueFrom(variableCollection)
                    /// <summary>
                    /// The same collection is passed as target and source.
                    /// </summary>
                    public void GetValueFrom(VariableCollection variableCollection, TypeCoordinates.InnerTypeOrientationAngle source) => GetValueFrom(variableCollection, source, variableCollection);
                    #endregion          GetValueFrom(variableCollection)
                    
                    #region             GetValueFrom - all Parameters
                    /// <summary>
                    /// The source must be an orientation part, for example the OrientationAngle of
                    /// another TypeCoordinates.
                    /// </summary>
                    public void GetValueFrom(VariableCollection targetVariableCollection, TypeCoordinates.InnerTypeOrientationAngle source, VariableCollection sourceVariableCollection)
                    {
                        // Looks up both orientation variables by Fullname and copies A, B and C
                        // together through the target Variable.
                        targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                    }
                    #endregion          GetValueFrom - all Parameters

                }   // class InnerTypeOrientationAngle

                #endregion      InnerTypeOrientationAngle

            }

            #endregion  TypeCoordinates

        }   // class Types

        #endregion      Types

    }   // Constants
}   // Zallevia.TORNETOR.PlugInImplementation.CMXR
