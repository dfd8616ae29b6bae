/*
 * Calculator functions that each build a Variant result in Calculate from their operand variables.
 * Several of them keep derived results current by subscribing to events on operands, such as
 * ValueChanged, ValidChanged, ParentChanged or a member collection's Changed event, and calling
 * Recalc when one fires. Those subscriptions are paired: they are added when an operand is added
 * or a target is reached, and removed on operand removal, retargeting or Dispose. CalcIndirect
 * walks a chain of ComplexVar lookups to reach a source variable, mirrors that source's value and
 * validity, and writes assigned values back through to it.
 */
namespace Zallevia.EditorSDK.Data
{
  using System;
  using System.Collections;


  /// <summary>
  /// Calculator function Format.
  /// </summary>
  public class CalcFormat : FunctionCalc
  {
    /// <summary></summary>
    /// <returns></returns>
    protected override Variant Calculate()
    {
      // With more than one operand, operand 0 is the format string and the rest are its arguments,
      // so operands "{0}-{1}", 3, 4 fill both placeholders. With only the one required operand,
      // the string comes back as it is and is not passed through string.Format.
      if (Operands.Count > 1) {
        // The array is one shorter than Operands because operand 0 is the format string; the i-1
        // shift makes the first argument land at index 0, matching "{0}".
        Variant[] values = new Variant[Operands.Count-1];
        for (int i=1; i<Operands.Count; i++)
          values[i-1] = Operands[i].Var.Value;

        return new VariantString(
          string.Format(VariantFormat.DefaultFormat, Operands[0].Var.Value.StringValue, values));
      }
      else
        return new VariantString(Operands[0].Var.Value.StringValue);
    }

    /// <summary></summary>
    protected override int RequiredOperands 
    { 
      get { return 1; }
    }
    /// <summary></summary>
    protected override string Operation 
    { 
      get { return "Format"; } 
    }
  }


  /// <summary>
  /// Calculator function Round.
  /// </summary>
  public class CalcRound : BinaryFunctionCalc
  {
    /// <summary></summary>
    /// <returns></returns>
    protected override Variant Calculate()
    {
      // A single operand rounds to zero decimals. A second operand supplies the decimal count, so
      // 2.345 with 1 calls Calculator.Round(2.345, 1).
      if (Operands.Count == 1)
        return new VariantDouble(Calculator.Round(Op1.Value.DoubleValue, 0));
      else
        return new VariantDouble(Calculator.Round(Op1.Value.DoubleValue, Op2.Value.IntValue));
    }

    /// <summary></summary>
    protected override string Operation 
    { 
      get { return "Round"; } 
    }

    /// <summary></summary>
    protected override int RequiredOperands 
    { 
      // One required operand makes the second one optional even though this is a binary function,
      // which is why Calculate checks Operands.Count before reading Op2.
      get { return 1; }
    }
  }


  /// <summary>
  /// Calculator function Indirect.
  /// </summary>
  public class CalcIndirect : Calculator
  {
    /// <summary></summary>
    protected override int RequiredOperands 
    { 
      // A base variable plus at least one index operand; each further operand adds one more level
      // of lookup.
      get { return 2; }
    }

    /// <summary></summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing) 
    {
      // Source handlers are only attached while SourceVarEvent is set, so they are detached under
      // the same condition. The ComplexVar handlers are detached for every entry in complexVars.
      if (SourceVar != null && SourceVarEvent)
      {
        sourceVar.ValueChanged -= new System.EventHandler(SourceVar_ValueChanged);
        sourceVar.ValidChanged -= new System.EventHandler(SourceVar_ValidChanged);
      }
      for (int i=0; i<complexVars.Count; i++)
        ((ComplexVar)  complexVars[i]).Members.Changed -= new VarColEventHandler(ComplexVar_Changed);

      base.Dispose (disposing);
    }

