using System;
using System.Diagnostics.CodeAnalysis;
using Zallevia.ToolSuite.Graph;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolToTool.Contract;

namespace Zallevia.ToolSuite.Core.Data
{
    /// <summary>
    ///     A connection between two connectors.
    /// </summary>
    public class Connection : Edge<Component>, IToolConnection
    {
        /// <summary>
        ///     The parameter set.
        /// </summary>
        private ParameterSet _parameterSet;

        /// <summary>
        ///     The source tool tip.
        /// </summary>
        private string _sourceToolTip;

        /// <summary>
        ///     The target tool tip.
        /// </summary>
        private string _targetToolTip;

        /// <summary>
        ///     Initializes a new instance of the <see cref="Connection" /> class.
        /// </summary>
        /// <param name="sourceConnector">The source connector.</param>
        /// <param name="targetConnector">The target connector.</param>
        public Connection(Connector sourceConnector, Connector targetConnector)
            : this(Guid.NewGuid(), sourceConnector, targetConnector)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="Connection" /> class.
        /// </summary>
        /// <param name="connectionGuid">The connection guid.</param>
        /// <param name="sourceConnector">The source connector.</param>
        /// <param name="targetConnector">The target connector.</param>
        public Connection(Guid connectionGuid, Connector sourceConnector, Connector targetConnector)
            : base(sourceConnector.Component, targetConnector.Component)
        {
            // The id is kept as given so a connection read back from a project keeps its identity;
            // only the two-argument constructor makes a fresh one.
            this.ConnectionGuid = connectionGuid;
            this.SourceConnector = sourceConnector;
            this.TargetConnector = targetConnector;
        }

        /// <summary>
        ///     Destroys the connection.
        /// </summary>
        /// <remarks>Removes references to other objects, releasing memory.</remarks>
        public void DestroyConnection()
        {
            // The parameter set is destroyed before the reference is dropped, so its collection
            // unhooks and clears its parameters first. Reading ParameterSet here creates an empty
            // set if none existed yet, which is then destroyed at once.
            ParameterSet.DestroyParameterSet();
            ParameterSet = null;
            // After this the connection holds no connectors, so IsEquivalentTo and the
            // IToolConnection connector getters must not be used on a destroyed connection.
            SourceConnector = null;
            TargetConnector = null;
        }

        /// <summary>
        ///     Gets the connection guid.
        /// </summary>
        /// <value>The guid.</value>
        public Guid ConnectionGuid { get; }

        #region IEnumerableNodeEdge Members

        /// <summary>
        ///     Gets the guid.
        /// </summary>
        /// <value>
        ///     The guid.
        /// </value>
        public Guid Id
        {
            get
            {
                return this.ConnectionGuid;
            }
        }

        #endregion

        /// <summary>
        ///     Gets or sets a tool tip for the source.
        /// </summary>
        /// <value>
        ///     The tool tip.
        /// </value>
        public string SourceToolTip
        {
            get
            {
                return _sourceToolTip;
            }

            set
            {
                if (value == _sourceToolTip)
                {
                    return;
                }

                _sourceToolTip = value;
                RaisePropertyChanged("SourceToolTip");
            }
        }

        /// <summary>
        ///     Gets or sets a value indicating whether the connector is virgin. Virgin connections connect two tools the
        ///     first time. They are converted into regular connections ones the tools respond to them by providing connectors
        ///     for the next connection.
        /// </summary>
        public bool Virgin
        {
            get
            {
                // Virgin lives in the edge's metadata, not in a field, so it is stored wherever
                // that metadata is stored; a missing entry reads as false.
                return MetaData.GetValueOrDefault<bool>("Virgin");
            }

            set
            {
                // Comparing with the getter stops a metadata write and a change notification when
                // the value is the same.
                if ((value == Virgin))
                {
                    return;
                }

                // The trailing true is passed straight to MetaData.SetValue along with the value
                // and the key.
                MetaData.SetValue(value, "Virgin", true);
                RaisePropertyChanged("Virgin");
            }
        }

