/*
 * Defines the drive's diagnosis data as nested variable types: integer variables limited to named
 * enum entries for message type, status, action, layer and trace data type, a fixed nine-member
 * record for one active fault, a one-member status record, and two array variables of records.
 * Each record constructor adds its members in a set order, and the copy constructors read those
 * members back from Members by position, so the two must stay in step. During initialisation the
 * active fault record derives its status, layer and action from its raw FaultInfo value through
 * calculator expressions, and its display flag from the device online status. Every constructor
 * that takes a name sets DefaultSaveData to true.
 */
#region Using directives

using System.Collections.Generic;

using Zallevia.Common;
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;

#endregion

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
  public partial class CMAXVarsT : DrivesVarsT, ICMAXVarsT
  {
    #region Inner Klassen

    /// <summary>
    /// Array variable of DiagnosisListItemT records, built around a template item passed to the
    /// base and exposed to callers through ITypeDiagnosisListT.
    /// </summary>
    public class TypeDiagnosisListT : GenBaseArrayVar, ITypeDiagnosisListT, System.Collections.IEnumerable
    {
      public TypeDiagnosisListT(string name, VariantFactory varFactory)
        : base(name, new DiagnosisListItemT("Item", varFactory))
      {
        DefaultSaveData = true;
        // BeginInit is called on the template member only; the items added below are separate
        // instances created from varFactory.
        this.TemplateMember.BeginInit();
        // Pre-fills the list with exactly 100 items named Item0 to Item99, so a new list starts
        // full rather than empty, unlike TypeActiveDiagnosisListT.
        for (int i = 0; i < 100; i++)
        {
          this.Add(new DiagnosisListItemT("Item" + i, varFactory));
        }
      }

      public TypeDiagnosisListT(TypeDiagnosisListT source)
        : base(source)
      {
      }

      /// <summary>
      /// The protected overload passes the beginInit and excludeExpressions flags through to the
      /// base unchanged.
      /// </summary>
      protected TypeDiagnosisListT(TypeDiagnosisListT source, bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }
      #region IDiagnosisListT Members

      /// <summary>
      /// Explicit interface indexer that casts the i-th member to IDiagnosisListItemT, so a member
      /// of another type raises InvalidCastException.
      /// </summary>
      IDiagnosisListItemT ITypeDiagnosisListT.this[int i]
      {
        get { return (IDiagnosisListItemT)this.Members[i]; }
      }

      int ITypeDiagnosisListT.GetCount()
      {
        return Count;
      }

      /// <summary>
      /// Returns the concrete list so code holding only the interface can reach the full variable
      /// type.
      /// </summary>
      TypeDiagnosisListT ITypeDiagnosisListT.GetVar()
      {
        return this;
      }
      #endregion
    }

    /// <summary>
    /// Integer variable whose allowed values are the named entries Error (0) and Warning (1).
    /// </summary>
    public class TypeDiagnosisMessageTypeT : IntVar
    {
      public TypeDiagnosisMessageTypeT(string name, VariantFactory varFactory)
        : base(name)
      {
        DefaultSaveData = true;
        ParaEnum enumEntries = new ParaEnum(false);
        enumEntries.Add("Diagnosis.MessageType.Error", 0);
        enumEntries.Add("Diagnosis.MessageType.Warning", 1);
        EnumEntries = enumEntries;
      }

      public TypeDiagnosisMessageTypeT(TypeDiagnosisMessageTypeT source)
        : base(source)
      {
      }

      protected TypeDiagnosisMessageTypeT(TypeDiagnosisMessageTypeT source, bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }

      /// <summary>
      /// Typed view of the stored integer; the enum cast does not check the value, so a stored
      /// number with no matching entry comes back as an unnamed DiagnosisMessageTypeEnum value.
      /// </summary>
      public DiagnosisMessageTypeEnum Value
      {
        get { return (DiagnosisMessageTypeEnum)base.Value; }
        set { base.Value = (int)value; }
      }

      /// <summary>
      /// Raw integer access that skips the enum cast.
      /// </summary>
      public int IntValue
      {
        get { return base.Value; }
        set { base.Value = value; }
      }
    }

    /// <summary>
    /// Status entries Ended (0), Active (1) and Resolved (2); inside ActiveDiagnosisItemT this
    /// value is computed from FaultInfo.
    /// </summary>
    public class TypeDiagnosisStatusTypeT : IntVar
    {
      public TypeDiagnosisStatusTypeT(string name, VariantFactory varFactory)
        : base(name)
      {
        DefaultSaveData = true;
        ParaEnum enumEntries = new ParaEnum(false);
        enumEntries.Add("Diagnosis.StatusType.Ended", 0);
        enumEntries.Add("Diagnosis.StatusType.Active", 1);
        enumEntries.Add("Diagnosis.StatusType.Resolved", 2);
        EnumEntries = enumEntries;
      }

      public TypeDiagnosisStatusTypeT(TypeDiagnosisStatusTypeT source)
        : base(source)
      {
      }

      protected TypeDiagnosisStatusTypeT(TypeDiagnosisStatusTypeT source, bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }

      /// <summary>
      /// Unchecked cast in both directions, as in the message type variable.
      /// </summary>
      public DiagnosisStatusTypeEnum Value
      {
        get { return (DiagnosisStatusTypeEnum)base.Value; }
        set { base.Value = (int)value; }
      }

      public int IntValue
      {
        get { return base.Value; }
        set { base.Value = value; }
      }
    }

    /// <summary>
    /// Action entries Acknowledge (0), Resolve (1) and PowerOff (2); ActiveDiagnosisItemT fills
    /// this value through GetResetType applied to FaultInfo.
    /// </summary>
    public class TypeDiagnosisActionTypeT : IntVar
    {
      public TypeDiagnosisActionTypeT(string name, VariantFactory varFactory)
        : base(name)
      {
        DefaultSaveData = true;
        ParaEnum enumEntries = new ParaEnum(false);
        enumEntries.Add("Diagnosis.ActionType.Acknowledge", 0);
        enumEntries.Add("Diagnosis.ActionType.Resolve", 1);
        enumEntries.Add("Diagnosis.ActionType.PowerOff", 2);
        EnumEntries = enumEntries;
      }

      public TypeDiagnosisActionTypeT(TypeDiagnosisActionTypeT source)
        : base(source)
      {
      }

      protected TypeDiagnosisActionTypeT(TypeDiagnosisActionTypeT source, bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }

      public DiagnosisActionTypeEnum Value
      {
        get { return (DiagnosisActionTypeEnum)base.Value; }
        set { base.Value = (int)value; }
      }

      public int IntValue
      {
        get { return base.Value; }
        set { base.Value = value; }
      }
    }

    /// <summary>
    /// Layer entries keyed by number; the numbering is not consecutive and jumps from 7 to 15.
    /// </summary>
    public class TypeDiagnosisLayerTypeT : IntVar
    {
      public TypeDiagnosisLayerTypeT(string name, VariantFactory varFactory)
        : base(name)
      {
        DefaultSaveData = true;
        ParaEnum enumEntries = new ParaEnum(false);
        enumEntries.Add("-", 0);
        enumEntries.Add("I", 1);
        enumEntries.Add("W", 2);
        enumEntries.Add("3", 3);
        enumEntries.Add("4", 4);
        enumEntries.Add("F1", 5);
        enumEntries.Add("F2", 6);
        enumEntries.Add("Poff", 7);
        // The layer expression in ActiveDiagnosisItemT produces 0 to 15, and 15 is the only entry
        // listed above 7.
        enumEntries.Add("FS", 15);
        EnumEntries = enumEntries;
      }

      public TypeDiagnosisLayerTypeT(TypeDiagnosisLayerTypeT source)
        : base(source)
      {
      }

      protected TypeDiagnosisLayerTypeT(TypeDiagnosisLayerTypeT source, bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }

      public DiagnosisLayerTypeEnum Value
      {
        get { return (DiagnosisLayerTypeEnum)base.Value; }
        set { base.Value = (int)value; }
      }

      public int IntValue
      {
        get { return base.Value; }
        set { base.Value = value; }
      }
    }

    /// <summary>
    /// Fixed record for one active fault; FaultNumberText, FaultNumber, FaultType, FaultText and
    /// FaultInfo get no expression here, while FaultStatus, FaultLayer, FaultAction and
    /// DisplayEnable are given expressions in DoInit.
    /// </summary>
    public class ActiveDiagnosisItemT : GenBaseComplexVar, IActiveDiagnosisItemT
    {
      /// <summary>
      /// Cached references to the members, set in the main constructor and re-bound by SetFields
      /// after a copy.
      /// </summary>
      private StringVar faultNumberText;
      private IntVar faultNumber;
      private TypeDiagnosisMessageTypeT faultType;
      private TypeDiagnosisLayerTypeT faultLayer;
      private TypeDiagnosisStatusTypeT faultStatus;
      private TypeDiagnosisActionTypeT faultAction;
      private StringVar faultText;
      private BoolVar displayEnable;
      private LongVar faultInfo;

      public ActiveDiagnosisItemT(string name, VariantFactory varFactory)
        : base(name)
      {
        DefaultSaveData = true;
        // The order of these Add calls fixes the member positions 0 to 8 that SetFields reads, so
        // reordering, inserting or removing one here needs the same change there.
        Add(faultNumberText = new StringVar("FaultNumberText"));
        Add(faultNumber = new IntVar("FaultNumber"));
        Add(faultType = new TypeDiagnosisMessageTypeT("FaultType", varFactory));
        Add(faultLayer = new TypeDiagnosisLayerTypeT("FaultLayer", varFactory));
        Add(faultStatus = new TypeDiagnosisStatusTypeT("FaultStatus", varFactory));
        Add(faultAction = new TypeDiagnosisActionTypeT("FaultAction", varFactory));
        Add(faultText = new StringVar("FaultText"));
        Add(displayEnable = new BoolVar("DisplayEnable"));
        Add(faultInfo = new LongVar("FaultInfo"));
        // The four enum-backed members already set DefaultSaveData in their own constructors, so
        // only the plain variables are set here.
        faultNumberText.DefaultSaveData = true;
        faultNumber.DefaultSaveData = true;
        faultText.DefaultSaveData = true;
        faultInfo.DefaultSaveData = true;
        displayEnable.DefaultSaveData = true;
        this.Fixed = true;
      }

      public ActiveDiagnosisItemT(ActiveDiagnosisItemT source)
        : base(source)
      {
        // A base constructor cannot assign these private fields, so they are re-bound to the
        // copied members; without this call they would stay null.
        SetFields();
      }

      protected ActiveDiagnosisItemT(ActiveDiagnosisItemT source, bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
        SetFields();
      }

      /// <summary>
      /// Expressions are attached after base initialisation and name sibling members in braces.
      /// </summary>
      protected override void DoInit(CalculatorFactory calcFactory)
      {
        base.DoInit(calcFactory);
        // Masks bit 0x200000 and divides by the same value, so the result is only ever 0 or 1:
        // FaultInfo 0x205000 gives 1, read as Active.
        faultStatus.AddExpression("(({FaultInfo} & 0x200000) / 0x200000)", calcFactory);
        // Keeps bits 12 to 15 and shifts them down by dividing by 0x1000, giving 0 to 15: for
        // FaultInfo 0x205000, 0x5000 / 0x1000 = 5, read as F1.
        faultLayer.AddExpression("(({FaultInfo} & 0xF000) / 0x1000)", calcFactory);
        // The action comes from the calculator function GetResetType applied to the whole
        // FaultInfo value rather than from a bit mask.
        faultAction.AddExpression("GetResetType({FaultInfo})", calcFactory);
        // DisplayEnable follows the device online status rather than any member of this record.
        displayEnable.AddExpression("{Drives.Device.Status.Online}", calcFactory);
      }

      /// <summary>
      /// Casts each member by position, so a member at the wrong index throws InvalidCastException
      /// while the copy is being built.
      /// </summary>
      private void SetFields()
      {
        faultNumberText = (StringVar)this.Members[0];
        faultNumber = (IntVar)this.Members[1];
        faultType = (TypeDiagnosisMessageTypeT)this.Members[2];
        faultLayer = (TypeDiagnosisLayerTypeT)this.Members[3];
        faultStatus = (TypeDiagnosisStatusTypeT)this.Members[4];
        faultAction = (TypeDiagnosisActionTypeT)this.Members[5];
        faultText = (StringVar)this.Members[6];
        displayEnable = (BoolVar)this.Members[7];
        faultInfo = (LongVar)this.Members[8];
      }

      #region IActiveDiagnosisItemT Members

      /// <summary>
      /// Explicit implementations that expose the cached members only through
      /// IActiveDiagnosisItemT.
      /// </summary>
      StringVar IActiveDiagnosisItemT.FaultNumberText
      {
        get { return this.faultNumberText; }
      }

      IntVar IActiveDiagnosisItemT.FaultNumber
      {
        get { return this.faultNumber; }
      }

      TypeDiagnosisMessageTypeT IActiveDiagnosisItemT.FaultType
      {
        get { return this.faultType; }
      }

      TypeDiagnosisLayerTypeT IActiveDiagnosisItemT.FaultLayer
      {
        get { return this.faultLayer; }
      }

      TypeDiagnosisStatusTypeT IActiveDiagnosisItemT.FaultStatus
      {
        get { return this.faultStatus; }
      }

      TypeDiagnosisActionTypeT IActiveDiagnosisItemT.FaultAction
      {
        get { return this.faultAction; }
      }

      StringVar IActiveDiagnosisItemT.FaultText
      {
        get { return faultText; }
      }

      BoolVar IActiveDiagnosisItemT.DisplayEnable
      {
        get { return this.displayEnable; }
      }

      LongVar IActiveDiagnosisItemT.FaultInfo
      {
        get { return this.faultInfo; }
      }
      ActiveDiagnosisItemT IActiveDiagnosisItemT.GetVar()
      {
        return this;
      }
      #endregion
    }

    /// <summary>
    /// Array of active fault records; unlike TypeDiagnosisListT its constructor adds no items, so a
    /// new list holds only the template.
    /// </summary>
    public class TypeActiveDiagnosisListT : GenBaseArrayVar, ITypeActiveDiagnosisListT, System.Collections.IEnumerable
    {
      public TypeActiveDiagnosisListT(string name, VariantFactory varFactory)
        : base(name, new ActiveDiagnosisItemT("Item", varFactory))
      {
        DefaultSaveData = true;
        this.TemplateMember.BeginInit();
      }

      public TypeActiveDiagnosisListT(TypeActiveDiagnosisListT source)
        : base(source)
      {
      }

      protected TypeActiveDiagnosisListT(TypeActiveDiagnosisListT source, bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }

      #region IDiagnosisListT Members

      /// <summary>
      /// Casts the i-th member to IActiveDiagnosisItemT, in the same way as the diagnosis list
      /// indexer.
      /// </summary>
      IActiveDiagnosisItemT ITypeActiveDiagnosisListT.this[int i]
      {
        get { return (IActiveDiagnosisItemT)this.Members[i]; }
      }

      int ITypeActiveDiagnosisListT.GetCount()
      {
        return Count;
      }
      
      TypeActiveDiagnosisListT ITypeActiveDiagnosisListT.GetVar()
      {
        return this;
      }
      #endregion
    }

    /// <summary>
    /// Fixed record holding one unsigned Code member at position 0, the index that SetFields reads.
    /// </summary>
    public class TypeDiagnosisStatusT : GenBaseComplexVar, ITypeDiagnosisStatusT
    {
      private UIntVar code;

      public TypeDiagnosisStatusT(string name, VariantFactory varFactory)
        : base(name)
      {
        DefaultSaveData = true;
        Add(code = new UIntVar("Code"));
        code.DefaultSaveData = true;
        this.Fixed = true;
      }

      public TypeDiagnosisStatusT(TypeDiagnosisStatusT source)
        : base(source)
      {
        // Re-binds the private code field to the copied member, which the base constructor cannot
        // do.
        SetFields();
      }

      protected TypeDiagnosisStatusT(TypeDiagnosisStatusT source, bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
        SetFields();
      }

      /// <summary>
      /// Only forwards to the base; no expression is attached, so Code keeps whatever value is
      /// written to it.
      /// </summary>
      protected override void DoInit(CalculatorFactory calcFactory)
      {
        base.DoInit(calcFactory);
      }

      private void SetFields()
      {
        code = (UIntVar)this.Members[0];
      }

      #region ITypeDiagnosisStatusT Members

      UIntVar ITypeDiagnosisStatusT.Code
      {
        get { return code; }
      }
      TypeDiagnosisStatusT ITypeDiagnosisStatusT.GetVar()
      {
        return this;
      }
      #endregion
    }

    /// <summary>
    /// Enum of trace data types, numbered 0 to 5 in the order listed.
    /// </summary>
    public class TraceVariableTypeT : IntVar
    {
      public TraceVariableTypeT(string name, VariantFactory varFactory)
        : base(name)
      {
        DefaultSaveData = true;
        ParaEnum enumEntries = new ParaEnum(false);
        enumEntries.Add("sint16", 0);
        enumEntries.Add("uint16", 1);
        enumEntries.Add("sint32", 2);
        enumEntries.Add("uint32", 3);
        enumEntries.Add("muint32", 4);
        enumEntries.Add("float32", 5);
        EnumEntries = enumEntries;
      }

      public TraceVariableTypeT(TraceVariableTypeT source)
        : base(source)
      {
      }

      protected TraceVariableTypeT(TraceVariableTypeT source, bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }

      /// <summary>
      /// Same unchecked cast between enum and integer as in the diagnosis enum variables.
      /// </summary>
      public TraceVariableTypeEnum Value
      {
        get { return (TraceVariableTypeEnum)base.Value; }
        set { base.Value = (int)value; }
      }

      public int IntValue
      {
        get { return base.Value; }
        set { base.Value = value; }
      }
    }

    #endregion
  }
}