    /// <summary></summary>
    /// <returns></returns>
    protected override Variant Calculate()
    {
      // Collects every ComplexVar passed through on this walk. It replaces complexVars once the
      // subscriptions have been reconciled below.
      ArrayList newComplexVars = new ArrayList();

      Variable v = Operands[0].Var;
      // Operand 0 is the start, and each later operand indexes into the current ComplexVar. For
      // operands (list, 2, "name"), v becomes list[2] and then that entry's member "name". The
      // loop stops as soon as a lookup yields null, which leaves v null.
      for (int i=1; i<Operands.Count && v != null; i++)
      {
        // get the next variable
        ComplexVar cv = v as ComplexVar;
        // Only a variable that is about to be indexed must be a ComplexVar; the variable reached
        // after the last index may be of any type.
        if (cv == null) // complexVars are only allowed for dereferencing !!
          throw new VarException("Calculator.CalcDeref(): variable is not a ComplexVar!");

        newComplexVars.Add(cv);
          
        Variant index = Operands[i].Var.Value;
        switch (index.TypeID)
        {
          case VarType.VT_INT:
          {
            int j = index.IntValue;
            // An out-of-range integer index gives null rather than throwing, so the calculator
            // ends up invalid instead of failing.
            v = (j >=0 && j < cv.Count) ? cv[j] : null;
            break;
          }
          case VarType.VT_STRING:
          {
            // A string index selects a member by name; a name that is not present gives null.
            v = cv.Contains(index.StringValue) ? cv[index.StringValue] : null;
            break;
          }
          default:
            throw new VarException("Calculator.CalcIndirect(): illegal type of index");
        }
      }

      // A ComplexVar that was already tracked keeps its existing subscription, and its old slot is
      // nulled so the next loop does not detach it. A ComplexVar newly on the path gets
      // subscribed.
      for (int i=0; i<newComplexVars.Count; i++)
      {
        ComplexVar cv = newComplexVars[i] as ComplexVar;
        int index = complexVars.IndexOf(cv);
        
        if (index >= 0)
          complexVars[index] = null;
        else
          cv.Members.Changed += new VarColEventHandler(ComplexVar_Changed);
      }

      // Non-null entries that remain in the old list are no longer on the path, so their changes
      // must stop triggering Recalc.
      for (int i=0; i<complexVars.Count; i++)
      {
        ComplexVar cv = complexVars[i] as ComplexVar;
        if (cv != null)
          cv.Members.Changed -= new VarColEventHandler(ComplexVar_Changed);
      }

      complexVars = newComplexVars;

      // Source handlers and validity are only updated when a different variable was reached;
      // reaching the same reference keeps the existing subscriptions.
      if (!object.ReferenceEquals(sourceVar, v))
      {
        if (sourceVar != null)
        {
          sourceVar.ValueChanged -= new System.EventHandler(SourceVar_ValueChanged);
          sourceVar.ValidChanged -= new System.EventHandler(SourceVar_ValidChanged);
        }

        sourceVar = v;
        if (sourceVar != null)
        {
          if (SourceVarEvent)
          {
            sourceVar.ValueChanged += new System.EventHandler(SourceVar_ValueChanged);
            sourceVar.ValidChanged += new System.EventHandler(SourceVar_ValidChanged);
          }
          // The calculator takes over the source's validity and error message;
          // SourceVar_ValidChanged keeps them in step afterwards.
          SetValid(sourceVar.Valid, sourceVar.ValidationErrorMsg);
        }
        else
          SetValid(false, this.GetType().ToString () + ": Invalid Source Variable !!");
      }
      // When no source was reached, the calculator has just been marked invalid and its value is
      // null.
      return sourceVar != null ? sourceVar.Value : null;
    }

    /// <summary></summary>
    public bool SourceVarEvent
    {
      get { return Flags[flagSourceEvent]; }
      set
      {
        // Handlers are attached or detached only on a real change of the flag, so setting the same
        // value twice does not attach them twice.
        if (!SourceVarEvent && value)
        {
          if (SourceVar != null)
          {
            SourceVar.ValueChanged += new System.EventHandler(SourceVar_ValueChanged);
            sourceVar.ValidChanged += new System.EventHandler(SourceVar_ValidChanged);
          }
        }
        else if (SourceVarEvent && !value)
        {
          if (SourceVar != null)
          {
            SourceVar.ValueChanged -= new System.EventHandler(SourceVar_ValueChanged);
            sourceVar.ValidChanged -= new System.EventHandler(SourceVar_ValidChanged);
          }
        }
        Flags[flagSourceEvent] = value;
      }
    }

