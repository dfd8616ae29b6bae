/*
 * Defines the terminal group of the plug-in's variable tree: an interface that exposes its
 * members, and a complex variable that builds them. The main constructor creates a
 * communication-object array, an index, a sub index and two string values, adds each one to the
 * member collection under a fixed name, and only then marks the group fixed. The copy constructors
 * hand the source to the base and then rebind the private fields by those same names, so the names
 * used in the constructor and in SetFields must stay identical. Callers reach the members through
 * the explicit interface properties, and GetVar returns the concrete object.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
   using System;
   using System.Collections.Generic;

   using Zallevia.Common;
   using Zallevia.Common.Logger;
   using Zallevia.EditorSDK;

   using Zallevia.EditorSDK.Data;
   using Zallevia.EditorSDK.Rules;
   using Zallevia.TORNETOR.PlugInBase;
   using Zallevia.ClosedLoopSimulation;
   using Zallevia.TORNETOR.PlugInBase.Drives;

   using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess;

   public partial class CMMOSTVarsT 
   {
      public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
      {
         public partial class PluginT : GenBaseComplexVar, IPluginT
         {
            public interface ITerminalT
            {
               #region Properties

               /// <summary>
               /// Gets the communication objects.
               /// </summary>
               /// <value>
               /// The communication objects.
               /// </value>
               CmmoBaseT.PluginT.TerminalT.ICommunicationObjectsT CommunicationObjects { get; }

               /// <summary>
               /// Gets the index.
               /// </summary>
               /// <value>
               /// The index.
               /// </value>
               IntVar Index { get; }

               /// <summary>
               /// Gets the sub index.
               /// </summary>
               /// <value>
               /// The sub index.
               /// </value>
               IntVar SubIndex { get; }

               /// <summary>
               /// Gets the value write object.
               /// </summary>
               /// <value>
               /// The value write object.
               /// </value>
               StringVar ValueWriteObject { get; }

               /// <summary>
               /// Gets the value answer.
               /// </summary>
               /// <value>
               /// The value answer.
               /// </value>
               StringVar ValueAnswer { get; }

               #endregion

               #region Methods

               /// <summary>
               /// Gives callers holding only the interface the concrete TerminalT; the
               /// implementation returns the same instance.
               /// </summary>
               TerminalT GetVar();

               #endregion
            }

            public class TerminalT : GenBaseComplexVar, ITerminalT
            { 
                #region Fields

                /// <summary>
                /// These fields are shortcuts to the members added in the constructor. After a copy
                /// they are reassigned from the new object's member collection, so they never point
                /// into the source object.
                /// </summary>
                private CommunicationObjectsT communicationObjects;

                private IntVar index;

                private IntVar subIndex;

                private StringVar valueWriteObject;

                private StringVar valueAnswer;

                #endregion
                #region Constructors and Destructors

                /// <summary>
                /// Class constructor.
                /// </summary>
                /// <param name="name"></param>
                /// <param name="varFactory"></param>
                public TerminalT(string name, VariantFactory varFactory)
                   : base(name)
                {
                   // The group's SaveMode is None, while DefaultSaveData is set on the group and
                   // on each scalar child. The communication-object array sets its own flag in its
                   // constructor.
                   this.DefaultSaveData = true;
                   this.SaveMode = SaveModes.None;

                   // Each name passed here is the key that SetFields later uses to look the member
                   // up, so renaming one side without the other breaks copying. varFactory is only
                   // forwarded to the array, which uses it to build its item template.
                   this.Add(this.communicationObjects = new CommunicationObjectsT("CommunicationObjects", varFactory));
                   this.Add(this.index = new IntVar("Index"));
                   this.Add(this.subIndex= new IntVar("SubIndex"));
                   this.Add(this.valueWriteObject = new StringVar("ValueWriteObject"));
                   this.Add(this.valueAnswer = new StringVar("ValueAnswer"));

                   this.subIndex.DefaultSaveData = true;
                   
                   this.index.DefaultSaveData = true;
                   // Index starts at 1, given as text to SetValue, while SubIndex and both strings
                   // keep their types' defaults.
                   this.index.SetValue("1");
                   
                   this.valueAnswer.DefaultSaveData = true;
                   
                   this.valueWriteObject.DefaultSaveData = true;
                   
                   // Set only after all five members have been added.
                   this.Fixed = true;
                }

                /// <summary>
                /// Class copy constructor.
                /// </summary>
                /// <param name="source"></param>
                public TerminalT(TerminalT source)
                   : base(source)
                {
                   // The source goes to the base constructor. The fields are then read from this
                   // object's own Members, so each one refers to this instance's child and not to
                   // the source's.
                   this.SetFields();
                }

                /// <summary>
                /// Class copy constructor.
                /// </summary>
                /// <param name="source"></param>
                /// <param name="beginInit"></param>
                /// <param name="excludeExpressions"></param>
                protected TerminalT(TerminalT source, bool beginInit, bool excludeExpressions)
                   : base(source, beginInit, excludeExpressions)
                {
                   // Same rebinding as the public copy constructor; beginInit and
                   // excludeExpressions are passed straight to the base.
                   this.SetFields();
                }

                #endregion

                #region Methods

                /// <summary>
                /// Adds nothing to the base initialization and only forwards the calculator
                /// factory. An override that skipped the base call would leave the members
                /// uninitialized by the base logic.
                /// </summary>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                   base.DoInit(calcFactory);
                }

                private void SetFields()
                {
                   // Each cast expects the type created in the public constructor. A member stored
                   // under the same name with a different type throws InvalidCastException here.
                   this.communicationObjects = (CommunicationObjectsT)this.Members["CommunicationObjects"];
                   this.index = (IntVar)this.Members["Index"];
                   this.subIndex = (IntVar)this.Members["SubIndex"];
                   this.valueWriteObject = (StringVar)this.Members["ValueWriteObject"];
                   this.valueAnswer = (StringVar)this.Members["ValueAnswer"];
                }

                #endregion

                #region Properties

                /// <summary>
                /// Gets the communication objects.
                /// </summary>
                /// <value>
                /// The communication objects.
                /// </value>
                ICommunicationObjectsT ITerminalT.CommunicationObjects
                {
                   get
                   {
                      // Returned through the interface type, so callers see only the indexer, the
                      // count and GetVar.
                      return this.communicationObjects;
                   }
                }

                /// <summary>
                /// Gets the index.
                /// </summary>
                /// <value>
                /// The index.
                /// </value>
                IntVar ITerminalT.Index
                {
                   get
                   {
                      return this.index;
                   }
                }

                /// <summary>
                /// Gets the sub index.
                /// </summary>
                /// <value>
                /// The sub index.
                /// </value>
                IntVar ITerminalT.SubIndex
                {
                   get
                   {
                      return this.subIndex;
                   }
                }

                /// <summary>
                /// Gets the value write object.
                /// </summary>
                /// <value>
                /// The value write object.
                /// </value>
                StringVar ITerminalT.ValueWriteObject
                {
                   get
                   {
                      return this.valueWriteObject;
                   }
                }

                /// <summary>
                /// Gets the value answer.
                /// </summary>
                /// <value>
                /// The value answer.
                /// </value>
                StringVar ITerminalT.ValueAnswer
                {
                   get
                   {
                      return this.valueAnswer;
                   }
                }

                #endregion

                #region Explicite

                /// <summary>
                /// Returns this, so changes made through the result affect the same variable tree.
                /// </summary>
                TerminalT ITerminalT.GetVar()
                {
                   return this;
                }

                #endregion


                #region CommunicationObjects

                /// <summary>
                /// Array of communication objects.
                /// </summary>
                public class CommunicationObjectsT : GenBaseArrayVar, ICommunicationObjectsT
                {
                    #region Constructors and Destructors

                    /// <summary>
                    /// The array is built around a single template item named Item, built with the
                    /// same variable factory. BeginInit is then called on that template right after
                    /// construction.
                    /// </summary>
                    public CommunicationObjectsT(string name, VariantFactory varFactory) : base(name, new CommunicationObjectItemT("Item", varFactory))
                    {
                       this.DefaultSaveData = true;
                       this.TemplateMember.BeginInit();
                    }

                    /// <summary>
                    /// No fields to rebind, because items are reached only by position through
                    /// Members.
                    /// </summary>
                    public CommunicationObjectsT(CommunicationObjectsT source)
                       : base(source)
                    {
                    }

                    protected CommunicationObjectsT(CommunicationObjectsT source, bool beginInit, bool excludeExpressions)
                       : base(source, beginInit, excludeExpressions)
                    {
                    }

                    #endregion

                    #region Properties

                    /// <summary>
                    /// Casts the member at position i to the item interface. Valid positions are
                    /// whatever the member collection accepts, from 0 up to GetCount() minus 1.
                    /// </summary>
                    ICommunicationObjectItemT ICommunicationObjectsT.this[int i]
                    {
                       get
                       {
                          return (ICommunicationObjectItemT)this.Members[i];
                       }
                    }

                    #endregion

                    #region Checkpoints

                    /// <summary>
                    /// Exposes the base array's Count, so callers holding only the interface can
                    /// bound a loop over the indexer.
                    /// </summary>
                    int ICommunicationObjectsT.GetCount()
                    {
                       return this.Count;
                    }

                    CommunicationObjectsT ICommunicationObjectsT.GetVar()
                    {
                       return this;
                    }

                    #endregion
                }

                #endregion

                #region Explicite

                /// <summary>
                /// Array of communication objects.
                /// </summary>
                public interface ICommunicationObjectsT : System.Collections.IEnumerable
                {
                    /// <summary>
                    /// The interface also inherits IEnumerable. CommunicationObjectsT declares no
                    /// GetEnumerator of its own, so enumeration comes from GenBaseArrayVar.
                    /// </summary>
                    ICommunicationObjectItemT this[int index] { get; }

                    int GetCount();

                    CommunicationObjectsT GetVar();
                }

                #endregion
            } // end class TerminalT
         } // end class PluginT
      } // end class CmmoBaseT
   } // end class CMMOSTVarsT
} // end namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
