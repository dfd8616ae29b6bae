/*
 * Describes a change to a variable collection: the variable involved, the kind of action, an
 * optional inner event args and a position index. Every shorter constructor chains to the
 * four-argument one and fills in Actions.Unknown, EventArgs.Empty or -1 for whatever it leaves
 * out. The properties are read-only, so an instance keeps the values it was built with.
 */
using System;

namespace Zallevia.EditorSDK.Data
{
    /// <summary>
    /// Class for VarCol Add/Remove event args
    /// </summary>
    public class VarColEventArgs : EventArgs
    {
        public enum Actions
        {
            Unknown = 0,
            Add,
            Remove,
            Clear,
            Refresh
        }

        private Variable var;
        private EventArgs innerEventArgs;
        private Actions action;
        /// <summary>
        /// Position of the variable in the collection, or -1 when the caller gave none.
        /// </summary>
        private int index;

        public VarColEventArgs(Variable var) : this(var, Actions.Unknown, EventArgs.Empty, - 1)
		{ }
        public VarColEventArgs(Variable var, EventArgs innerEventArgs) : this(var, Actions.Unknown, innerEventArgs, -1)
        { }
        public VarColEventArgs(Variable var, Actions action) : this(var, action, EventArgs.Empty, -1)
		{ }
        public VarColEventArgs(Variable var, Actions action, int index) : this(var, action, EventArgs.Empty, index)
		{ }
        public VarColEventArgs(Variable var, Actions action, EventArgs innerEventArgs) : this(var, action, innerEventArgs, -1)
		{ }
        public VarColEventArgs(Variable var, Actions action, EventArgs innerEventArgs, int index)
        {
            this.var = var;
            this.action = action;
            this.innerEventArgs = innerEventArgs;
            this.index = index;
        }

        public Variable Var { get { return var; } }
        public EventArgs InnerEventArgs { get { return innerEventArgs; } }

        public Actions Action { get { return action; } }

        public int Index { get { return index; } }
    }
}
