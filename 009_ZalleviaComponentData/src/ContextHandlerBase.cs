/*
 * Base for context handlers that holds a label, which starts empty, and an enabled flag, which
 * starts true. The asynchronous action runs the overridable ExecuteContextAction in a thread-pool
 * task and does nothing unless that method is overridden.
 */
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract;

namespace Zallevia.ComponentData
{
    /// <inheritdoc />
    public abstract class ContextHandlerBase : IContextHandler
    {
        #region Implementation of IContextHandler

        private LocalizedString _label = LocalizedString.Empty;

        /// <inheritdoc />
        public LocalizedString Label
        {
            get => _label;
            set => _label = value;
        }

        /// <inheritdoc />
        public Task ContextActionAsync()
        {
            // An exception thrown by the override surfaces through the returned task, not at the
            // call.
            return Task.Run(() => { ExecuteContextAction(); });
        }

        /// <summary>
        /// Executes the custom action.
        /// </summary>
        protected virtual void ExecuteContextAction()
        {
        }

        #endregion


        private bool _isEnabled = true;

        /// <inheritdoc />
        public bool IsEnabled
        {
            get => _isEnabled;
            set => _isEnabled = value;
        }
    }
}
