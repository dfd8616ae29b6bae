// The plug-ins' variable sets override these hooks to keep typed fields of their top-level variables.
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInBase.Drives
{
    public partial class DrivesVarsT
    {
        /// <summary>A variable was added at the top level of the set.</summary>
        protected virtual void OnVariableAdded(Variable var, int index)
        {
        }

        /// <summary>A variable was removed from the top level of the set.</summary>
        protected virtual void OnVariableRemoved(Variable var, int index)
        {
        }

        protected override void OnInsertComplete(int index, object value)
        {
            base.OnInsertComplete(index, value);
            OnVariableAdded((Variable)value, index);
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            base.OnRemoveComplete(index, value);
            OnVariableRemoved((Variable)value, index);
        }
    }
}