    /// <summary></summary>
    private bool SourceEventLock
    {
      get { return Flags[flagSourceEventLock]; }
      set { Flags[flagSourceEventLock] = value; }
    }

    /// <summary></summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void SourceVar_ValueChanged(object sender, System.EventArgs e)
    {
      // The lock is set while the Value setter writes into the source, so the source's resulting
      // ValueChanged does not recalculate over the value being assigned.
      if (!SourceEventLock)
        Recalc();
    }

    /// <summary></summary>
    public override Variant Value
    {
      set
      {
        // The assignment goes to the source first and is then stored locally with SetValue. With
        // no source, only the local value is set. The finally block clears the lock even if the
        // source rejects the write.
        if (sourceVar != null)
        {
          try
          {
            SourceEventLock = true;
            sourceVar.Value = value;
          }
          finally
          {
            SourceEventLock = false;
          }
        }
        SetValue(value);
      }
    }

    /// <summary></summary>
    protected override string Operation 
    { 
      get { return "Indirect"; } 
    }

    /// <summary></summary>
    public Variable SourceVar
    {
      get { return sourceVar; }
    }

    // --- INTERNAL DATA ---

    private const int flagSourceEvent = 0x10000;
    /// <summary>
    /// A separate bit of the inherited Flags store from flagSourceEvent; it is set only for the
    /// duration of the Value setter's write to the source.
    /// </summary>
    private const int flagSourceEventLock = 0x20000;

    /// <summary></summary>
    private Variable sourceVar;
    /// <summary></summary>
    private ArrayList complexVars = new ArrayList();
    // --- INTERNAL EVENT PROCEDURES ---

    /// <summary></summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ComplexVar_Changed(object sender, VarColEventArgs e)
    {
      // A membership change in any ComplexVar along the path can change which variable the indices
      // reach, so the whole walk is repeated.
      Recalc();
    }

    private void SourceVar_ValidChanged(object sender, System.EventArgs e)
    {
      // Keeps the calculator's validity in step with the current source after Calculate has chosen
      // it.
      this.SetValid (sourceVar.Valid, sourceVar.ValidationErrorMsg);
    }
  }



  /// <summary>
  /// Calculator function IsEnumValue.
  /// </summary>
  public class CalcIsEnumValue : UnaryFunctionCalc
  {
    /// <summary></summary>
    /// <returns></returns>
    protected override Variant Calculate() 
    { 
      // Only a SimpleVar with enum entries whose integer value is listed yields true; any other
      // operand yields false. The bool is converted implicitly to the Variant return type.
      SimpleVar v = Op as SimpleVar;
      return v != null && v.EnumEntries != null 
        && v.EnumEntries.Contains(v.Value.IntValue);
    }

    /// <summary></summary>
    protected override string Operation 
    { 
      get { return "IsEnumValue"; } 
    }
  }


  /// <summary>
  /// Calculator function Ceil.
  /// </summary>
  public class CalcCeil : BinaryFunctionCalc
  {
    /// <summary></summary>
    protected override Variant Calculate()
    {
      // Decimals are handled by scaling: 1.231 with n=2 gives factor 100 and x=123.1, whose
      // ceiling 124 divided by 100 is 1.24. A negative n works on tens, so 123 with -1 gives 12.3,
      // then 13, then 130.
      if (Operands.Count == 1) 
        return new VariantDouble(Math.Ceiling(Op1.Value.DoubleValue)); 
      else
      {
        // n nachkommastellen
        double factor = Math.Pow(10, Op2.Value.IntValue);
        double x = Op1.Value.DoubleValue * factor;
        return new VariantDouble(Math.Ceiling(x) / factor); 
      }
    }

