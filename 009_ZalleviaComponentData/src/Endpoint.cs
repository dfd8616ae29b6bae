using System;

namespace Zallevia.ComponentData
{
    /// <summary>
    /// Defines an endpoint of a <see cref="Zallevia.ComponentData.Component"/> graph with its <see cref="Zallevia.ComponentData.EngineeringComponent"/>
    /// and <see cref="Zallevia.ComponentData.Connector"/>s.
    /// </summary>
    public struct Endpoint
    {
        /// <summary>
        /// Creates a new instance of the <see cref="Endpoint"/> type for the specified <paramref name="connector"/> and its owner relations.
        /// </summary>
        public Endpoint(Connector connector)
        {
            // Owner references are read once here; a later move of the connector makes IsValid
            // return false.
            Component = connector.Component;
            EngineeringComponent = connector.EngineeringComponent;
            Connector = connector;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="Endpoint"/> type.
        /// </summary>
        public Endpoint(Component component, EngineeringComponent engineeringComponent, Connector connector)
        {
            Component = component;
            EngineeringComponent = engineeringComponent;
            Connector = connector;
        }

        #region Overrides of ValueType

        /// <inheritdoc />
        public override int GetHashCode()
        {
            unchecked
            {
                // A null member, which the second constructor allows, hashes as zero;
                // XOR means equal members in swapped roles hash alike, while Equals still tells
                // them apart.
                return (Component?.GetHashCode() ?? 0) ^ (EngineeringComponent?.GetHashCode() ?? 0) ^ (Connector?.GetHashCode() ?? 0);
            }
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (obj is Endpoint)
            {
                var other = (Endpoint)obj;
                // Members are compared with ==, so Equals follows whatever equality those types
                // define.
                return other.Component == Component && other.EngineeringComponent == EngineeringComponent && other.Connector == Connector;
            }
            return false;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the component running the engineering component that contains the connector.
        /// </summary>
        public Component Component { get; }

        /// <summary>
        /// Gets the engineering component that contains the connector.
        /// </summary>
        public EngineeringComponent EngineeringComponent { get; }

        /// <summary>
        /// Gets the connector.
        /// </summary>
        public Connector Connector { get; }

        #endregion

        #region Methods

        /// <summary>
        /// Indicates whether the endpoint is valid.
        /// </summary>
        public bool IsValid()
        {
            // Checks that the stored owners still match the connector's current owners.
            return Connector.EngineeringComponent == EngineeringComponent && Connector.Component == Component;
        }

        /// <summary>
        /// Returns a string representation of this instance containing the components name, the engineering component's name and the connector's name.
        /// </summary>
        public override string ToString()
        {
            // Throws for a default Endpoint, whose members are all null.
            return String.Format("{0}/{1}/{2}", Component.Name, EngineeringComponent.Name, Connector.Name);
        }

        #endregion
    }
}