        /// <summary>
        ///     Gets or sets a value indicating whether the <see cref="SourceToolTip" /> should be stored in the project file.
        /// </summary>
        /// <value><c>true</c> if the <see cref="SourceToolTip" /> should be persisted; otherwise, <c>false</c>.</value>
        internal bool PersistSourceToolTip { get; set; }

        /// <summary>
        ///     Gets or sets the target tool tip.
        /// </summary>
        /// <value>
        ///     The tool tip.
        /// </value>
        public string TargetToolTip
        {
            get
            {
                return _targetToolTip;
            }

            set
            {
                if (value == _targetToolTip)
                {
                    return;
                }

                _targetToolTip = value;
                RaisePropertyChanged("TargetToolTip");
            }
        }

        /// <summary>
        ///     Gets or sets a value indicating whether the <see cref="TargetToolTip" /> should be stored in the project file.
        /// </summary>
        /// <value><c>true</c> if the <see cref="TargetToolTip" /> should be persisted; otherwise, <c>false</c>.</value>
        internal bool PersistTargetToolTip { get; set; }

        #region IToolConnection Members

        /// <summary>
        ///     Gets the source connector.
        /// </summary>
        /// <value>
        ///     The source connector.
        /// </value>
        IToolConnector IToolConnection.SourceConnector
        {
            get
            {
                return this.SourceConnector;
            }
        }

        /// <summary>
        ///     Gets the target connector.
        /// </summary>
        /// <value>
        ///     The target connector.
        /// </value>
        IToolConnector IToolConnection.TargetConnector
        {
            get
            {
                return this.TargetConnector;
            }
        }

        /// <summary>
        ///     Gets the connection parameter set.
        /// </summary>
        /// <value>
        ///     The parameter set.
        /// </value>
        IParameterSet IToolConnection.ParameterSet
        {
            get
            {
                return this.ParameterSet;
            }
        }

        #endregion

        /// <summary>
        ///     Gets the source connector.
        /// </summary>
        /// <value>
        ///     The source connector.
        /// </value>
        [SuppressMessage("Microsoft.Design", "CA1726:UsePreferredTerms",
            MessageId = "set_SourceConnector",
            Justification = "Don't know how to provide a localized set_IsFavorite")]
        public Connector SourceConnector { get; private set; }

        /// <summary>
        ///     Gets the target connector.
        /// </summary>
        /// <value>
        ///     The target connector.
        /// </value>
        [SuppressMessage("Microsoft.Design", "CA1726:UsePreferredTerms",
            MessageId = "set_TargetConnector",
            Justification = "Don't know how to provide a localized set_IsFavorite")]
        public Connector TargetConnector { get; private set; }

        /// <summary>
        ///     Gets the connection parameter set.
        /// </summary>
        /// <value>
        ///     The parameter set.
        /// </value>
        /// <remarks>
        ///     Needs to be public to be serializable by Json.NET.
        /// </remarks>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1044:PropertiesShouldNotBeWriteOnly")]
        public ParameterSet ParameterSet
        {
            get
            {
                // Created lazily, so reading this never returns null, even after the setter was
                // given null; only the setter can replace the set.
                return _parameterSet ?? (_parameterSet = new ParameterSet());
            }

            internal set
            {
                _parameterSet = value;
            }
        }

        #region Overrides of GraphObject

        /// <summary>
        ///     Determines whether [is equivalent to] [the specified other].
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns>
        ///     <c>true</c> if [is equivalent to] [the specified other]; otherwise, <c>false</c>.
        /// </returns>
        public override bool IsEquivalentTo(object other)
        {
            if (!base.IsEquivalentTo(other))
            {
                return false;
            }

            // The cast relies on base.IsEquivalentTo having returned true only for another
            // Connection.
            Connection connection = (Connection)other;

            // The guid and both connector ids must all match; connector ids are type ids, not
            // InstanceId, so two connections between equal connector types still differ by guid.
            return ConnectionGuid == connection.ConnectionGuid &&
                   SourceConnector.Id == connection.SourceConnector.Id &&
                   TargetConnector.Id == connection.TargetConnector.Id;
        }

        #endregion
    }
}