    /// <summary></summary>
    protected override int RequiredOperands { get { return 1; } }
    /// <summary></summary>
    protected override int MaxOperands { get { return 2; } } 
    /// <summary></summary>
    protected override string Operation { get { return "Ceil"; } }
  }

  
  /// <summary>
  /// Calculator function Floor.
  /// </summary>
  public class CalcFloor : BinaryFunctionCalc
  {
    /// <summary></summary>
    protected override Variant Calculate()
    {
      // Same scaling as Ceil but downward, so -1.231 with n=2 gives -123.1, floors to -124 and
      // returns -1.24, which moves away from zero for negatives.
      if (Operands.Count == 1) 
        return new VariantDouble(Math.Floor(Op1.Value.DoubleValue)); 
      else
      {
        // n nachkommastellen
        double factor = Math.Pow(10, Op2.Value.IntValue);
        double x = Op1.Value.DoubleValue * factor;
        return new VariantDouble(Math.Floor(x) / factor); 
      }
    }

    /// <summary></summary>
    protected override int RequiredOperands { get { return 1; } }
    /// <summary></summary>
    protected override int MaxOperands { get { return 2; } } 
    /// <summary></summary>
    protected override string Operation { get { return "Floor"; } }
  }


  /// <summary>
  /// Calculator function StrLen.
  /// </summary>
  public class CalcStrLen : UnaryFunctionCalc
  {
    /// <summary></summary>
    /// <param name="action"></param>
    /// <param name="operand"></param>
    protected override void OnOperandsChanged(System.ComponentModel.CollectionChangeAction action, Operand operand)
    {
      base.OnOperandsChanged(action, operand);
      // The type is checked whenever the operands change, so a non-string operand is rejected when
      // it is attached rather than at calculation time. The check is skipped when no operand is
      // present.
      if (Op != null && Op.VariableType != "string")
        throw new VarException("CalcStrLen works only with string variables!");
    }

    /// <summary></summary>
    /// <returns></returns>
    protected override Variant Calculate()
    {
      // The length of the value's ToString text, returned as an integer Variant.
      return new VariantInt(Op.Value.ToString().Length);
    }

    /// <summary></summary>
    protected override string Operation 
    { 
      get { return "StrLen"; } 
    }
  }


  /// <summary>
  /// Calculator function IsValid.
  /// </summary>
  public class CalcIsValid : UnaryFunctionCalc
  {
    /// <summary></summary>
    /// <param name="action"></param>
    /// <param name="operand"></param>
    protected override void OnOperandsChanged(System.ComponentModel.CollectionChangeAction action, Operand operand)
    {
      base.OnOperandsChanged(action, operand);
      // Runs for every action: an operand that is itself a calculator is refused, except
      // CalcIndirect.
      if (operand.Var is Calculator && !(operand.Var is CalcIndirect))
        throw new VarException(this.GetType().ToString () + ": Calculator is not allowed as operand!");

      switch (action)
      {
        case System.ComponentModel.CollectionChangeAction.Add:
          // The subscription depends on operand.WithEvent here, on Remove and in Dispose alike, so
          // every attach has a matching detach.
          if (operand.WithEvent)
            operand.Var.ValidChanged += new System.EventHandler(this.Var_ValidChanged);
        
          break;
                
        case System.ComponentModel.CollectionChangeAction.Remove:
          if (operand.WithEvent)
            operand.Var.ValidChanged -= new System.EventHandler(this.Var_ValidChanged);

          break;
      }
    }
    
    /// <summary></summary>
    /// <returns></returns>
    protected override Variant Calculate()
    {
      // The result reports whether the operand is valid, not anything about its value.
      return new VariantBool(Op.Valid);
    }
    /// <summary></summary>
    protected override string Operation 
    { 
      get { return "IsValid"; } 
    }

    /// <summary></summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Var_ValidChanged(object sender, System.EventArgs e)
    {
      this.Recalc ();
    }

