using System;
using System.ComponentModel;
using Zallevia.Common.Contract;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// The CDS editor.
    /// </summary>
    public interface ICdsEditor : IBaseObject, INotifyPropertyChanged
    {
        /// <summary>
        /// Gets the unique identifier of the editor object.
        /// </summary>
        Guid ObjectGuid { get; }

        /// <summary>
        /// Gets the handle of the related project.
        /// </summary>
        int ProjectHandle { get; }

        /// <summary>
        /// Reload editors model content.
        /// </summary>
        void Reload();

        /// <summary>
        /// Saves the editor model to the underlying project object that is opened in this editor.
        /// </summary>
        /// <param name="commit">If false, the project object is in modification state afterwards.</param>
        void Save(bool commit);
    }
}
