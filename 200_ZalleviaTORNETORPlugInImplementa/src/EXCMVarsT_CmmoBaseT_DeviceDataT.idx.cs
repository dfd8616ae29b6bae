/*
 * Extends the nested partial DeviceDataT with copy constructors that let the base copy from a
 * source and then call SetFields, plus a DoInit override that only forwards to the base.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.Excm {
    public partial class EXCMVarsT {
        public new partial class CmmoBaseT {
            public new partial class DeviceDataT {
                public DeviceDataT(CmmoBaseT.DeviceDataT source) : base(source) {
                    SetFields();
                }
                /// <summary>
                /// Both flags pass unchanged to the base constructor, and SetFields runs only after
                /// it returns.
                /// </summary>
                protected DeviceDataT(CmmoBaseT.DeviceDataT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) {
                    SetFields();
                }
            /// <summary>
            /// Adds nothing yet; the calculator factory goes straight to the base.
            /// </summary>
            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
            }
        }
    }
}
}