    /// <summary></summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
      for (int i = 0; i < this.Operands.Count; i++)
      {
        Operand operand = this.Operands[i];
        if (operand.WithEvent)
          operand.Var.ValidChanged -= new System.EventHandler(this.Var_ValidChanged);
      }
      
      base.Dispose (disposing);
    }
  }

  /// <summary>
  /// Calculator function Calculate.
  /// </summary>
  public class CalcCalculate : BinaryFunctionCalc
  {
    /// <summary></summary>
    protected override string Operation 
    { 
      get { return "Calculate"; } 
    }
    /// <summary></summary>
    protected override Variant Calculate()
    {
      // Op1 is recalculated before it is read so the result is current. Only Op1 contributes to
      // the result.
      Op1.Recalc();
      return Op1.Value;
    }
    /// <summary></summary>
    protected override int MaxOperands { get { return -1; } } 
  }


  /// <summary>
  /// Calculator function IndexOf.
  /// </summary>
  public class CalcIndexOf : UnaryFunctionCalc
  {
    /// <summary></summary>
    /// <param name="action"></param>
    /// <param name="operand"></param>
    protected override void OnOperandsChanged(System.ComponentModel.CollectionChangeAction action, Operand operand)
    {
      base.OnOperandsChanged (action, operand);
      switch (action)
      {
        case System.ComponentModel.CollectionChangeAction.Add:
          // The operand is kept so that Dispose and Var_ParentChanged can later check WithEvent
          // and undo the subscriptions.
          this.operand = operand;
          if (operand.WithEvent) 
            operand.Var.ParentChanged += new EventHandler(Var_ParentChanged);
          // The position is read from the parent ComplexVar's member collection. Changes to that
          // collection can shift the operand, so they trigger Recalc.
          ComplexVar parent = this.Op.Parent as ComplexVar;
          if (parent != null)
          {
            this.parentVars = parent.Members;
            if (operand.WithEvent) 
              this.parentVars.Changed += new VarColEventHandler(this.vars_Changed);
          }
          break;
      
        case System.ComponentModel.CollectionChangeAction.Remove:
          // Undoes the Add subscriptions under the same WithEvent condition and forgets the parent
          // collection.
          if (operand.WithEvent) operand.Var.ParentChanged -= new EventHandler(Var_ParentChanged);
        
          if (this.parentVars != null)
          {
            if (operand.WithEvent) this.parentVars.Changed -= new VarColEventHandler(this.vars_Changed);
            this.parentVars = null;
          }
          this.operand = null;
          break;
      }
    }
    
    /// <summary></summary>
    /// <returns></returns>
    protected override Variant Calculate()
    {
      // Without a ComplexVar parent the result is -1. Otherwise it is the operand's position in
      // the parent's members, converted implicitly to a Variant.
      if (this.parentVars != null)
        return this.parentVars.IndexOf (this.Op);
      else
        return -1;
    }

    /// <summary></summary>
    protected override string Operation 
    { 
      get { return "IndexOf"; } 
    }

    /// <summary></summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void vars_Changed(object sender, VarColEventArgs e)
    {
      this.Recalc ();
    }

    /// <summary></summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Var_ParentChanged(object sender, EventArgs e)
    {
      // On a parent change, the old collection's handler is detached first, then the new parent's
      // collection is attached. Both branches recalculate, so the index follows the move and
      // becomes -1 when there is no ComplexVar parent.
      if (this.parentVars != null && operand != null && operand.WithEvent) 
        this.parentVars.Changed -= new VarColEventHandler(this.vars_Changed);

      ComplexVar parent = this.Op.Parent as ComplexVar;
      if (parent != null)
      {
        this.parentVars = parent.Members;
        if (this.Operands[0].WithEvent) 
          this.parentVars.Changed += new VarColEventHandler(this.vars_Changed);
        this.Recalc();
      }
      else
      {
        this.parentVars = null;
        this.Recalc();
      }
    }

    /// <summary></summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
      // Detaches the same handlers the Remove case would, when an operand is still held at
      // disposal.
      if (operand != null)
      {
        if (operand.WithEvent) operand.Var.ParentChanged -= new EventHandler(Var_ParentChanged);

        if (this.parentVars != null)
        {
          if (operand.WithEvent) this.parentVars.Changed -= new VarColEventHandler(this.vars_Changed);
          this.parentVars = null;
        }
        this.operand = null;
      }
      base.Dispose (disposing);
    }

    private Operand operand;

    /// <summary></summary>
    private VariableCollection parentVars;
  }


  /// <summary>
  /// Calculator function Pow.
  /// </summary>
  public class CalcPow : BinaryFunctionCalc
  {
    /// <summary></summary>
    protected override string Operation 
    { 
      get { return "Pow"; } 
    }
    /// <summary></summary>
    /// <returns></returns>
    protected override Variant Calculate()
    {
      // Both operands are read as doubles, so 2 and 10 give 1024.0; Variant.Factory.Create
      // receives Op1.Value together with that result.
      return Variant.Factory.Create(Op1.Value, Math.Pow(Op1.Value.DoubleValue, Op2.Value.DoubleValue));
    }
  }


  /// <summary>
  /// Calculator function TrimEnd.
  /// </summary>
  public class CalcTrimEnd : FunctionCalc
  {
    /// <summary></summary>
    /// <returns></returns>
    protected override Variant Calculate()
    {
      // With a second operand, every character of its string is trimmed from the end, so "abc x"
      // with " x" gives "abc". Without it, the text is cut at the first NUL character, so "ab\0cd"
      // gives "ab"; text without a NUL is returned whole.
      string res = Operands[0].Var.Value.StringValue;
      if (Operands.Count == 2)
        return new VariantString(res.TrimEnd(Operands[1].Var.Value.StringValue.ToCharArray()));
      else
      {
        int index = res.IndexOf('\0');
        if (index >= 0)
          res = res.Substring(0, index);
        return new VariantString(res);
      }
    }
    /// <summary></summary>
    protected override int RequiredOperands { get { return 1; } }
    /// <summary></summary>
    protected override int MaxOperands { get { return 2; } } 
    /// <summary></summary>
    protected override string Operation { get { return "TrimEnd"; } }
  }


  /// <summary>
  /// Calculator function PadRight.
  /// </summary>
  public class CalcPadRight : FunctionCalc
  {
    /// <summary></summary>
    /// <returns></returns>
    protected override Variant Calculate()
    {
      string s = Operands[0].Var.Value.StringValue;
      int len = Operands[1].Var.Value.IntValue;
      // A target length no longer than the string truncates, so "hello" with 3 gives "hel". A
      // longer target pads on the right with the character whose code is the third operand, or
      // with NUL when there is none, so "ab" with 4 and 32 gives "ab" plus two spaces. A negative
      // length makes Substring throw.
      if (len <= s.Length) 
        return new VariantString(s.Substring(0, len));
      else if (Operands.Count == 3)
        return new VariantString(s.PadRight(len, Convert.ToChar(Operands[2].Var.Value.IntValue)));
      else
        return new VariantString(s.PadRight(len, '\0'));
    }
    /// <summary></summary>
    protected override int RequiredOperands { get { return 2; } }
    /// <summary></summary>
    protected override int MaxOperands { get { return 3; } } 
    /// <summary></summary>
    protected override string Operation { get { return "PadRight"; } }
  }


  /// <summary>
  /// Calculator function GetTextValue.
  /// </summary>
  public class CalcGetTextValue : UnaryFunctionCalc
  {
    /// <summary></summary>
    /// <returns></returns>
    protected override Variant Calculate()
    {
      // For a CalcIndirect operand, its resolved source is used. A SimpleVar yields its TextValue;
      // any other variable falls back to the operand's value as a string.
      Variable op = Operands[0].Var;
      CalcIndirect ci = op as CalcIndirect;
      SimpleVar sv = (ci != null ? ci.SourceVar : op) as SimpleVar;

      return new VariantString(sv != null ? sv.TextValue : op.Value.StringValue);
    }

    /// <summary></summary>
    protected override string Operation 
    { 
      get { return "GetTextValue"; } 
    }
  }
}
