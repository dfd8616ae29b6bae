/*
 * Carries an element's new dirty state to IsDirtyChanged handlers.
 */
using System;

namespace Zallevia.ProjectModel.Core
{
    public class IsDirtyChangedEventArgs : EventArgs
    {
        public IsDirtyChangedEventArgs(bool isDirty)
        {
            IsDirty = isDirty;
        }

        public bool IsDirty { get; }
    }
}
