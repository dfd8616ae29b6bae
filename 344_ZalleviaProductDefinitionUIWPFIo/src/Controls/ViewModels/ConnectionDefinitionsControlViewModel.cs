using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ConnectionDefinition;
using Zallevia.ProductDefinition.UI.WPF.IoddHandling.Wrappers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Zallevia.ProductDefinition.UI.WPF.IoddHandling.Controls.ViewModels
{
    /// <summary>
    /// Class for view model of connection definitions control.
    /// </summary>
    public class ConnectionDefinitionsControlViewModel : ViewModelBase
    {
        #region Private Fields

        private ConnectionDefinitionWrapper _selectedConnectionDefinition;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the connections.
        /// </summary>
        /// <value>
        /// The connections.
        /// </value>
        public ObservableCollection<ConnectionDefinitionWrapper> Connections { get; }

        /// <summary>
        /// Gets or sets the selected connection.
        /// </summary>
        /// <value>
        /// The selected connection.
        /// </value>
        public ConnectionDefinitionWrapper SelectedConnectionDefinition
        {
            get
            {
                return this._selectedConnectionDefinition;
            }

            set
            {
                // Skipping an equal value avoids raising PropertyChanged when a binding writes
                // back the current selection; object.Equals also treats null and null as equal.
                if (object.Equals(this._selectedConnectionDefinition, value))
                {
                    return;
                }

                this._selectedConnectionDefinition = value;
                this.OnPropertyChanged();
            }
        }
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionDefinitionsControlViewModel"/> class.
        /// </summary>
        /// <param name="connectionsDefinitions">The connection definitions.</param>
        /// <param name="highestPriorityId">The identifier of the connection definition having the highest priority.</param>
        /// <exception cref="System.ArgumentNullException">connectionsDefinitions.</exception>
        public ConnectionDefinitionsControlViewModel(IEnumerable<ConnectionDefinition> connectionsDefinitions, Guid? highestPriorityId)
        {
            // The null check must come before the Select call, which would otherwise fail while
            // building the collection.
            if (connectionsDefinitions == null)
            {
                throw new ArgumentNullException(nameof(connectionsDefinitions));
            }

            // The input is enumerated once, here, so later changes to the source sequence are not
            // reflected in Connections. Each wrapper receives the same highestPriorityId, so a
            // null id is passed to every entry unchanged.
            this.Connections = new ObservableCollection<ConnectionDefinitionWrapper>(connectionsDefinitions.Select(x => new ConnectionDefinitionWrapper(highestPriorityId, x)));
            // Selects the first wrapper by default; on an empty input this stays null and, since
            // the backing field is already null, the setter returns early and raises no change
            // notification.
            this.SelectedConnectionDefinition = this.Connections.FirstOrDefault();
        }
    }
}
