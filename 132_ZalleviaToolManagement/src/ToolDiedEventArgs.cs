using System;
using Zallevia.Tool.Contract;

namespace Zallevia.ToolManagement
{
    /// <summary>
    /// Represents the arguments of the <see cref="ToolHelper.ToolDied"/> event.
    /// </summary>
    public class ToolDiedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the token of the tool that has died.
        /// </summary>
        public IToolToken Token { get; }

        /// <summary>
        /// Gets the remaining instances of the tool that has died.
        /// </summary>
        public ITool[] Instances { get; }

        /// <summary>
        /// Creates a new instance of a <see cref="ToolDiedEventArgs"/> object with the given token and instances.
        /// </summary>
        /// <param name="token">The token of the tool that has died.</param>
        /// <param name="instances">Survived instances of the tool that has died.</param>
        public ToolDiedEventArgs(IToolToken token, ITool[] instances)
        {
            // Holds the token of the tool that died, so handlers can tell which tool it was.
            Token = token;

            // The array is stored as passed, without a copy.
            Instances = instances;
        }
    }
}
