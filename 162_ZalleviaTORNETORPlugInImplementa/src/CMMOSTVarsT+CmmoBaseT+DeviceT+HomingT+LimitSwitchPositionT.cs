/*
 * Wraps two unsigned-integer members, Negative and Positive, as one complex variable nested under
 * homing, and exposes them through ILimitSwitchPositionT. Both constructors copy from an existing
 * instance and then bind the typed fields by looking the members up by name.
 */
using Zallevia.EditorSDK.Data;



namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt {
	public partial class CMMOSTVarsT {
    partial class CmmoBaseT {
      partial class DeviceT {
        partial class HomingT {
          public partial class LimitSwitchPositionT : GenBaseComplexVar, ILimitSwitchPositionT {
            #region Constructors
            /// <summary>
            /// Copy constructor: base(source) must leave Members holding entries named Negative and
            /// Positive, because SetFields reads them right after.
            /// </summary>
            public LimitSwitchPositionT(LimitSwitchPositionT source) : base(source) {
              this.SetFields();
            }
            protected LimitSwitchPositionT(LimitSwitchPositionT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) {
              this.SetFields();
            }
            #endregion
            #region Public Methods
            #endregion
            #region Protected Methods
            protected override void DoInit(CalculatorFactory calcFactory) {
              base.DoInit(calcFactory);
            }
            #endregion
            #region Private methods
            /// <summary>
            /// Rebinds the cached fields from Members; an entry under either name that is not a
            /// UIntVar makes its cast throw InvalidCastException.
            /// </summary>
            private void SetFields() {
              this.negative = (UIntVar)this.Members["Negative"];
              this.positive = (UIntVar)this.Members["Positive"];
            }
            #endregion
            #region ILimitSwitchPositionT Members
            UIntVar ILimitSwitchPositionT.Negative {
              get {
                return this.negative;
              }
            }
            UIntVar ILimitSwitchPositionT.Positive {
              get {
                return this.positive;
              }
            }
            #endregion
            /// <summary>
            /// Lets a caller holding only the interface get back the concrete object, which is this
            /// same instance.
            /// </summary>
            LimitSwitchPositionT ILimitSwitchPositionT.GetVar() {
              return this;
            }
          }
					public partial interface ILimitSwitchPositionT {
						UIntVar Negative { get; }
						UIntVar Positive { get; }

				LimitSwitchPositionT GetVar();
					}
        }
      }
    }
  }
}
