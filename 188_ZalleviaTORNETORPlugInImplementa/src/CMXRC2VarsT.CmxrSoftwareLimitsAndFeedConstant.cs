/*
 * Builds a typed tree of editor variables for the handling section. Under SoftwareLimitsT, each
 * group holds three doubles named Value, Min and Max. Under FeedConstantT, one group holds six
 * named children. Each group's name-and-factory constructor creates its children, registers them
 * with Add under fixed names, flags them with DefaultSaveData and then sets Fixed. Copy
 * constructors let the base class copy the children, then call SetFields to look each child up
 * again in Members by the same name. The limit groups' DoInit attaches validators keeping Value
 * between the Min and Max found at the group's path.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;


namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
  public partial class CMXRC2VarsT : DrivesVarsT, ICMXRC2VarsT
  {
    public partial class CmxrT : GenBaseComplexVar, ICmxrT
    {
      public partial class HandlingT : GenBaseComplexVar, CmxrT.IHandlingT
      {
        public partial class SoftwareLimitsT : GenBaseComplexVar, HandlingT.ISoftwareLimitsT
        {
          /// <summary>
          /// Read-only view of one Value/Min/Max group; GetVar hands back the concrete X1T so a
          /// caller holding only the interface can reach the class itself.
          /// </summary>
          public interface IX1T
          {
              DoubleVar Value{get;}
              DoubleVar Min{get;}
              DoubleVar Max{get;}
                X1T GetVar();
          }

          /// <summary>
          /// One limit group: Value is the setting, and Min and Max are the bounds the validators
          /// in DoInit hold it to.
          /// </summary>
          public class X1T : GenBaseComplexVar, IX1T
          {
            /// <summary>
            /// Typed handles to the three children; they must point at the same objects that
            /// Members holds under "Value", "Min" and "Max", and every constructor must set them or
            /// the interface getters return null.
            /// </summary>
            DoubleVar value;
            DoubleVar min;
            DoubleVar max;
            /// <summary>
            /// varFactory is accepted but not used here; the children are plain DoubleVar instances
            /// built directly.
            /// </summary>
            public X1T(string name, VariantFactory varFactory)
              : base(name) 
            {
                base.DefaultSaveData = true;
                

                // The strings given to DoubleVar are the keys SetFields later reads from Members
                // and the last segment of the validator paths, so renaming one here means changing
                // SetFields and DoInit too.
                Add(value = new DoubleVar("Value"));
                Add(min = new DoubleVar("Min"));
                Add(max = new DoubleVar("Max"));

                max.DefaultSaveData = true;
                min.DefaultSaveData = true;
                value.DefaultSaveData = true;

                // Fixed is set only after all three children have been added.
                Fixed = true;
            }

            /// <summary>
            /// A new object's typed fields start null, and the base constructor fills only Members,
            /// so SetFields rebinds them to this copy's own children instead of leaving them unset.
            /// </summary>
            public X1T(X1T source)
              : base(source)
            {
              SetFields();
            }

            /// <summary>
            /// Same rebinding as the public copy constructor; beginInit and excludeExpressions are
            /// passed straight to the base class without being read here.
            /// </summary>
            protected X1T(X1T source, bool beginInit, bool excludeExpressions)
              : base(source, beginInit, excludeExpressions)
            {
              SetFields();
            }
            /// <summary>
            /// Runs the base initialisation first and then adds the range checks on Value; Min and
            /// Max get no validators, so nothing in this class stops Min from exceeding Max.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory) {
                base.DoInit(calcFactory);

                // The bounds are named by the absolute path in the expression text, not through
                // the min and max fields. Example: with Min -100 and Max 500, a Value of 600
                // passes this check and fails the next one, while 0 passes both.
                value.AddValidator(new Validator("({this} >= {Cmxr.Handling.SoftwareLimits.X1.Min})", "ValidationMessage_IncorrectValue", null, true, calcFactory));
                // Both validators share the same message key, so a failing Value reports the same
                // message whichever bound it crosses.
                value.AddValidator(new Validator("({this} <= {Cmxr.Handling.SoftwareLimits.X1.Max})", "ValidationMessage_IncorrectValue", null, true, calcFactory));

            }
            /// <summary>
            /// Each cast assumes the child stored under that key is a DoubleVar; a child of another
            /// type there throws InvalidCastException during copying.
            /// </summary>
            private void SetFields() {
                value = (DoubleVar)Members["Value"];
                min = (DoubleVar)Members["Min"];
                max = (DoubleVar)Members["Max"];

            }

            #region IX1T 메소드
            /// <summary>
            /// Explicit interface members, so these children are reachable only through an IX1T
            /// reference, not through a variable typed as X1T.
            /// </summary>
            DoubleVar IX1T.Value{
                get {
                    return value;
                }
            }
            DoubleVar IX1T.Min {
                get {
                    return min;
                }
            }
            DoubleVar IX1T.Max {
                get {
                    return max;
                }
            }
            /// <summary>
            /// Returns the same instance, not a copy, so changes made through it affect this group.
            /// </summary>
            X1T IX1T.GetVar()
            {
                return this;
            }
            #endregion


          }

          public interface IXmaxT
          {
              DoubleVar Value{get;}
              DoubleVar Min{get;}
              DoubleVar Max{get;}
                XmaxT GetVar();
          }
          /// <summary>
          /// Same layout, save flags and copy rules as X1T; only the validator paths differ.
          /// </summary>
          public class XmaxT : GenBaseComplexVar, IXmaxT
          {
            DoubleVar value;
            DoubleVar min;
            DoubleVar max;
            public XmaxT(string name, VariantFactory varFactory)
              : base(name) {
              DefaultSaveData = true;


              Add(value = new DoubleVar("Value"));
              Add(min = new DoubleVar("Min"));
              Add(max = new DoubleVar("Max"));

              max.DefaultSaveData = true;
              min.DefaultSaveData = true;
              value.DefaultSaveData = true;

              Fixed = true;
            }

            public XmaxT(XmaxT source)
              : base(source) {
              SetFields();
            }

            protected XmaxT(XmaxT source, bool beginInit, bool excludeExpressions)
              : base(source, beginInit, excludeExpressions) {
              SetFields();
            }
            protected override void DoInit(CalculatorFactory calcFactory) {
              base.DoInit(calcFactory);

              // The path names Xmax. A group copied from this one for another axis must change
              // both expression paths, or its Value would be checked against Xmax's bounds.
              value.AddValidator(new Validator("({this} >= {Cmxr.Handling.SoftwareLimits.Xmax.Min})", "ValidationMessage_IncorrectValue", null, true, calcFactory));
              value.AddValidator(new Validator("({this} <= {Cmxr.Handling.SoftwareLimits.Xmax.Max})", "ValidationMessage_IncorrectValue", null, true, calcFactory));

            }
            private void SetFields() {
              value = (DoubleVar)Members["Value"];
              min = (DoubleVar)Members["Min"];
              max = (DoubleVar)Members["Max"];

            }

            #region IXmaxT 메소드
            DoubleVar IXmaxT.Value {
              get {
                return value;
              }
            }
            DoubleVar IXmaxT.Min {
              get {
                return min;
              }
            }
            DoubleVar IXmaxT.Max {
              get {
                return max;
              }
            }
            XmaxT IXmaxT.GetVar() {
              return this;
            }
            #endregion


          }

          /// <summary>
          /// Interface for the Y1 group, with the same Value/Min/Max shape and a GetVar that
          /// returns the Y1T instance.
          /// </summary>
          public interface IY1T
          {
              DoubleVar Value{get;}
              DoubleVar Min{get;}
              DoubleVar Max{get;}
                Y1T GetVar();
          }
          public partial class Y1T : GenBaseComplexVar, IY1T
          {
            /// <summary>
            /// Same two range checks as the other groups, bound to the Min and Max under the Y1
            /// path; the value, min and max fields it uses are the ones SetFields below assigns.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory) {
                base.DoInit(calcFactory);

                value.AddValidator(new Validator("({this} >= {Cmxr.Handling.SoftwareLimits.Y1.Min})", "ValidationMessage_IncorrectValue", null, true, calcFactory));
                value.AddValidator(new Validator("({this} <= {Cmxr.Handling.SoftwareLimits.Y1.Max})", "ValidationMessage_IncorrectValue", null, true, calcFactory));

            }
            /// <summary>
            /// Keys match those used by the other limit groups, so a Y1T copy must contain children
            /// under exactly these names.
            /// </summary>
            private void SetFields() {
                value = (DoubleVar)Members["Value"];
                min = (DoubleVar)Members["Min"];
                max = (DoubleVar)Members["Max"];

            }

            #region IY1T 메소드
            DoubleVar IY1T.Value {
              get {
                return value;
              }
            }
            DoubleVar IY1T.Min {
              get {
                return min;
              }
            }
            DoubleVar IY1T.Max {
              get {
                return max;
              }
            }
            Y1T IY1T.GetVar() {
              return this;
            }
            #endregion


          }

          /// <summary>
          /// Interface for a Ymax group with the same Value/Min/Max shape and a GetVar that returns
          /// YmaxT.
          /// </summary>
          public interface IYmaxT
          {
              DoubleVar Value{get;}
              DoubleVar Min{get;}
              DoubleVar Max{get;}
                YmaxT GetVar();
          }

          public interface IZ1T
          {
              DoubleVar Value{get;}
              DoubleVar Min{get;}
              DoubleVar Max{get;}
                Z1T GetVar();
          }
          /// <summary>
          /// Same layout and rules as X1T, with validator paths under Z1.
          /// </summary>
          public class Z1T : GenBaseComplexVar, IZ1T
          {
            DoubleVar value;
            DoubleVar min;
            DoubleVar max;

            /// <summary>
            /// varFactory is unused here as in the other limit groups.
            /// </summary>
            public Z1T(string name, VariantFactory varFactory)
              : base(name) {
              DefaultSaveData = true;

              Add(value = new DoubleVar("Value"));
              Add(min = new DoubleVar("Min"));
              Add(max = new DoubleVar("Max"));

              max.DefaultSaveData = true;
              min.DefaultSaveData = true;
              value.DefaultSaveData = true;

              Fixed = true;
            }

            public Z1T(Z1T source)
              : base(source) {
              SetFields();
            }

            protected Z1T(Z1T source, bool beginInit, bool excludeExpressions)
              : base(source, beginInit, excludeExpressions) {
              SetFields();
            }
            protected override void DoInit(CalculatorFactory calcFactory) {
              base.DoInit(calcFactory);

              // Example: with Min 0 and Max 300, a Value of -5 fails this check, while 300 passes
              // both because the comparisons include the bounds.
              value.AddValidator(new Validator("({this} >= {Cmxr.Handling.SoftwareLimits.Z1.Min})", "ValidationMessage_IncorrectValue", null, true, calcFactory));
              value.AddValidator(new Validator("({this} <= {Cmxr.Handling.SoftwareLimits.Z1.Max})", "ValidationMessage_IncorrectValue", null, true, calcFactory));

            }
            private void SetFields() {
              value = (DoubleVar)Members["Value"];
              min = (DoubleVar)Members["Min"];
              max = (DoubleVar)Members["Max"];

            }

            #region IZ1T 메소드
            DoubleVar IZ1T.Value {
              get {
                return value;
              }
            }
            DoubleVar IZ1T.Min {
              get {
                return min;
              }
            }
            DoubleVar IZ1T.Max {
              get {
                return max;
              }
            }
            Z1T IZ1T.GetVar() {
              return this;
            }
            #endregion


          }

          public interface IaT
          {
              DoubleVar Value{get;}
              DoubleVar Min{get;}
              DoubleVar Max{get;}
                aT GetVar();
          }
          /// <summary>
          /// Group named a, built the same way as X1T.
          /// </summary>
          public class aT : GenBaseComplexVar, IaT
          {
            DoubleVar value;
            DoubleVar min;
            DoubleVar max;
            public aT(string name, VariantFactory varFactory)
              : base(name) {
              DefaultSaveData = true;


              Add(value = new DoubleVar("Value"));
              Add(min = new DoubleVar("Min"));
              Add(max = new DoubleVar("Max"));

              max.DefaultSaveData = true;
              min.DefaultSaveData = true;
              value.DefaultSaveData = true;

              Fixed = true;
            }

            public aT(aT source)
              : base(source) {
              SetFields();
            }

            protected aT(aT source, bool beginInit, bool excludeExpressions)
              : base(source, beginInit, excludeExpressions) {
              SetFields();
            }
            protected override void DoInit(CalculatorFactory calcFactory) {
              base.DoInit(calcFactory);

              // The path segment is "a", the same name this group is added under, so the Min and
              // Max found here are this group's own children.
              value.AddValidator(new Validator("({this} >= {Cmxr.Handling.SoftwareLimits.a.Min})", "ValidationMessage_IncorrectValue", null, true, calcFactory));
              value.AddValidator(new Validator("({this} <= {Cmxr.Handling.SoftwareLimits.a.Max})", "ValidationMessage_IncorrectValue", null, true, calcFactory));

            }
            private void SetFields() {
              value = (DoubleVar)Members["Value"];
              min = (DoubleVar)Members["Min"];
              max = (DoubleVar)Members["Max"];

            }

            #region IaT 메소드
            DoubleVar IaT.Value {
              get {
                return value;
              }
            }
            DoubleVar IaT.Min {
              get {
                return min;
              }
            }
            DoubleVar IaT.Max {
              get {
                return max;
              }
            }
            aT IaT.GetVar() {
              return this;
            }
            #endregion


          }

          /// <summary>
          /// Interface for a b group with the same Value/Min/Max shape and a GetVar that returns
          /// bT.
          /// </summary>
          public interface IbT
          {
              DoubleVar Value{get;}
              DoubleVar Min{get;}
              DoubleVar Max{get;}
                bT GetVar();
          }
        }
        public partial class FeedConstantT : GenBaseComplexVar, IFeedConstantT
        {
          /// <summary>
          /// Fields for FeedConstantT's six children; each is set by the constructor or, for
          /// copies, by SetFields from the key it was added under.
          /// </summary>
          private x1T _x1;
          private LengthOfGaugeT lengthOfGauge;
          private Axis1ActualPositionT axis1ActualPosition;
          private Axis2ActualPositionT axis2ActualPosition;
          private fc1oldT _fc1old;
          private fc2oldT _fc2old;



          /// <summary>
          /// Unlike the limit groups, this constructor forwards varFactory to each child's
          /// constructor.
          /// </summary>
          public FeedConstantT(string name, VariantFactory varFactory)
            : base(name)
          {
            DefaultSaveData = true;

            // The names given here are the Members keys that SetFields reads back; the fields for
            // x1, fc1old and fc2old carry a leading underscore but their keys do not.
            Add(_x1 = new x1T("x1", varFactory));
            Add(lengthOfGauge = new LengthOfGaugeT("LengthOfGauge", varFactory));
            Add(axis1ActualPosition = new Axis1ActualPositionT("Axis1ActualPosition", varFactory));
            Add(axis2ActualPosition = new Axis2ActualPositionT("Axis2ActualPosition", varFactory));
            Add(_fc1old = new fc1oldT("fc1old", varFactory));
            Add(_fc2old = new fc2oldT("fc2old", varFactory));

            // Fixed is set only after all six children have been added.
            Fixed = true;
          }

          /// <summary>
          /// Rebinds the six typed fields to the copied children, as the limit groups do; without
          /// SetFields every interface getter would return null.
          /// </summary>
          public FeedConstantT(FeedConstantT source)
            : base(source)
          {
            SetFields();
          }

          protected FeedConstantT(FeedConstantT source, bool beginInit, bool excludeExpressions)
            : base(source, beginInit, excludeExpressions)
          {
            SetFields();
          }

          /// <summary>
          /// Keys here must equal the names given in the constructor, and each cast must match the
          /// child's type, or copying throws.
          /// </summary>
          private void SetFields()
          {
            _x1 = (x1T)Members["x1"];
            lengthOfGauge = (LengthOfGaugeT)Members["LengthOfGauge"];
            axis1ActualPosition = (Axis1ActualPositionT)Members["Axis1ActualPosition"];
            axis2ActualPosition = (Axis2ActualPositionT)Members["Axis2ActualPosition"];
            _fc1old = (fc1oldT)Members["fc1old"];
            _fc2old = (fc2oldT)Members["fc2old"];
          }



          #region IFeedConstantT 메소드
          /// <summary>
          /// Explicit interface members as in the limit groups; each getter returns the field bound
          /// to the child of that name.
          /// </summary>
          Ix1T IFeedConstantT.x1 {
            get {
              return _x1;
            }
          }
          ILengthOfGaugeT IFeedConstantT.LengthOfGauge {
            get {
              return lengthOfGauge;
            }
          }
          IAxis1ActualPositionT IFeedConstantT.Axis1ActualPosition {
            get {
              return axis1ActualPosition;
            }
          }
          IAxis2ActualPositionT IFeedConstantT.Axis2ActualPosition {
            get {
              return axis2ActualPosition;
            }
          }
          Ifc1oldT IFeedConstantT.fc1old {
            get {
              return _fc1old;
            }
          }
          Ifc2oldT IFeedConstantT.fc2old {
            get {
              return _fc2old;
            }
          }

          /// <summary>
          /// Returns this same instance, so edits made through it change this group.
          /// </summary>
          FeedConstantT IFeedConstantT.GetVar()
          {
            return this;
          }
          #endregion


          #region Nested Types

          /// <summary>
          /// Holds a single Value with no Min, no Max and no validators.
          /// </summary>
          public class Axis2ActualPositionT : GenBaseComplexVar, IAxis2ActualPositionT
          {
            private DoubleVar value;

            /// <summary>
            /// Builds its one child directly; varFactory is not used here.
            /// </summary>
            public Axis2ActualPositionT(string name, VariantFactory varFactory)
              : base(name)
            {
              DefaultSaveData = true;

              Add(value = new DoubleVar("Value"));

              value.DefaultSaveData = true;

              Fixed = true;
            }

            /// <summary>
            /// Rebinds value through SetFields after the base copy, so the getter returns the
            /// copy's own child.
            /// </summary>
            public Axis2ActualPositionT(Axis2ActualPositionT source)
              : base(source)
            {
              SetFields();
            }

            protected Axis2ActualPositionT(Axis2ActualPositionT source, bool beginInit, bool excludeExpressions)
              : base(source, beginInit, excludeExpressions)
            {
              SetFields();
            }

            /// <summary>
            /// Overrides DoInit only to call the base, so Value gets no range check here.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
              base.DoInit(calcFactory);
            }

            /// <summary>
            /// The key "Value" must match the name given in the constructor.
            /// </summary>
            private void SetFields()
            {
              value = (DoubleVar)Members["Value"];
            }



            #region IAxis2ActualPositionT 메소드
            DoubleVar IAxis2ActualPositionT.Value {
              get {
                return value;
              }
            }

            Axis2ActualPositionT IAxis2ActualPositionT.GetVar()
            {
              return this;
            }
            #endregion


          }

          /// <summary>
          /// Same shape and rules as Axis2ActualPositionT: one Value, no range check.
          /// </summary>
          public class Axis1ActualPositionT : GenBaseComplexVar, IAxis1ActualPositionT
          {
            private DoubleVar value;

            public Axis1ActualPositionT(string name, VariantFactory varFactory)
              : base(name)
            {
              DefaultSaveData = true;

              Add(value = new DoubleVar("Value"));

              value.DefaultSaveData = true;

              Fixed = true;
            }

            public Axis1ActualPositionT(Axis1ActualPositionT source)
              : base(source)
            {
              SetFields();
            }

            protected Axis1ActualPositionT(Axis1ActualPositionT source, bool beginInit, bool excludeExpressions)
              : base(source, beginInit, excludeExpressions)
            {
              SetFields();
            }

            /// <summary>
            /// Only the base initialisation runs; no validators are added.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
              base.DoInit(calcFactory);
            }

            private void SetFields()
            {
              value = (DoubleVar)Members["Value"];
            }



            #region IAxis1ActualPositionT 메소드
            DoubleVar IAxis1ActualPositionT.Value {
              get {
                return value;
              }
            }

            Axis1ActualPositionT IAxis1ActualPositionT.GetVar()
            {
              return this;
            }
            #endregion


          }

          public partial class LengthOfGaugeT : GenBaseComplexVar, ILengthOfGaugeT
          {
            /// <summary>
            /// LengthOfGaugeT has only Value and Min, and nothing in this class adds a validator
            /// comparing them.
            /// </summary>
            private DoubleVar value;
            private DoubleVar min;

            public LengthOfGaugeT(string name, VariantFactory varFactory)
              : base(name)
            {
              DefaultSaveData = true;

              Add(value = new DoubleVar("Value"));
              // Min is added under the key "Min", the same key the limit groups use.
              Add(min = new DoubleVar("Min"));

              min.DefaultSaveData = true;
              value.DefaultSaveData = true;

              Fixed = true;
            }

            /// <summary>
            /// Like the other groups, relies on SetFields to rebind value and min to the copied
            /// children.
            /// </summary>
            public LengthOfGaugeT(LengthOfGaugeT source)
              : base(source)
            {
              SetFields();
            }
          }

          #endregion
        }
      }
    }
  }
}
